// Stand-in for Firebase (instance id, messaging) and Android.App.Service: the host delivers tokens and messages.
using System.Collections.Generic;
using Android.App;

namespace Android.App
{
    public abstract partial class Service : Android.Content.ContextWrapper
    {
        public virtual void OnCreate() { }
    }
}

namespace Firebase.Iid
{
    public partial class FirebaseInstanceId : Java.Lang.Object
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();
        // The device's token, kept in the host's data folder; the host's "token" command gives a new one.
        public string Token
        {
            get
            {
                var p = Device.Current.App.GetSharedPreferences("firebase", Android.Content.FileCreationMode.Private);
                var t = p.GetString("token", null);
                // On first read the stub makes and stores a random token at once, while Firebase's
                // own getter returns null until the service has generated one.
                if (t == null) p.Edit().PutString("token", t = "fcm-" + System.Guid.NewGuid().ToString("N")).Apply();
                return t;
            }
            set => Device.Current.App.GetSharedPreferences("firebase", Android.Content.FileCreationMode.Private).Edit().PutString("token", value).Apply();
        }
    }

    public partial class FirebaseInstanceIdService : Service
    {
        public virtual void OnTokenRefresh() { }
    }
}

namespace Firebase.Messaging
{
    public partial class FirebaseMessagingService : Service
    {
        public virtual void OnMessageReceived(RemoteMessage message) { }
    }

    public partial class RemoteMessage : Java.Lang.Object
    {
        readonly Notification notification;
        public RemoteMessage(IDictionary<string, string> data, string title, string body)
        {
            Data = data;
            notification = title == null && body == null ? null : new Notification { Title = title, Body = body };   // a data-only message has none
        }
        public IDictionary<string, string> Data { get; }
        public Notification GetNotification() => notification;

        public partial class Notification : Java.Lang.Object
        {
            public string Title { get; internal set; }
            public string Body { get; internal set; }
        }
    }
}
