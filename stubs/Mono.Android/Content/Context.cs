// Stand-in for Android.Content.Context, ContextWrapper and SharedPreferences (kept as files in the host's data folder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Android.Content
{
    public enum FileCreationMode { Private = 0 }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        void Apply();
    }

    public abstract partial class Context : Java.Lang.Object
    {
        // Folder for SharedPreferences and files; the host sets it.
        public static string DataDir = Path.Combine(Path.GetTempPath(), "androidhost");

        protected Context() { }

        public const string ConnectivityService = "connectivity", NotificationService = "notification", DownloadService = "download",
            LayoutInflaterService = "layout_inflater", InputMethodService = "input_method";

        public virtual Context ApplicationContext => Android.App.Application.Context;
        // The package that the app's manifest names.
        public virtual string PackageName =>
            System.Text.RegularExpressions.Regex.Match(Android.App.Device.Current?.ReadResource("Properties/AndroidManifest.xml") ?? "", "package=\"([^\"]+)\"").Groups[1].Value;

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case ConnectivityService: return new Android.Net.ConnectivityManager();
                case NotificationService: return new Android.App.NotificationManager();
                case DownloadService: return new Android.App.DownloadManager();
                case LayoutInflaterService: return new Android.Views.LayoutInflater(this);
                // Any other name gives null here, InputMethodService included, whereas Android
                // returns its InputMethodManager for input_method.
                default: return null;
            }
        }

        public virtual void StartActivity(Intent intent) => Android.App.Device.Current.StartActivity(this, intent);
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Open(name);
    }

    public partial class ContextWrapper : Context
    {
        public ContextWrapper() { }
    }

    // One preferences file: key=value lines (values escaped).
    sealed class SharedPreferences : ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
        readonly string path;
        readonly Dictionary<string, string> map = new Dictionary<string, string>();

        public static SharedPreferences Open(string name)
        {
            var path = Path.Combine(Context.DataDir, "shared_prefs", name + ".txt");
            lock (open)
            {
                if (!open.TryGetValue(path, out var p)) open[path] = p = new SharedPreferences(path);
                return p;
            }
        }

        public static void Forget() { lock (open) open.Clear(); }

        SharedPreferences(string path)
        {
            this.path = path;
            if (File.Exists(path))
                foreach (var l in File.ReadAllLines(path))
                {
                    int i = l.IndexOf('=');
                    if (i > 0) map[Uri.UnescapeDataString(l.Substring(0, i))] = Uri.UnescapeDataString(l.Substring(i + 1));
                }
        }

        public string GetString(string key, string defValue) { lock (map) return map.TryGetValue(key, out var v) ? v : defValue; }
        /// <summary>
        /// Booleans are kept as bool.ToString text, so GetString on a boolean key gives "True" or
        /// "False" and GetBoolean parses a matching string value, whereas Android throws
        /// ClassCastException when a key holds the other type.
        /// </summary>
        public bool GetBoolean(string key, bool defValue) => bool.TryParse(GetString(key, null), out var b) ? b : defValue;
        public ISharedPreferencesEditor Edit() => new Editor(this);

        sealed class Editor : ISharedPreferencesEditor
        {
            readonly SharedPreferences p;
            readonly List<Action<Dictionary<string, string>>> ops = new List<Action<Dictionary<string, string>>>();
            public Editor(SharedPreferences p) { this.p = p; }
            ISharedPreferencesEditor Add(Action<Dictionary<string, string>> a) { ops.Add(a); return this; }
            public ISharedPreferencesEditor PutString(string key, string value) => Add(m => { if (value == null) m.Remove(key); else m[key] = value; });
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Add(m => m[key] = value.ToString());
            /// <summary>
            /// Apply writes the file before it returns, whereas Android's apply updates memory at
            /// once and writes to disk in the background.
            /// </summary>
            public void Apply()
            {
                lock (p.map)
                {
                    ops.ForEach(o => o(p.map));
                    Directory.CreateDirectory(Path.GetDirectoryName(p.path));
                    File.WriteAllLines(p.path, p.map.Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value)));
                }
            }
        }
    }
}
