// Replacement of the Java side of com.razorpay: AnalyticsUtil and AnalyticsProperty, reached through the JNI stand-in.
using System;
using System.Collections.Generic;
using Android.Content;
using Java.Interop;
using Org.Json;

namespace com.razorpay
{
    [JavaClass("com/razorpay/AnalyticsUtil")]
    public static class AnalyticsUtil
    {
        public static int MERCHANT_APP_BUILD;
        public static string MERCHANT_APP_NAME, MERCHANT_APP_VERSION;
        static readonly List<JSONObject> events = new List<JSONObject>();
        static string localOrderId, localPaymentId;

        public static bool isNullOrEmpty(string s) => s == null || s.Length == 0;

        public static string returnUndefinedIfNull(string s) => s ?? "undefined";

        public static JSONObject getExtraAnalyticsPayload() => new JSONObject()
            .Put("merchant_app_name", returnUndefinedIfNull(MERCHANT_APP_NAME))
            .Put("merchant_app_version", returnUndefinedIfNull(MERCHANT_APP_VERSION))
            .Put("merchant_app_build", MERCHANT_APP_BUILD);

        // The merchant key (setting RAZORPAY_KEY_ID) tells its type by its prefix: rzp_test_ / rzp_live_.
        public static string getKeyType()
        {
            var key = Environment.GetEnvironmentVariable("RAZORPAY_KEY_ID");
            return key == null ? returnUndefinedIfNull(null) : key.StartsWith("rzp_live_") ? "live" : key.StartsWith("rzp_test_") ? "test" : "unknown";
        }

        // Ids made on the device for this run's order and payment until the server gives real ones.
        public static string getLocalOrderId() => localOrderId ?? (localOrderId = NewId("order_"));

        public static string getLocalPaymentId() => localPaymentId ?? (localPaymentId = NewId("pay_"));

        static string NewId(string prefix)
        {
            const string digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            var b = Guid.NewGuid().ToByteArray();
            var id = prefix;
            for (int i = 0; i < 14; i++) id += digits[b[i] % 62];
            return id;
        }

        public static void reportError(Java.Lang.Exception e, string level, string message)
        {
            lock (events)
                events.Add(getExtraAnalyticsPayload().Put("event", "error").Put("level", returnUndefinedIfNull(level))
                    .Put("message", returnUndefinedIfNull(message)).Put("exception", returnUndefinedIfNull(e?.Message))
                    .Put("local_order_id", getLocalOrderId()).Put("local_payment_id", getLocalPaymentId()));
        }

        // Appends the reported events to the JSON array kept in the context's preferences, then forgets them.
        public static void saveEventsToPreferences(Context context)
        {
            var prefs = context.GetSharedPreferences("com.razorpay.analytics", FileCreationMode.Private);
            lock (events)
            {
                if (events.Count == 0) return;
                var saved = prefs.GetString("events", "[]");
                prefs.Edit().PutString("events", saved.Substring(0, saved.Length - 1) + (saved.Length > 2 ? "," : "") + string.Join(",", events) + "]").Apply();
                events.Clear();
            }
        }
    }

    [JavaClass("com/razorpay/AnalyticsProperty")]
    public static class AnalyticsProperty
    {
        [JavaClass("com/razorpay/AnalyticsProperty$G__G_")]
        public enum Values { G__G_ }
    }
}
