/*
 * Registers the binding's Java types with the Android runtime, then calls the analytics helper's
 * static properties, string helpers, key-type lookup, error reporting and event saving, and
 * finally the advertising-id service connection, printing each result. The order matters:
 * registration runs before any binding type is used, Context.DataDir is set and emptied before
 * events are saved and read back, and OnServiceConnected runs before D__1_ is called and compared
 * with the binder.
 */
using System;
using System.IO;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Com.Razorpay;

namespace RazorpayExample
{
    // Calls each public member of the Com.Razorpay binding once; the Java side (stubs/RazorpayJava) computes the answers.
    class Program
    {
        static void Main()
        {
            JNIEnv.RegisterJavaClasses(typeof(com.razorpay.AnalyticsUtil).Assembly);
            // Finds Java.Interop.__TypeRegistrations by name in the binding's assembly and invokes
            // its static RegisterPackages. If the type is absent, GetType returns null and the
            // chained GetMethod throws NullReferenceException.
            typeof(AnalyticsUtil).Assembly.GetType("Java.Interop.__TypeRegistrations").GetMethod("RegisterPackages").Invoke(null, null);
            Console.WriteLine("__TypeRegistrations.RegisterPackages: ran");

            AnalyticsUtil.MerchantAppName = new Java.Lang.String("JalteVex");
            AnalyticsUtil.MerchantAppVersion = new Java.Lang.String("2.4");
            AnalyticsUtil.MerchantAppBuild = 24;
            Console.WriteLine($"MerchantApp: {AnalyticsUtil.MerchantAppName} {AnalyticsUtil.MerchantAppVersion} build {AnalyticsUtil.MerchantAppBuild}");
            Console.WriteLine("ExtraAnalyticsPayload: " + AnalyticsUtil.ExtraAnalyticsPayload);

            // A non-empty string, an empty string and null, so each helper is shown in all three
            // cases.
            foreach (var s in new[] { "upi", "", null })
                Console.WriteLine($"IsNullOrEmpty({Show(s)}) = {AnalyticsUtil.IsNullOrEmpty(s)}, ReturnUndefinedIfNull({Show(s)}) = {Show(AnalyticsUtil.ReturnUndefinedIfNull(s))}");
            // A Java string, passed as an ICharSequence, selects the other overloads of these
            // helpers.
            var card = new Java.Lang.String("card");
            Console.WriteLine($"IsNullOrEmpty(ICharSequence card) = {AnalyticsUtil.IsNullOrEmpty(card)}, ReturnUndefinedIfNullFormatted(card) = {AnalyticsUtil.ReturnUndefinedIfNullFormatted(card)}");

            // Sets the variable for this process only, before KeyType is read.
            System.Environment.SetEnvironmentVariable("RAZORPAY_KEY_ID", "rzp_test_ExampleKey01");
            Console.WriteLine("KeyType (RAZORPAY_KEY_ID=rzp_test_...): " + AnalyticsUtil.KeyType);
            Console.WriteLine($"LocalOrderId: {AnalyticsUtil.LocalOrderId}, LocalPaymentId: {AnalyticsUtil.LocalPaymentId}");

            // Points Context.DataDir at a temp folder and deletes any copy of it first, so nothing
            // left by an earlier run is there when events are saved and read back.
            Context.DataDir = Path.Combine(Path.GetTempPath(), "razorpay-example");
            if (Directory.Exists(Context.DataDir)) Directory.Delete(Context.DataDir, true);
            AnalyticsUtil.ReportError(new Java.Lang.Exception("card declined"), "critical", "payment failed");
            var context = new ContextWrapper();
            AnalyticsUtil.SaveEventsToPreferences(context);
            // Reads the "events" entry of the analytics preferences file; null is the default when
            // no such entry was stored.
            Console.WriteLine("Saved events: " + context.GetSharedPreferences("com.razorpay.analytics", FileCreationMode.Private).GetString("events", null));

            Console.WriteLine("AnalyticsProperty.G__G_.GG: " + AnalyticsProperty.G__G_.GG);
            Console.WriteLine("new AdvertisingIdUtil(): Java object " + new AdvertisingIdUtil());

            // Creates the nested G__G_ class through JNI with its no-argument constructor;
            // TransferLocalRef hands ownership of the local reference to the managed wrapper.
            var connection = Java.Lang.Object.GetObject<AdvertisingIdUtil.G__G_>(
                JNIEnv.CreateInstance("com/razorpay/AdvertisingIdUtil$G__G_", "()V"), JniHandleOwnership.TransferLocalRef);
            var service = new ComponentName("com.google.android.gms", "com.google.android.gms.ads.identifier.service.AdvertisingIdService");
            var binder = new Binder();
            connection.OnServiceConnected(service, binder);
            var bound = connection.D__1_();
            Console.WriteLine($"OnServiceConnected({service}) then D__1_(): the same binder = {ReferenceEquals(bound, binder)}");
            Console.WriteLine("new D__1_(binder).AsBinder(): the same binder = " + ReferenceEquals(new AdvertisingIdUtil.D__1_(bound).AsBinder(), binder));
            connection.OnServiceDisconnected(service);
            Console.WriteLine("OnServiceDisconnected: done");
        }

        /// <summary>
        /// Quotes non-null strings and prints null as the bare word, so an empty string shows as
        /// two quote marks and null stays distinct from it.
        /// </summary>
        static string Show(string s) => s == null ? "null" : "\"" + s + "\"";
    }
}
