/*
 * Drives the Razorpay Java binding through its C# wrappers and checks that values set from managed
 * code come back from the Java side. The static constructor registers the binding's Java classes
 * once for the class. The first test also runs the generated package registration by reflection
 * before touching any member. It then exercises the static analytics settings, error reports saved
 * into shared preferences, and a nested service connection in turn.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Com.Razorpay;
using Xunit;

namespace JalteVex.Tests
{
    public class RazorpayBindingTests
    {
        static RazorpayBindingTests() => JNIEnv.RegisterJavaClasses(typeof(com.razorpay.AnalyticsUtil).Assembly);

        [Fact]
        public void BindingMembersReachTheJavaSide()
        {
            // Invokes the assembly's generated RegisterPackages by reflection, so the calls below
            // run with the binding's packages registered.
            typeof(AnalyticsUtil).Assembly.GetType("Java.Interop.__TypeRegistrations").GetMethod("RegisterPackages").Invoke(null, null);
            AnalyticsUtil.MerchantAppName = new Java.Lang.String("JalteVex");
            AnalyticsUtil.MerchantAppBuild = 7;
            Assert.Equal("JalteVex", AnalyticsUtil.MerchantAppName.ToString());
            // The merchant version is never set in this test, so the payload is expected to carry
            // undefined for it.
            Assert.Contains("\"merchant_app_name\":\"JalteVex\",\"merchant_app_version\":\"undefined\",\"merchant_app_build\":7", AnalyticsUtil.ExtraAnalyticsPayload.ToString());
            Assert.False(AnalyticsUtil.IsNullOrEmpty("upi"));
            System.Environment.SetEnvironmentVariable("RAZORPAY_KEY_ID", "rzp_live_x");
            Assert.Equal("live", AnalyticsUtil.KeyType);
            Assert.Matches("^order_[0-9A-Za-z]{14}$", AnalyticsUtil.LocalOrderId);
            // Two reads are expected to return the same payment id.
            Assert.Equal(AnalyticsUtil.LocalPaymentId, AnalyticsUtil.LocalPaymentId);

            // A fresh GUID makes the message unique, so the assertion below finds this report and
            // not an earlier one.
            var message = "declined " + Guid.NewGuid();
            AnalyticsUtil.ReportError(new Java.Lang.Exception(message), "critical", null);
            var context = new ContextWrapper();
            AnalyticsUtil.SaveEventsToPreferences(context);
            Assert.Contains("\"level\":\"critical\",\"message\":\"undefined\",\"exception\":\"" + message + "\",\"local_order_id\":\"" + AnalyticsUtil.LocalOrderId,
                context.GetSharedPreferences("com.razorpay.analytics", FileCreationMode.Private).GetString("events", null));

            Assert.Equal("G__G_", AnalyticsProperty.G__G_.GG.ToString());
            var connection = Java.Lang.Object.GetObject<AdvertisingIdUtil.G__G_>(
                JNIEnv.CreateInstance("com/razorpay/AdvertisingIdUtil$G__G_", "()V"), JniHandleOwnership.TransferLocalRef);
            var binder = new Binder();
            connection.OnServiceConnected(new ComponentName("com.google.android.gms", "AdvertisingIdService"), binder);
            Assert.Same(binder, connection.D__1_());
            Assert.Same(binder, new AdvertisingIdUtil.D__1_(binder).AsBinder());
        }

        [Fact]
        public void NullStringReachesTheJavaSideAsNull()
        {
            // The cast gives the null a string type, so overload resolution picks the string
            // parameter.
            Assert.True(AnalyticsUtil.IsNullOrEmpty((string)null));
            Assert.Equal("undefined", AnalyticsUtil.ReturnUndefinedIfNull(null));
            Assert.Equal("", AnalyticsUtil.ReturnUndefinedIfNull(""));
            AnalyticsUtil.MerchantAppVersion = null;
            Assert.Null(AnalyticsUtil.MerchantAppVersion);
        }
    }
}
