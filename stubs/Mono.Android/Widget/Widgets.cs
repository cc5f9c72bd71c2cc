// Stand-in for Android.Widget views: text, checked state, enabled state; a RadioGroup keeps one button checked.
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public partial class TextView : View
    {
        string text = "";
        public TextView(Context context) : base(context) { }
        public virtual string Text
        {
            get => text;
            set { CheckThread(); var old = text; text = value ?? ""; if (old != text) TextChanged?.Invoke(this, new Android.Text.TextChangedEventArgs(text)); }
        }
        public float TextSize { get; set; }
        public GravityFlags Gravity { get; set; }
        public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;
        /// <summary>
        /// Empty in this stub, unlike Android, which changes the colour the text is drawn in;
        /// SetTypeface and SetLinkTextColor below are empty too.
        /// </summary>
        public void SetTextColor(Color color) { }
        public void SetTypeface(Typeface tf, TypefaceStyle style) { }
        public void Append(string value) => Text += value;
        public Android.Text.Util.MatchOptions AutoLinkMask { get; set; }
        public bool LinksClickable { get; set; }
        public void SetLinkTextColor(Color color) { }
        internal override string ScreenText => Text;
    }

    public partial class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
    }

    public partial class Button : TextView { public Button(Context context) : base(context) { Clickable = true; } }

    public partial class CompoundButton : Button
    {
        bool isChecked;
        public CompoundButton(Context context) : base(context) { }
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        public virtual bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (value && Parent is RadioGroup g) g.OnChildChecked(this);
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }
        public void Toggle() => Checked = !Checked;
        public override bool PerformClick()
        {
            // Here a disabled button is left unchanged and the call gives false, whereas Android's
            // performClick toggles the button and calls the click listener even when the view is
            // disabled.
            if (!Enabled) return false;
            if (this is RadioButton) Checked = true; else Toggle();
            return base.PerformClick();
        }
        internal override string State() => (Checked ? " (checked)" : "") + base.State();

        public partial class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public partial class RadioButton : CompoundButton { public RadioButton(Context context) : base(context) { } }

    public partial class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public Orientation Orientation { get; set; }
        public new partial class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            /// <summary>
            /// The weight is ignored in this stub, whereas Android keeps it to share out a
            /// LinearLayout's spare space.
            /// </summary>
            public LayoutParams(int width, int height, float weight) : base(width, height) { }
            public GravityFlags Gravity { get; set; }
        }
    }

    public partial class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { }

        internal void OnChildChecked(CompoundButton on)
        {
            foreach (var r in Children.OfType<CompoundButton>().Where(r => r != on && r.Checked)) r.Checked = false;
        }
    }

    public partial class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public new partial class LayoutParams : ViewGroup.LayoutParams { public LayoutParams(int width, int height) : base(width, height) { } }
    }

    public partial class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public new partial class LayoutParams : ViewGroup.LayoutParams { public LayoutParams(int width, int height) : base(width, height) { } }
    }

    public partial class ScrollView : FrameLayout { public ScrollView(Context context) : base(context) { } }

    public partial class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
    }

    public partial class ImageButton : ImageView { public ImageButton(Context context) : base(context) { Clickable = true; } }

    public partial class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
    }

    public enum ToastLength { Short = 0 }

    public partial class Toast : Java.Lang.Object
    {
        readonly string text;
        Toast(string text) { this.text = text; }
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        /// <summary>
        /// Only adds the text to the current device's toast list, whereas Android shows the toast
        /// on screen; MakeText also ignores the context and the duration.
        /// </summary>
        public void Show() { var d = App.Device.Current; lock (d.Toasts) d.Toasts.Add(text); }
    }
}

namespace Android.Text
{
    public partial class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string text) { Text = text; }
        public string Text { get; }
    }
}

namespace Android.Text.Util
{
    [Flags] public enum MatchOptions { WebUrls = 1 }
}

namespace Android.Graphics
{
    public partial struct Color
    {
        readonly int argb;
        public Color(int argb) { this.argb = argb; }
        static Color Rgb(int r, int g, int b) => new Color(255 << 24 | r << 16 | g << 8 | b);
        public static Color Black => Rgb(0, 0, 0);
        public static Color White => Rgb(255, 255, 255);
        public static Color Red => Rgb(255, 0, 0);
        public static Color Blue => Rgb(0, 0, 255);
        public static Color Gray => Rgb(128, 128, 128);
        public static Color Maroon => Rgb(128, 0, 0);
    }

    public enum TypefaceStyle { Normal = 0, Bold = 1 }
    public partial class Typeface : Java.Lang.Object { }
    public partial class Bitmap : Java.Lang.Object { }
}
