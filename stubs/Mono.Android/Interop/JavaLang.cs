// Plain stand-in for Java.Lang.Object and the java.lang peers the binding uses (Enum, String, Exception, ICharSequence).
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public partial class Object : IDisposable
    {
        // Java object -> its managed peer, so one Java object keeps one peer.
        static readonly ConditionalWeakTable<object, Object> peers = new ConditionalWeakTable<object, Object>();
        readonly bool managedOnly;
        IntPtr handle;

        // A managed-only peer is its own Java object; it gets a handle when first passed to Java.
        protected Object() { managedOnly = true; }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero) SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle == IntPtr.Zero && managedOnly ? (handle = JNIEnv.NewRef(this)) : handle;
        public virtual JniPeerMembers JniPeerMembers => null;
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            var o = JNIEnv.Deref(value);
            handle = transfer == JniHandleOwnership.DoNotTransfer ? JNIEnv.NewRef(o) : value;
            lock (peers) { peers.Remove(o); peers.Add(o, this); }
        }

        public void Dispose()
        {
            if (handle == IntPtr.Zero) return;
            var o = JNIEnv.Deref(handle);
            lock (peers) if (peers.TryGetValue(o, out var p) && p == this) peers.Remove(o);
            JNIEnv.DeleteLocalRef(handle);
            handle = IntPtr.Zero;
        }

        // Java's toString() of the object behind the handle.
        public override string ToString()
        {
            var o = JNIEnv.Deref(handle);
            return o == null || o == this ? base.ToString() : o.ToString();
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            var o = JNIEnv.Deref(handle);
            if (o == null) return null;
            Object p;
            lock (peers) peers.TryGetValue(o, out p);
            if ((o as T ?? p as T) is T t)
            {
                if (transfer != JniHandleOwnership.DoNotTransfer) JNIEnv.DeleteLocalRef(handle);
                return t;
            }
            var type = TypeManager.GetJavaToManagedType(JNIEnv.ClassName(o)) ?? typeof(T);
            return (T)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
        }
    }

    public partial interface ICharSequence { }

    public partial class Enum : Object
    {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("java/lang/String", DoNotGenerateAcw = true)]
    public sealed partial class String : Object, ICharSequence
    {
        public String(string value) : base(JNIEnv.NewString(value), JniHandleOwnership.TransferLocalRef) { }
        public String(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public partial class Exception : Object
    {
        /// <summary>
        /// This Exception derives from Object alone, so unlike Mono.Android's, which reaches
        /// System.Exception through Throwable, it can be neither thrown nor caught.
        /// </summary>
        public Exception(string message) { Message = message; }
        public string Message { get; }
    }
}
