/*
 * Builds and posts a local notification for a push message, and routes a tap to a screen chosen by
 * notification type. The channel ID is a static field that starts at "10023" and switches to the
 * current client ID when one is set. On Android 8.0 (O) and later, a channel with a custom sound
 * and vibration is created before posting. Any exception stops the whole call without a trace.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Preferences;
using AndroidX.Core.App;
using JalteVex.DataAccess.Common;
using System;

namespace JalteVex
{
    class NotificationHelper : INotification
    {
        private readonly Context mContext;
        private NotificationManager mNotificationManager;
        private NotificationCompat.Builder mBuilder;
        /// <summary>
        /// Static, so a client ID set by one call stays in effect for every later notification in
        /// the process, even if the client ID later reads 0.
        /// </summary>
        public static string NOTIFICATION_CHANNEL_ID = "10023";

        clsGlobal objclsGlobal;

        public NotificationHelper()
        {
            mContext = Android.App.Application.Context;
        }

        public void CreateNotification(string NotifyType, string title, string message)
        {
            try
            {
                objclsGlobal = new clsGlobal();
                if(objclsGlobal.GetCurrentClientID() > 0)
                {
                    NOTIFICATION_CHANNEL_ID = objclsGlobal.GetCurrentClientID().ToString();
                }


                Intent resultIntent;
                PendingIntent resultPendingIntent;

                // A null or unknown type falls to the default branch and opens SplashActivity. In
                // every branch, the title is the extra's key and the message is its value.
                switch (NotifyType)
                {
                    case "SCHOOL_DIARY":
                        resultIntent = new Intent(mContext, typeof(STUD_DiaryActivity));
                        resultIntent.AddFlags(ActivityFlags.ClearTop);
                        resultIntent.PutExtra(title, message);
                        resultPendingIntent = PendingIntent.GetActivity(mContext, 0, resultIntent, PendingIntentFlags.OneShot);
                        break;
                    case "SCHOOL_NOTIFY":
                        resultIntent = new Intent(mContext, typeof(STUD_NotificationActivity));
                        resultIntent.AddFlags(ActivityFlags.ClearTop);
                        resultIntent.PutExtra(title, message);
                        resultPendingIntent = PendingIntent.GetActivity(mContext, 0, resultIntent, PendingIntentFlags.OneShot);
                        break;
                    default:
                        resultIntent = new Intent(mContext, typeof(SplashActivity));
                        resultIntent.AddFlags(ActivityFlags.ClearTop);
                        resultIntent.PutExtra(title, message);
                        resultPendingIntent = PendingIntent.GetActivity(mContext, 0, resultIntent, PendingIntentFlags.OneShot);
                        break;
                }

                string package_name = mContext.PackageName;
                int alarmID = Resource.Raw.notification;
                Android.Net.Uri alarmSound = Android.Net.Uri.Parse("android.resource://" + package_name + "/" + alarmID);
                AudioAttributes attributes = new AudioAttributes.Builder()
                .SetContentType(AudioContentType.Sonification)
                .SetUsage(AudioUsageKind.Notification)
                .Build();


                mBuilder = new NotificationCompat.Builder(this.mContext);
                // The channel ID is set for every SDK level. On O and later it has to match the
                // channel created below.
                mBuilder.SetContentTitle(title).SetSound(alarmSound).SetAutoCancel(true).SetContentTitle(title).SetContentText(message).SetChannelId(NOTIFICATION_CHANNEL_ID).SetPriority(NotificationCompat.PriorityHigh).SetVibrate(new long[] { }).SetDefaults(3).SetVisibility((int)NotificationVisibility.Public).SetSmallIcon(Resource.Mipmap.Logo).SetContentIntent(resultPendingIntent);

                NotificationManager notificationManager = mContext.GetSystemService(Context.NotificationService) as NotificationManager;

                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    NotificationImportance importance = NotificationImportance.High;

                    // The title becomes the channel's visible name. Re-creating an existing
                    // channel ID does not change its sound or vibration, so those settings apply
                    // only the first time.
                    NotificationChannel notificationChannel = new NotificationChannel(NOTIFICATION_CHANNEL_ID, title, importance);
                    notificationChannel.EnableLights(true);
                    notificationChannel.EnableVibration(true);
                    notificationChannel.SetSound(alarmSound, attributes);
                    notificationChannel.SetShowBadge(true);
                    notificationChannel.Importance = NotificationImportance.High;
                    notificationChannel.SetVibrationPattern(new long[] { 100, 200, 300, 400, 500, 400, 300, 200, 400 });

                    if (notificationManager != null)
                    {
                        mBuilder.SetChannelId(NOTIFICATION_CHANNEL_ID);
                        notificationManager.CreateNotificationChannel(notificationChannel);
                    }
                }

                // The fixed id 0 makes each notification replace the previous one instead of
                // stacking. If no NotificationManager was returned, this call throws and the catch
                // drops the notification.
                notificationManager.Notify(0, mBuilder.Build());
            }
            catch (Exception) { }
        }
    }
}
