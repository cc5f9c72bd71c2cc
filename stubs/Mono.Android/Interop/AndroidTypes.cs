// Plain stand-in for the Android and org.json types the Razorpay binding names: ComponentName, IServiceConnection, IBinder/Binder, IInterface, JSONObject.
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;

namespace Android.Content
{
    public partial class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls) { PackageName = pkg; ClassName = cls; }
        public string PackageName { get; }
        public string ClassName { get; }
        public override string ToString() => PackageName + "/" + ClassName;
    }

    public partial interface IServiceConnection
    {
        void OnServiceConnected(ComponentName name, OS.IBinder service);
        void OnServiceDisconnected(ComponentName name);
    }
}

namespace Android.OS
{
    public partial interface IBinder { }

    public partial interface IInterface
    {
        IBinder AsBinder();
    }

    public partial class Binder : Java.Lang.Object, IBinder { }
}

namespace Org.Json
{
    // Names keep their insertion order; ToString writes the JSON text.
    public partial class JSONObject : Java.Lang.Object
    {
        readonly OrderedDictionary map = new OrderedDictionary();

        public JSONObject Put(string name, object value)
        {
            map.Remove(name);
            if (value != null) map.Add(name, value);
            return this;
        }

        public override string ToString() =>
            "{" + string.Join(",", map.Cast<DictionaryEntry>().Select(e => Quote((string)e.Key) + ":" + Value(e.Value))) + "}";

        static string Value(object v) => v is string s ? Quote(s) : v is bool b ? (b ? "true" : "false")
            : v is System.IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : v.ToString();

        static string Quote(string s) =>
            "\"" + string.Concat(s.Select(c => c == '"' || c == '\\' ? "\\" + c : c < ' ' ? "\\u" + ((int)c).ToString("x4") : c.ToString())) + "\"";
    }
}
