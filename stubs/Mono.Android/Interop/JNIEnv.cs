// Plain stand-in for Mono.Android's JNI layer: Java objects live behind IntPtr handles, and each call goes by JNI class name and member to the Java-side class registered for it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Java.Interop;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed partial class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) : this(name) { Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
    }

    public struct JValue
    {
        internal readonly IntPtr l;
        public JValue(IntPtr l) { this.l = l; }
    }

    public static partial class CharSequence
    {
        public static IntPtr ToLocalJniHandle(Java.Lang.ICharSequence value) => JNIEnv.NewString(value?.ToString());
    }

    public static partial class JNIEnv
    {
        static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
        static readonly Dictionary<string, Type> classes = new Dictionary<string, Type>();
        static long last;

        // Makes each [JavaClass] type of the assembly the Java side of the JNI class it names.
        public static void RegisterJavaClasses(Assembly java)
        {
            lock (classes)
                foreach (var t in java.GetTypes())
                    if (t.GetCustomAttribute<JavaClassAttribute>() is JavaClassAttribute a) classes[a.Name] = t;
        }

        internal static Type FindClass(string name)
        {
            lock (classes)
                return classes.TryGetValue(name, out var t) ? t : throw new TypeLoadException("java.lang.NoClassDefFoundError: " + name);
        }

        internal static string ClassName(object o)
        {
            if (o is string) return "java/lang/String";
            lock (classes) return classes.FirstOrDefault(c => c.Value == o.GetType()).Key;
        }

        internal static IntPtr NewRef(object o)
        {
            if (o == null) return IntPtr.Zero;
            lock (refs) { var h = new IntPtr(++last); refs[h] = o; return h; }
        }

        internal static object Deref(IntPtr h)
        {
            if (h == IntPtr.Zero) return null;
            lock (refs) return refs.TryGetValue(h, out var o) ? o : throw new ArgumentException("JNI ERROR: invalid reference 0x" + h.ToString("x"));
        }

        public static IntPtr NewString(string s) => NewRef(s);

        public static string GetString(IntPtr h, JniHandleOwnership transfer)
        {
            var s = Deref(h)?.ToString();
            if (transfer != JniHandleOwnership.DoNotTransfer) DeleteLocalRef(h);
            return s;
        }

        public static void DeleteLocalRef(IntPtr h) { lock (refs) refs.Remove(h); }

        public static IntPtr CreateInstance(string jniClassName, string signature, params JValue[] args) =>
            NewRef(Invoke(Constructor(FindClass(jniClassName), signature), null, args.Select(a => Deref(a.l)).ToArray()));

        internal static int Arity(string signature)
        {
            int n = 0;
            for (int i = signature.IndexOf('(') + 1; signature[i] != ')'; i++, n++)
            {
                while (signature[i] == '[') i++;
                if (signature[i] == 'L') i = signature.IndexOf(';', i);
            }
            return n;
        }

        internal static unsafe object[] Args(JniArgumentValue* args, int n)
        {
            var a = new object[n];
            for (int i = 0; i < n; i++) a[i] = Deref(args[i].l);
            return a;
        }

        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Overloads are told apart by parameter count alone, so among constructors with the same
        /// count the first one reflection lists is used, whereas JNI resolves the exact signature.
        /// </summary>
        internal static ConstructorInfo Constructor(Type t, string signature) =>
            t.GetConstructors(All).First(c => !c.IsStatic && c.GetParameters().Length == Arity(signature));

        // Runs "name.(signature)" of the Java class on target (null: a static method).
        internal static unsafe object Call(Type t, string encodedMember, object target, JniArgumentValue* args)
        {
            // Methods too are matched by name and parameter count only, ignoring the parameter and
            // return types that JNI uses to choose an overload.
            int d = encodedMember.IndexOf('.'), n = Arity(encodedMember.Substring(d + 1));
            var name = encodedMember.Substring(0, d);
            return Invoke(t.GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == n), target, Args(args, n));
        }

        internal static object Invoke(MethodBase m, object target, object[] args)
        {
            try { return m is ConstructorInfo c && target == null ? c.Invoke(args) : m.Invoke(target, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }
    }
}

namespace Java.Interop
{
    // Marks a type as the Java side of a JNI class (stand-in only: Android runs real Java classes).
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum)]
    public sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name) { Name = name; }
        public string Name { get; }
    }
}
