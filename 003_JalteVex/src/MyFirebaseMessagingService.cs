/*
 * Turns each received Firebase message into a local notification via NotificationHelper. The
 * "NotifyType" data value picks the screen to open. That value, the title and the body stay null
 * when absent.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Firebase.Messaging;

namespace JalteVex
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class MyFirebaseMessagingService : FirebaseMessagingService
    {
        public MyFirebaseMessagingService()
        {
        }

        public override void OnMessageReceived(RemoteMessage message)
        {

            base.OnMessageReceived(message);

            string strNotifyType = "";
            message.Data.TryGetValue("NotifyType",out strNotifyType);

            string title = message.GetNotification()?.Title;
            string msgbody = message.GetNotification()?.Body;

            NotificationHelper note = new NotificationHelper();
            note.CreateNotification(strNotifyType, title, msgbody);
        }
    }
}
