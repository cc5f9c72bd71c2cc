// Stand-in for the system services the app asks for: connectivity (a host setting), notifications (shown by the host),
// downloads (recorded), audio attributes, and the preference manager (preferences in the host's data folder).
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Android.Net
{
    public partial class ConnectivityManager : Java.Lang.Object
    {
        /// <summary>
        /// The stub reports one network whose state follows the host's setting, while Android lists
        /// each network the device has.
        /// </summary>
        public NetworkInfo[] GetAllNetworkInfo() => new[] { new NetworkInfo(Device.Current.Network) };
    }

    public partial class NetworkInfo : Java.Lang.Object
    {
        readonly bool connected;
        internal NetworkInfo(bool connected) { this.connected = connected; }
        public State GetState() => connected ? State.Connected : State.Disconnected;
        public enum State { Connected, Disconnected }
    }
}

namespace Android.Preferences
{
    public static partial class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context) =>
            context == null ? null : context.GetSharedPreferences(context.PackageName + "_preferences", FileCreationMode.Private);
    }
}

namespace Android.App
{
    public partial class Notification : Java.Lang.Object
    {
        public int Id;
        public string Title, Text, ChannelId;
        public PendingIntent ContentIntent;
        public bool AutoCancel;
        public override string ToString() => Title + " | " + Text;
    }

    public enum NotificationImportance { High = 4 }
    public enum NotificationVisibility { Public = 1 }

    public partial class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; Importance = importance; }
        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; set; }
        public void EnableLights(bool lights) { }
        public void EnableVibration(bool vibration) { }
        public void SetSound(Android.Net.Uri sound, Android.Media.AudioAttributes audioAttributes) { }
        public void SetShowBadge(bool showBadge) { }
        public void SetVibrationPattern(long[] pattern) { }
    }

    public partial class NotificationManager : Java.Lang.Object
    {
        /// <summary>
        /// The stub ignores the channel, so its importance, sound and vibration settings never
        /// affect a notification, unlike Android, which registers it.
        /// </summary>
        public void CreateNotificationChannel(NotificationChannel channel) { }
        public void Notify(int id, Notification notification)
        {
            var d = Device.Current;
            lock (d.Notifications) { d.Notifications.RemoveAll(n => n.Id == id); notification.Id = id; d.Notifications.Add(notification); }
        }
        public void Cancel(int id) { var d = Device.Current; lock (d.Notifications) d.Notifications.RemoveAll(n => n.Id == id); }
    }

    [Flags] public enum PendingIntentFlags { OneShot = 0x40000000 }

    public partial class PendingIntent : Java.Lang.Object
    {
        public Intent Intent { get; private set; }
        /// <summary>
        /// The stub ignores requestCode and flags, while Android uses them to match, reuse or limit
        /// existing pending intents.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent { Intent = intent };
        public void Send() => Device.Current.StartActivity(Application.Context, Intent);
    }

    public enum DownloadVisibility { VisibleNotifyCompleted = 1 }

    public partial class DownloadManager : Java.Lang.Object
    {
        public long Enqueue(Request request)
        {
            var d = Device.Current;
            lock (d.Log) d.Log.Add("download: " + request.Uri + " -> " + request.Destination);
            // The stub downloads nothing and returns the log's length as the id, so ids can repeat
            // or jump when other entries are logged; Android's DownloadManager starts the transfer
            // and returns its own unique id.
            return d.Log.Count;
        }

        public partial class Request : Java.Lang.Object
        {
            public Request(Android.Net.Uri uri) { Uri = uri; }
            public Android.Net.Uri Uri { get; }
            public string Destination { get; private set; }
            public Request SetMimeType(string mimeType) => this;
            public Request AddRequestHeader(string header, string value) => this;
            public Request SetDescription(string description) => this;
            public Request SetTitle(string title) => this;
            public void AllowScanningByMediaScanner() { }
            public Request SetDestinationInExternalFilesDir(Context context, string dirType, string subPath) { Destination = dirType + "/" + subPath; return this; }
            public Request SetNotificationVisibility(DownloadVisibility visibility) => this;
        }
    }
}

namespace Android.Media
{
    public enum AudioContentType { Sonification = 4 }
    public enum AudioUsageKind { Notification = 5 }

    public partial class AudioAttributes : Java.Lang.Object
    {
        public partial class Builder : Java.Lang.Object
        {
            public Builder SetContentType(AudioContentType contentType) => this;
            public Builder SetUsage(AudioUsageKind usage) => this;
            public AudioAttributes Build() => new AudioAttributes();
        }
    }
}

namespace AndroidX.Core.App
{
    public partial class NotificationCompat : Java.Lang.Object
    {
        public const int PriorityHigh = 1;

        public partial class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();
            public Builder(Context context) { }
            public Builder(Context context, string channelId) { n.ChannelId = channelId; }
            public Builder SetContentTitle(string title) { n.Title = title; return this; }
            public Builder SetContentText(string text) { n.Text = text; return this; }
            public Builder SetSound(Android.Net.Uri sound) => this;
            public Builder SetAutoCancel(bool autoCancel) { n.AutoCancel = autoCancel; return this; }
            public Builder SetChannelId(string channelId) { n.ChannelId = channelId; return this; }
            public Builder SetPriority(int pri) => this;
            public Builder SetVibrate(long[] pattern) => this;
            public Builder SetDefaults(int defaults) => this;
            public Builder SetVisibility(int visibility) => this;
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
            /// <summary>
            /// Each call returns the same Notification object, so a later setter changes one
            /// already built, unlike Android, which builds a new one per call.
            /// </summary>
            public Notification Build() => n;
        }
    }
}

namespace Android.Gms.Common
{
    public static partial class ConnectionResult { public const int Success = 0, ServiceMissing = 1; }

    // Play services are present unless the host says otherwise.
    public partial class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();
        public int IsGooglePlayServicesAvailable(Context context) => Device.Current.PlayServices ? ConnectionResult.Success : ConnectionResult.ServiceMissing;
    }
}
