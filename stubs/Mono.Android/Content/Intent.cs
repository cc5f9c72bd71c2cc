// Stand-in for Android.Content.Intent, Android.OS.Bundle and Android.Net.Uri: plain values.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.Content
{
    [Flags] public enum ActivityFlags { NewTask = 0x10000000, ClearTop = 0x4000000 }

    public partial class ActivityNotFoundException : Exception { }

    public partial class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW", ActionDial = "android.intent.action.DIAL",
            ActionGetContent = "android.intent.action.GET_CONTENT", ActionChooser = "android.intent.action.CHOOSER",
            CategoryOpenable = "android.intent.category.OPENABLE", ExtraIntent = "android.intent.extra.INTENT",
            ExtraTitle = "android.intent.extra.TITLE";

        public Intent() { }
        public Intent(Context context, Type type) { ComponentType = type; }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }

        public Type ComponentType { get; set; }
        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; private set; }
        public ActivityFlags Flags { get; set; }
        public readonly List<string> Categories = new List<string>();
        public Android.OS.Bundle Extras { get; } = new Android.OS.Bundle();

        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent AddCategory(string category) { Categories.Add(category); return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, string[] value) => Put(name, value);
        public Intent PutExtra(string name, Intent value) => Put(name, value);
        Intent Put(string name, object value) { Extras.Map[name ?? ""] = value; return this; }   // Android's Bundle takes a null key too
        public void RemoveExtra(string name) => Extras.Map.Remove(name);
        public string GetStringExtra(string name) => Extras.GetString(name);
        public string[] GetStringArrayExtra(string name) => Extras.Get(name) as string[];

        public static Intent CreateChooser(Intent target, string title) =>
            new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);

        /// <summary>
        /// The text is the action, data, type and extras joined by spaces, not Android's form with
        /// braces and act= and dat= labels.
        /// </summary>
        public override string ToString() =>
            string.Join(" ", new[] { Action, Data?.ToString(), Type }.Where(s => s != null)
                .Concat(Extras.Map.Select(kv => kv.Key + "=" + (kv.Value is string[] a ? "[" + string.Join(",", a) + "]" : kv.Value))));
    }
}

namespace Android.OS
{
    public partial class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Map = new Dictionary<string, object>();
        public Bundle() { }
        public object Get(string key) => Map.TryGetValue(key, out var v) ? v : null;
        public string GetString(string key) => Get(key) as string;
    }
}

namespace Android.Net
{
    public partial class Uri : Java.Lang.Object
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string text) => new Uri(text);
        /// <summary>
        /// AbsolutePath keeps percent escapes, whereas Android's getPath returns the decoded path.
        /// </summary>
        public string Path => new System.Uri(text, UriKind.RelativeOrAbsolute).IsAbsoluteUri ? new System.Uri(text).AbsolutePath : text;
        public override string ToString() => text;
    }
}

namespace Java.IO { public partial class InputStream { } }
