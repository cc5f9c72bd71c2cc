// Replacement of the Java side of com.razorpay: AdvertisingIdUtil, its service connection and the IInterface wrapper around a binder.
using System.Collections.Concurrent;
using Android.Content;
using Android.OS;
using Java.Interop;

namespace com.razorpay
{
    [JavaClass("com/razorpay/AdvertisingIdUtil")]
    public class AdvertisingIdUtil
    {
        // Hands the binder of the bound service on to the caller waiting in d__1_().
        [JavaClass("com/razorpay/AdvertisingIdUtil$G__G_")]
        public sealed class G__G_
        {
            readonly BlockingCollection<IBinder> binders = new BlockingCollection<IBinder>();

            public void onServiceConnected(ComponentName name, IBinder service) => binders.Add(service);

            public void onServiceDisconnected(ComponentName name)
            {
                while (binders.TryTake(out _)) { }
            }

            public IBinder d__1_() => binders.Take();
        }

        [JavaClass("com/razorpay/AdvertisingIdUtil$d__1_")]
        public sealed class d__1_
        {
            readonly IBinder binder;
            public d__1_(IBinder binder) { this.binder = binder; }
            public IBinder asBinder() => binder;
        }
    }
}
