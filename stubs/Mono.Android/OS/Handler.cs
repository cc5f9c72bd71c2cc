// Stand-in for Android.OS.Handler, Message, Build and Java.Lang.Thread/JavaSystem: work posted to the host's UI thread.
using System;
using System.Threading;
using Android.App;

namespace Android.OS
{
    public partial class Message : Java.Lang.Object
    {
        public int What;
    }

    public partial class Handler : Java.Lang.Object
    {
        readonly Device device = Device.Current;
        public Handler() { }

        public virtual void HandleMessage(Message msg) { }
        public bool SendEmptyMessage(int what) => Post(() => HandleMessage(new Message { What = what }));
        public bool Post(Action action) { device.Post(action); return true; }

        // A delay up to 5 s counts as work that keeps the app busy; a longer one is a timer.
        public bool PostDelayed(Action action, long delayMillis)
        {
            bool soon = delayMillis <= 5000;
            if (soon) Interlocked.Increment(ref device.Busy);
            var t = new Timer(_ => device.Post(() => { if (soon) Interlocked.Decrement(ref device.Busy); action(); }));
            t.Change(delayMillis, Timeout.Infinite);
            return true;
        }
    }

    public enum BuildVersionCodes { Lollipop = 21, O = 26, Q = 29 }

    public static partial class Build
    {
        public static partial class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
        }
    }
}

namespace Java.Lang
{
    public partial class Thread : Object
    {
        readonly Action run;
        readonly Device device = Device.Current;
        public Thread(Action run) { this.run = run; }

        public void Start()
        {
            Interlocked.Increment(ref device.Busy);
            new System.Threading.Thread(() =>
            {
                try { run(); }
                finally { Interlocked.Decrement(ref device.Busy); }
            }) { IsBackground = true }.Start();
        }

    }

    public static partial class JavaSystem
    {
        // Ends the app, not the process: the host sees Device.Exited.
        public static void Exit(int status) => Device.Current?.Exit();
    }
}
