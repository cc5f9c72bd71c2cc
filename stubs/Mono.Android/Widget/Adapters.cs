// Stand-in for Android.Widget adapters and adapter views: lists draw their rows through the app's adapters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public enum ChoiceMode { None = 0, Single = 1, Multiple = 2 }

    public partial interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }
    public partial interface IListAdapter : IAdapter { }
    public partial interface ISpinnerAdapter : IAdapter { }

    public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal event EventHandler Changed;
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual bool HasStableIds => false;
        public void NotifyDataSetChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public abstract partial class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => null;
    }

    public partial class ArrayAdapter : BaseAdapter
    {
        readonly Context context;
        readonly int resource;
        internal readonly IList Items;
        public ArrayAdapter(Context context, int resource, IList objects) { this.context = context; this.resource = resource; Items = objects; }
        public override int Count => Items.Count;
        public override Java.Lang.Object GetItem(int position) => Items[position] as Java.Lang.Object;
        public override long GetItemId(int position) => position;
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var v = convertView ?? LayoutInflater.From(context).Inflate(resource, parent, false);
            // If the row has no TextView the text is silently not set, while Android's
            // ArrayAdapter throws IllegalStateException when it finds no TextView.
            var tv = v as TextView ?? v.FindViewById<TextView>(Android.Resource.Id.Text1) ?? (v as ViewGroup)?.All().OfType<TextView>().FirstOrDefault();
            if (tv != null) tv.Text = Items[position]?.ToString();
            return v;
        }
    }

    public partial class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int resource, IList<T> objects) : base(context, resource, (IList)objects ?? new List<T>()) { }
        /// <summary>
        /// The array is copied into a List here, so Add works, while Android wraps the array in a
        /// fixed-size list whose add throws UnsupportedOperationException.
        /// </summary>
        public ArrayAdapter(Context context, int resource, T[] objects) : base(context, resource, objects.ToList()) { }
        public ArrayAdapter(Context context, int resource) : base(context, resource, new List<T>()) { }
        public void Add(T item) { Items.Add(item); NotifyDataSetChanged(); }
        public new T GetItem(int position) => (T)Items[position];
    }

    public partial class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context) { }
        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public int SelectedItemPosition { get; protected set; } = -1;
        IAdapter adapter;
        readonly Dictionary<int, View> drawn = new Dictionary<int, View>();
        internal IAdapter RawAdapter { get => adapter; set { adapter = value; lock (drawn) drawn.Clear(); } }
        public int Count => RawAdapter?.Count ?? 0;

        public virtual void SetSelection(int position)
        {
            if (position == SelectedItemPosition || position < 0 || position >= Count) return;
            SelectedItemPosition = position;
            // The event is raised at once and with a null view here, while Android reports the
            // selection after the next layout pass with the row's view.
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, position, position));
        }

        public virtual bool PerformItemClick(View view, int position, long id)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
            return ItemClick != null;
        }

        // As Android's list does, a row drawn again gets the view last drawn at its position as convertView.
        internal View Row(int position)
        {
            lock (drawn) { drawn.TryGetValue(position, out var old); return drawn[position] = RawAdapter.GetView(position, old, this); }
        }

        internal string RowText(int position)
        {
            var v = Row(position);
            return string.Join(" | ", v.All().Where(x => x.Visibility == ViewStates.Visible).Select(x => x.ScreenText).Where(t => !string.IsNullOrEmpty(t)));
        }

        public partial class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
        public partial class ItemSelectedEventArgs : ItemClickEventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { }
        }
    }

    public partial class Spinner : AdapterView
    {
        public Spinner(Context context) : base(context) { }
        // As on Android, a new adapter selects its first row and reports it after the layout pass.
        public ISpinnerAdapter Adapter
        {
            get => (ISpinnerAdapter)RawAdapter;
            set
            {
                RawAdapter = value;
                SelectedItemPosition = -1;
                if (value != null && value.Count > 0) App.Device.Current.Post(() => { if (RawAdapter == value && SelectedItemPosition < 0) SetSelection(0); });
            }
        }
        internal override string ScreenText => SelectedItemPosition >= 0 ? RowText(SelectedItemPosition) : "";
        internal override void Rows(StringBuilder sb, string indent)
        {
            if (RawAdapter == null) return;
            sb.Append(indent).Append("items: ").Append(string.Join(", ", Enumerable.Range(0, Count).Select(i => i + ":" + RowText(i)))).Append('\n');
        }
    }

    public partial class ListView : AdapterView
    {
        readonly HashSet<int> checkedRows = new HashSet<int>();
        public ListView(Context context) : base(context) { }
        public ChoiceMode ChoiceMode { get; set; }
        public IListAdapter Adapter { get => (IListAdapter)RawAdapter; set { RawAdapter = value; checkedRows.Clear(); } }
        public bool IsItemChecked(int position) => checkedRows.Contains(position);
        public void SetItemChecked(int position, bool value)
        {
            // In single mode this clears any checked row even when value is false, and with
            // ChoiceMode.None it still records the state; Android clears only when checking or
            // unchecking the checked row, and ignores calls in None mode.
            if (ChoiceMode == ChoiceMode.Single) checkedRows.Clear();
            if (value) checkedRows.Add(position); else checkedRows.Remove(position);
        }

        // A tap checks the row in a choice list, then reports the click.
        public override bool PerformItemClick(View view, int position, long id)
        {
            if (ChoiceMode != ChoiceMode.None) SetItemChecked(position, ChoiceMode == ChoiceMode.Single || !checkedRows.Contains(position));
            return base.PerformItemClick(view, position, id);
        }

        internal override void Rows(StringBuilder sb, string indent)
        {
            for (int i = 0; i < Count; i++)
                sb.Append(indent).Append('[').Append(i).Append("] ").Append(ChoiceMode != ChoiceMode.None ? (checkedRows.Contains(i) ? "[x] " : "[ ] ") : "").Append(RowText(i)).Append('\n');
        }
    }

    public partial interface IExpandableListAdapter
    {
        int GroupCount { get; }
        int GetChildrenCount(int groupPosition);
        Java.Lang.Object GetGroup(int groupPosition);
        Java.Lang.Object GetChild(int groupPosition, int childPosition);
        View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
    }

    public abstract partial class BaseExpandableListAdapter : Java.Lang.Object, IExpandableListAdapter
    {
        public abstract int GroupCount { get; }
        public abstract int GetChildrenCount(int groupPosition);
        public abstract Java.Lang.Object GetGroup(int groupPosition);
        public abstract Java.Lang.Object GetChild(int groupPosition, int childPosition);
        public abstract long GetGroupId(int groupPosition);
        public abstract long GetChildId(int groupPosition, int childPosition);
        public abstract bool HasStableIds { get; }
        public abstract bool IsChildSelectable(int groupPosition, int childPosition);
        public abstract View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        public abstract View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        /// <summary>
        /// The stub does nothing, so nothing is told of the change, while Android notifies the
        /// adapter's registered observers.
        /// </summary>
        public void NotifyDataSetChanged() { }
    }

    public partial class ExpandableListView : ListView
    {
        readonly HashSet<int> expanded = new HashSet<int>();
        IExpandableListAdapter adapter;
        public ExpandableListView(Context context) : base(context) { }
        public event EventHandler<GroupExpandEventArgs> GroupExpand;
        public event EventHandler<GroupCollapseEventArgs> GroupCollapse;
        public event EventHandler<ChildClickEventArgs> ChildClick;
        public IExpandableListAdapter ExpandableListAdapter => adapter;
        public void SetAdapter(IExpandableListAdapter adapter) { this.adapter = adapter; expanded.Clear(); }
        public bool IsGroupExpanded(int groupPosition) => expanded.Contains(groupPosition);

        public bool ExpandGroup(int groupPosition)
        {
            if (!expanded.Add(groupPosition)) return false;
            GroupExpand?.Invoke(this, new GroupExpandEventArgs(groupPosition));
            return true;
        }

        public bool CollapseGroup(int groupPosition)
        {
            if (!expanded.Remove(groupPosition)) return false;
            GroupCollapse?.Invoke(this, new GroupCollapseEventArgs(groupPosition));
            return true;
        }

        // A tap on a group opens or closes it.
        public void TapGroup(int g) { if (IsGroupExpanded(g)) CollapseGroup(g); else ExpandGroup(g); }

        /// <summary>
        /// The child position is passed as the id here, while Android passes the adapter's
        /// GetChildId result.
        /// </summary>
        public void TapChild(int g, int c) => ChildClick?.Invoke(this, new ChildClickEventArgs(this, g, c, c));

        internal override void Rows(StringBuilder sb, string indent)
        {
            if (adapter == null) return;
            for (int g = 0; g < adapter.GroupCount; g++)
            {
                bool open = expanded.Contains(g);
                // Group and child views are made anew with a null convertView on each dump, while
                // Android recycles them.
                sb.Append(indent).Append(open ? "- [" : "+ [").Append(g).Append("] ").Append(Texts(adapter.GetGroupView(g, open, null, this))).Append('\n');
                if (!open) continue;
                int n = adapter.GetChildrenCount(g);
                for (int c = 0; c < n; c++)
                    sb.Append(indent).Append("    [").Append(g).Append('.').Append(c).Append("] ").Append(Texts(adapter.GetChildView(g, c, c == n - 1, null, this))).Append('\n');
            }
        }

        static string Texts(View v) => string.Join(" | ", v.All().Where(x => x.Visibility == ViewStates.Visible).Select(x => x.ScreenText).Where(t => !string.IsNullOrEmpty(t)));

        public partial class GroupExpandEventArgs : EventArgs { public GroupExpandEventArgs(int g) { GroupPosition = g; } public int GroupPosition { get; } }
        public partial class GroupCollapseEventArgs : EventArgs { public GroupCollapseEventArgs(int g) { GroupPosition = g; } public int GroupPosition { get; } }
        public partial class ChildClickEventArgs : EventArgs
        {
            public ChildClickEventArgs(ExpandableListView parent, int groupPosition, int childPosition, long id)
            { Parent = parent; GroupPosition = groupPosition; ChildPosition = childPosition; Id = id; }
            public ExpandableListView Parent { get; }
            public int GroupPosition { get; }
            public int ChildPosition { get; }
            public long Id { get; }
        }
    }
}

namespace Android
{
    public static partial class Resource
    {
        public static partial class Layout
        {
            public const int SimpleListItem1 = 17367043, SimpleSpinnerItem = 17367048,
                SimpleListItemMultipleChoice = 17367059;
        }
        public static partial class Id { public const int Text1 = 16908308; }
    }
}
