// Stand-in for Android.App.Activity and its attributes: the lifecycle runs on the host's UI thread.
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Runtime;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool NoHistory { get; set; }
        public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ServiceAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed partial class IntentFilterAttribute : Attribute
    {
        /// <summary>
        /// The actions are dropped in this stub, unlike Xamarin.Android, whose attribute keeps them
        /// for the generated manifest.
        /// </summary>
        public IntentFilterAttribute(string[] actions) { }
        public string[] Categories { get; set; }
    }

    public partial class Activity : ContextThemeWrapper
    {
        public Intent Intent { get; set; }
        internal Activity Caller;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal bool Resumed, Destroyed;
        public View ContentView { get; private set; }
        /// <summary>
        /// Only stored in this stub, unlike Android, where setting it can rotate the screen.
        /// </summary>
        public Content.PM.ScreenOrientation RequestedOrientation { get; set; }
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);

        /// <summary>
        /// Goes straight from OnCreate to resume; this stub has no OnStart step as Android does.
        /// </summary>
        internal void Create() { OnCreate(null); Resume(); }
        // A request that left the app is dropped once its activity is left.
        internal void Pause() { if (Resumed) { Resumed = false; OnPause(); } if (Device.Current.PendingResult?.Item1 == this) Device.Current.PendingResult = null; }
        internal void Resume() { if (!Resumed && !Destroyed && Device.Current.Top == this) { Resumed = true; OnResume(); } }
        internal void Destroy() { if (Destroyed) return; Pause(); Destroyed = true; }
        internal void ActivityResult(int code, Result result, Intent data) => OnActivityResult(code, result, data);

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }
        public virtual void OnBackPressed() => Finish();

        /// <summary>
        /// Here Destroy runs before Finish returns, unlike Android, where finishing is asynchronous
        /// and the teardown callbacks come later.
        /// </summary>
        public virtual void Finish() { if (Destroyed) return; Destroy(); Device.Current.Finished(this); }
        public void FinishAffinity() { foreach (var a in Device.Current.Stack.ToArray()) a.Finish(); }
        public void SetResult(Result resultCode) => SetResult(resultCode, null);
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }
        public virtual void StartActivityForResult(Intent intent, int requestCode) => Device.Current.StartActivity(this, intent, requestCode);

        public virtual void SetContentView(int layoutResID) => SetContentView(LayoutInflater.Inflate(layoutResID, null));
        public virtual void SetContentView(View view) { ContentView = view; }
        public View FindViewById(int id) => ContentView?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        public void RunOnUiThread(Action action) { var d = Device.Current; if (d.OnUiThread) action(); else d.Post(action); }
    }
}

namespace Android.Views
{
    public class ContextThemeWrapper : ContextWrapper { }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Landscape = 0, Portrait = 1 }
    [Flags] public enum ConfigChanges { Orientation = 128, ScreenSize = 1024 }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed partial class GeneratedEnumAttribute : Attribute { }
}
