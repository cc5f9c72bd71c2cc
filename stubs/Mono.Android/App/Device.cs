// Stand-in for the Android device and runtime: the UI thread with its message queue, the activity stack,
// dialogs, toasts, notifications, intents that leave the app, and the device settings that the host changes.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Content;

namespace Android.App
{
    public sealed class Device
    {
        public static Device Current { get; private set; }
        public readonly Assembly AppAssembly;
        public readonly string DataDir;
        public readonly Application App;
        public readonly List<Activity> Stack = new List<Activity>();
        public readonly List<Dialog> Dialogs = new List<Dialog>();
        public readonly List<string> Toasts = new List<string>();
        public readonly List<Notification> Notifications = new List<Notification>();
        public readonly List<Intent> OutsideIntents = new List<Intent>();
        public readonly List<string> Log = new List<string>();
        public bool Network = true, PlayServices = true, Exited;
        public int Busy;                       // app threads running (Java.Lang.Thread), handler posts due soon
        int launches;                          // activity starts queued
        // The last StartActivityForResult whose intent left the app (a chooser, a file picker, a scanner app such as
        // "com.google.zxing.client.android.SCAN"); the host answers it with Answer (commands pick, scan).
        public Tuple<Activity, int, Intent> PendingResult;
        public Thread UiThread { get; }
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        int running;
        DateTime lastWork = DateTime.Now;
        readonly Dictionary<string, Dictionary<int, string>> names = new Dictionary<string, Dictionary<int, string>>();

        public Device(Assembly app, string dataDir)
        {
            AppAssembly = app;
            DataDir = dataDir;
            Context.DataDir = dataDir;
            SharedPreferences.Forget();
            Current = this;
            App = new Application();
            if (Interlocked.Exchange(ref hooked, 1) == 0) HookCrashes();
            UiThread = new Thread(Loop) { IsBackground = true, Name = "main" };
            UiThread.Start();
        }

