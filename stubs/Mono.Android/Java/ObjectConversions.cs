// Stand-in for Mono.Android's conversions between managed values and Java.Lang.Object.
namespace Java.Lang
{
    public partial class Object
    {
        public static implicit operator Object(string value) => value == null ? null : new String(value);
        public static explicit operator string(Object value) => value?.ToString();
        public static implicit operator Object(Object[] value) => value == null ? null : new ObjectArray(value);
    }

    // A Java array of objects.
    public sealed class ObjectArray : Object
    {
        public readonly Object[] Items;
        internal ObjectArray(Object[] items) { Items = items; }
        public override string ToString() => string.Join(",", (object[])Items);
    }
}
