// Stand-in for Android.App dialogs: a shown dialog sits on the host's screen until a button, back or Dismiss closes it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Views;

namespace Android.App
{
    public partial class Dialog : Java.Lang.Object, IDialogInterface
    {
        internal readonly Activity Owner;
        readonly Device device = Device.Current;
        public Dialog(Context context) { Owner = context as Activity; Context = context; }
        public Context Context { get; }
        public bool Cancelable { get; private set; } = true;
        public bool IsShowing { get; private set; }
        public string Title { get; private set; }
        public string Message { get; private set; }
        public View View { get; set; }

        public virtual void SetTitle(string title) => Title = title;
        public virtual void SetMessage(string message) => Message = message;
        public void SetCancelable(bool flag) => Cancelable = flag;
        public void SetContentView(View view) => View = view;
        public void Show() { if (IsShowing) return; IsShowing = true; lock (device.Dialogs) device.Dialogs.Add(this); }
        public void Dismiss() { if (!IsShowing) return; IsShowing = false; lock (device.Dialogs) device.Dialogs.Remove(this); }
        public void Cancel() => Dismiss();

        internal virtual IEnumerable<string> Buttons => new string[0];
        internal virtual bool Press(string button) => false;

        public virtual void Dump(StringBuilder sb)
        {
            sb.Append("dialog: ").Append(Title ?? "").Append(Message != null ? " | " + Message : "");
            if (Buttons.Any()) sb.Append(" | buttons: ").Append(string.Join(", ", Buttons.Select(b => "[" + b + "]")));
            sb.Append('\n');
            View?.Dump(sb, "  ");
        }
    }

    public partial class AlertDialog : Dialog
    {
        internal readonly List<Tuple<DialogButtonType, string, EventHandler<DialogClickEventArgs>>> buttons = new List<Tuple<DialogButtonType, string, EventHandler<DialogClickEventArgs>>>();
        public AlertDialog(Context context) : base(context) { }

        void SetButton(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            buttons.RemoveAll(b => b.Item1 == which);
            buttons.Add(Tuple.Create(which, text, handler));
        }

        internal override IEnumerable<string> Buttons => buttons.OrderBy(b => -(int)b.Item1).Select(b => b.Item2);

        internal override bool Press(string button)
        {
            var b = buttons.FirstOrDefault(x => string.Equals(x.Item2, button, StringComparison.OrdinalIgnoreCase));
            if (b == null) return false;
            // Here the dialog is already dismissed when the handler runs, unlike Android, which
            // calls the click handler first and dismisses afterwards.
            Dismiss();
            b.Item3?.Invoke(this, new DialogClickEventArgs((int)b.Item1));
            return true;
        }

        public partial class Builder : Java.Lang.Object
        {
            readonly AlertDialog d;
            public Builder(Context context) { d = new AlertDialog(context); }
            public Builder SetTitle(string title) { d.SetTitle(title); return this; }
            public Builder SetMessage(string message) { d.SetMessage(message); return this; }
            public Builder SetCancelable(bool cancelable) { d.SetCancelable(cancelable); return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { d.SetButton(DialogButtonType.Positive, text, handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { d.SetButton(DialogButtonType.Negative, text, handler); return this; }
            /// <summary>
            /// Returns the one dialog this builder holds, so every call gives the same object,
            /// unlike Android, where each Create builds a new dialog.
            /// </summary>
            public AlertDialog Create() => d;
            public AlertDialog Show() { d.Show(); return d; }
        }
    }

    public enum ProgressDialogStyle { Spinner = 0, Horizontal = 1 }

    public partial class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
        public bool Indeterminate { get; set; }
        /// <summary>
        /// The style is ignored in this stub, unlike Android, where it switches between a spinner
        /// and a horizontal bar.
        /// </summary>
        public void SetProgressStyle(ProgressDialogStyle style) { }
        public override void Dump(StringBuilder sb) => sb.Append("progress: ").Append(Message).Append('\n');
    }
}

namespace Android.Content
{
    public partial interface IDialogInterface { void Dismiss(); void Cancel(); }
    public enum DialogButtonType { Positive = -1, Negative = -2 }
    public partial class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }
}
