// Stand-in for Android.Views: views are plain objects (id, text, state, children); layouts come from the app's layout XML.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("AndroidHost")]

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags] public enum GravityFlags { Center = 17 }

    public partial class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }
        public Context Context { get; }
        public int Id { get; set; } = -1;
        public ViewGroup Parent { get; internal set; }
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Clickable { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public float Elevation { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public event EventHandler Click;

        public void SetBackgroundResource(int resid) { }
        public void SetBackgroundColor(Color color) { }
        public void SetPadding(int left, int top, int right, int bottom) { }
        public void SetMinimumHeight(int minHeight) { }

        /// <summary>
        /// A disabled view refuses the click here, while Android's performClick calls the listener
        /// whether or not the view is enabled.
        /// </summary>
        public virtual bool PerformClick()
        {
            if (!Enabled) return false;
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        // As on a device: a view that an activity shows may be changed on the UI thread only.
        internal void CheckThread()
        {
            var root = this;
            while (root.Parent != null) root = root.Parent;
            if (Device.Current != null && !Device.Current.OnUiThread && (Context as Activity)?.ContentView == root)
                throw new InvalidOperationException("CalledFromWrongThreadException: Only the original thread that created a view hierarchy can touch its views.");
        }

        public View FindViewById(int id) => Find(id);
        public T FindViewById<T>(int id) where T : View => (T)Find(id);
        internal virtual View Find(int id) => Id == id ? this : null;
        internal virtual IEnumerable<View> All() { yield return this; }
        internal bool Shown => Visibility == ViewStates.Visible && (Parent == null || Parent.Shown);

        public override string ToString() => GetType().Name + (Id > 0 ? " " + (Device.Current?.ResourceName("Id", Id) ?? Id.ToString()) : "");

        // One line per view for the host's screen (views without id or text are left out; hidden ones print without children).
        internal virtual string State()
        {
            var s = new List<string>();
            if (Visibility == ViewStates.Gone) s.Add("gone");
            if (Visibility == ViewStates.Invisible) s.Add("invisible");
            if (!Enabled) s.Add("disabled");
            return s.Count > 0 ? " (" + string.Join(", ", s) + ")" : "";
        }
        internal virtual string ScreenText => null;
        internal virtual void Rows(StringBuilder sb, string indent) { }

        public void Dump(StringBuilder sb, string indent)
        {
            var name = Id > 0 ? Device.Current?.ResourceName("Id", Id) : null;
            bool line = name != null || !string.IsNullOrEmpty(ScreenText);
            if (line) sb.Append(indent).Append(name != null ? "#" + name + " " : "").Append(GetType().Name)
                .Append(ScreenText != null ? " \"" + ScreenText + "\"" : "").Append(State()).Append('\n');
            if (Visibility != ViewStates.Visible) return;
            Rows(sb, indent + "  ");
            if (this is ViewGroup g) foreach (var c in g.Children.ToArray()) c.Dump(sb, line ? indent + "  " : indent);
        }
    }

    public partial class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();
        public ViewGroup(Context context) : base(context) { }
        public void AddView(View child) => AddView(child, child.LayoutParameters);
        /// <summary>
        /// An index past the end is clamped to the end, and a negative one makes Insert throw;
        /// Android throws for the first and appends for -1.
        /// </summary>
        public void AddView(View child, int index) { AddView(child); Children.Remove(child); Children.Insert(Math.Min(index, Children.Count), child); }
        /// <summary>
        /// A child that already has a parent is moved here, while Android throws
        /// IllegalStateException for it.
        /// </summary>
        public virtual void AddView(View child, LayoutParams lp) { child.LayoutParameters = lp; child.Parent?.RemoveView(child); child.Parent = this; lock (Children) Children.Add(child); }
        public void RemoveView(View child) { lock (Children) Children.Remove(child); child.Parent = null; }
        /// <summary>
        /// The children keep their Parent reference here, while Android clears it when it removes
        /// them.
        /// </summary>
        public void RemoveAllViews() { lock (Children) Children.Clear(); }
        public void RemoveAllViewsInLayout() => RemoveAllViews();
        internal override View Find(int id) => Id == id ? this : Children.ToArray().Select(c => c.Find(id)).FirstOrDefault(v => v != null);
        internal override IEnumerable<View> All() => new[] { this }.Concat(Children.ToArray().SelectMany(c => c.All()));

        public partial class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1, FillParent = -1, WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }
    }

    // Builds views from the app's layout files (EmbeddedResources "Resources/layout/NAME.xml").
    public partial class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace A = "http://schemas.android.com/apk/res/android";
        readonly Context context;
        public LayoutInflater(Context context) { this.context = context; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var d = Device.Current;
            var name = d.ResourceName("Layout", resource);
            View v;
            if (name == null) v = new Widget.TextView(context) { Id = Android.Resource.Id.Text1 };   // framework rows
            else
            {
                var xml = d.ReadResource("Resources/layout/" + name + ".xml") ?? throw new InvalidOperationException("no layout " + name);
                v = Build(XDocument.Parse(xml).Root);
            }
            if (root != null && attachToRoot) { root.AddView(v); return root; }
            return v;
        }

        View Build(XElement e)
        {
            var d = Device.Current;
            if (e.Name.LocalName == "include")
            {
                var layout = ((string)e.Attribute("layout"))?.Split('/').Last();
                return Build(XDocument.Parse(d.ReadResource("Resources/layout/" + layout + ".xml")).Root);
            }
            var tag = e.Name.LocalName.Split('.').Last();
            // An unknown tag becomes a FrameLayout or a plain View here instead of failing
            // inflation as Android does with InflateException.
            var type = typeof(View).Assembly.GetTypes().FirstOrDefault(t => t.Name == tag && typeof(View).IsAssignableFrom(t) && !t.IsAbstract)
                ?? (e.HasElements ? typeof(Widget.FrameLayout) : typeof(View));
            var v = (View)Activator.CreateInstance(type, context);
            var id = ((string)e.Attribute(A + "id"))?.Split('/').Last();
            if (id != null) v.Id = d.ResourceId("Id", id);
            var text = Str((string)e.Attribute(A + "text"));
            if (v is Widget.TextView tv && text != null) tv.Text = text;
            var vis = (string)e.Attribute(A + "visibility");
            if (vis == "gone") v.Visibility = ViewStates.Gone;
            if (vis == "invisible") v.Visibility = ViewStates.Invisible;
            if ((string)e.Attribute(A + "enabled") == "false") v.Enabled = false;
            if (v is ViewGroup g)
                foreach (var c in e.Elements()) g.AddView(Build(c));
            if (v is Widget.CompoundButton cb && (string)e.Attribute(A + "checked") == "true") cb.Checked = true;
            return v;
        }

        static string Str(string s)
        {
            if (s == null || !s.StartsWith("@string/")) return s;
            var xml = Device.Current.ReadResource("Resources/values/strings.xml");
            var name = s.Substring(8);
            return xml == null ? s : XDocument.Parse(xml).Root.Elements("string").FirstOrDefault(x => (string)x.Attribute("name") == name)?.Value ?? s;
        }
    }
}