        void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new UiContext(this));
            foreach (var a in queue.GetConsumingEnumerable())
            {
                Interlocked.Increment(ref running);
                try { a(); }
                catch (Exception e) { Crash(e); }
                finally { lastWork = DateTime.Now; Interlocked.Decrement(ref running); }
            }
        }

        static int hooked;

        // Runs before any handler already there (a test runner's would end the process).
        static void HookCrashes()
        {
            UnhandledExceptionEventHandler h = (s, e) =>
            {
                if (Current == null) return;
                Current.Crash(e.ExceptionObject as Exception);
                // The app's thread stops here; the runtime would otherwise end the host's process.
                Thread.CurrentThread.IsBackground = true;
                Thread.CurrentThread.Suspend();
            };
            var f = typeof(AppDomain).GetField("UnhandledException", BindingFlags.Instance | BindingFlags.NonPublic);
            if (f == null) AppDomain.CurrentDomain.UnhandledException += h;
            else f.SetValue(AppDomain.CurrentDomain, Delegate.Combine(h, (Delegate)f.GetValue(AppDomain.CurrentDomain)));
        }

        // An exception that escapes the app's code ends the app, as Android does.
        void Crash(Exception e)
        {
            lock (Log) Log.Add("crash: " + e);
            Exit();
        }

        // App work is dropped once the app has exited; the host's own work (Run) still runs.
        public void Post(Action a) => Enqueue(() => { if (!Exited) a(); });

        void Enqueue(Action a) { lastWork = DateTime.Now; try { queue.Add(a); } catch (InvalidOperationException) { } }

        public bool OnUiThread => Thread.CurrentThread == UiThread;

        // Runs a on the UI thread and waits for it.
        public void Run(Action a)
        {
            if (OnUiThread) { a(); return; }
            var done = new ManualResetEventSlim();
            Enqueue(() => { try { a(); } finally { done.Set(); } });
            if (!queue.IsAddingCompleted) done.Wait();
        }

        // Idle: queue empty and no UI work for a short time, no app thread, no progress dialog showing.
        public void WaitIdle(int maxMs = 30000)
        {
            var end = DateTime.Now.AddMilliseconds(maxMs);
            while (DateTime.Now < end)
            {
                bool busy = queue.Count > 0 || running > 0 || Busy > 0 || launches > 0 || (!Exited && HasProgress());
                if (Exited && running == 0 || !busy && (DateTime.Now - lastWork).TotalMilliseconds > 150) return;
                Thread.Sleep(20);
            }
        }

        bool HasProgress() { lock (Dialogs) return Dialogs.Any(d => d is ProgressDialog); }

        // The app's process ends: its activities (and their timers) go with it.
        public void Stop() { Exit(); queue.CompleteAdding(); }

        public void Exit()
        {
            Exited = true;
            foreach (var a in Stack.ToArray()) a.Destroy();
            Stack.Clear();
            Dialogs.Clear();
        }

        public Activity Top => Stack.LastOrDefault();

        // Starts the activity the intent names, or records an intent that leaves the app.
        public void StartActivity(Context from, Intent intent, int requestCode = -1)
        {
            if (intent.ComponentType == null)
            {
                OutsideIntents.Add(intent);
                if (requestCode >= 0 && from is Activity fa) PendingResult = Tuple.Create(fa, requestCode, intent);
                return;
            }
            Interlocked.Increment(ref launches);
            Post(() => { Interlocked.Decrement(ref launches); Launch(intent, from as Activity, requestCode); });
        }

        // Gives the pending outside request its result (on the UI thread).
        public bool Answer(Intent data)
        {
            var p = PendingResult;
            if (p == null) return false;
            PendingResult = null;
            p.Item1.ActivityResult(p.Item2, data == null ? Result.Canceled : Result.Ok, data);
            return true;
        }

        public void Launch(Intent intent, Activity caller = null, int requestCode = -1)
        {
            if ((intent.Flags & ActivityFlags.ClearTop) != 0)
            {
                var same = Stack.FindLastIndex(x => x.GetType() == intent.ComponentType);
                if (same >= 0) foreach (var x in Stack.Skip(same).Reverse().ToArray()) { Stack.Remove(x); x.Destroy(); }
            }
            var prev = Top;
            if (prev != null && prev.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true) { Stack.Remove(prev); prev.Destroy(); prev = null; }
            var act = (Activity)Activator.CreateInstance(intent.ComponentType);
            act.Intent = intent;
            act.Caller = caller;
            act.RequestCode = requestCode;
            prev?.Pause();
            Stack.Add(act);
            act.Create();
        }

        public void Finished(Activity a)
        {
            bool wasTop = Top == a;
            Stack.Remove(a);
            Dialogs.RemoveAll(d => d.Owner == a);
            if (a.Caller != null && a.RequestCode >= 0 && !a.Caller.Destroyed)
                Post(() => a.Caller.ActivityResult(a.RequestCode, a.ResultCode, a.ResultData));
            if (Stack.Count == 0 && launches == 0) Exited = true;
            else if (wasTop) Post(() => Top?.Resume());
        }

        // The name of a resource id in the app's Resource class (kind: Id, Layout, Drawable...).
        public string ResourceName(string kind, int id)
        {
            lock (names)
            {
                if (!names.TryGetValue(kind, out var map))
                {
                    map = names[kind] = new Dictionary<int, string>();
                    var t = AppAssembly?.GetTypes().FirstOrDefault(x => x.Name == kind && x.DeclaringType?.Name == "Resource");
                    foreach (var f in t?.GetFields(BindingFlags.Public | BindingFlags.Static) ?? new FieldInfo[0])
                        if (f.IsLiteral && f.FieldType == typeof(int)) map[(int)f.GetRawConstantValue()] = f.Name;
                }
                return map.TryGetValue(id, out var n) ? n : null;
            }
        }

        public int ResourceId(string kind, string name)
        {
            ResourceName(kind, 0);
            lock (names) return names[kind].FirstOrDefault(kv => kv.Value == name).Key;
        }

        public string ReadResource(string path)
        {
            using (var s = AppAssembly?.GetManifestResourceStream(path))
                return s == null ? null : new System.IO.StreamReader(s).ReadToEnd();
        }

        sealed class UiContext : SynchronizationContext
        {
            readonly Device d;
            public UiContext(Device d) { this.d = d; }
            public override void Post(SendOrPostCallback cb, object state) => d.Post(() => cb(state));
            public override void Send(SendOrPostCallback cb, object state) => d.Run(() => cb(state));
            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
