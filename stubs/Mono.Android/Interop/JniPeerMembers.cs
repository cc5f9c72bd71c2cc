// Plain stand-in for Java.Interop's peer members, type manager and JNI values: calls are sent through Android.Runtime.JNIEnv's handle table.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Android.Runtime;

namespace Java.Interop
{
    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; }
    }

    public struct JniArgumentValue
    {
        internal readonly IntPtr l;
        public JniArgumentValue(IntPtr value) { l = value; }
    }

    public sealed partial class JniType
    {
        internal JniType(Type java) { PeerReference = new JniObjectReference(JNIEnv.NewRef(java)); }
        public JniObjectReference PeerReference { get; }
    }

    public partial class JniPeerMembers
    {
        JniType type;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType => type ?? (type = new JniType(JavaClass));
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniStaticFields StaticFields { get; }
        internal Type JavaClass => JNIEnv.FindClass(JniPeerTypeName);

        public sealed partial class JniInstanceMethods
        {
            readonly JniPeerMembers m;
            internal JniInstanceMethods(JniPeerMembers m) { this.m = m; }

            // Allocates the Java object; FinishCreateInstance runs its constructor once the peer holds the handle.
            public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
                new JniObjectReference(JNIEnv.NewRef(FormatterServices.GetUninitializedObject(m.JavaClass)));

            public unsafe void FinishCreateInstance(string constructorSignature, Lang.Object self, JniArgumentValue* parameters) =>
                JNIEnv.Invoke(JNIEnv.Constructor(m.JavaClass, constructorSignature), JNIEnv.Deref(self.Handle), JNIEnv.Args(parameters, JNIEnv.Arity(constructorSignature)));

            /// <summary>
            /// Reflection's Invoke dispatches virtually, so an override in the target's class runs,
            /// here and in InvokeNonvirtualVoidMethod, whereas JNI's nonvirtual call runs the named
            /// class's own implementation.
            /// </summary>
            public unsafe JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, Lang.Object self, JniArgumentValue* parameters) =>
                new JniObjectReference(JNIEnv.NewRef(JNIEnv.Call(m.JavaClass, encodedMember, JNIEnv.Deref(self.Handle), parameters)));

            public unsafe void InvokeNonvirtualVoidMethod(string encodedMember, Lang.Object self, JniArgumentValue* parameters) =>
                JNIEnv.Call(m.JavaClass, encodedMember, JNIEnv.Deref(self.Handle), parameters);
        }

        public sealed partial class JniStaticMethods
        {
            readonly JniPeerMembers m;
            internal JniStaticMethods(JniPeerMembers m) { this.m = m; }

            public unsafe JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) =>
                new JniObjectReference(JNIEnv.NewRef(JNIEnv.Call(m.JavaClass, encodedMember, null, parameters)));

            public unsafe bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) =>
                (bool)JNIEnv.Call(m.JavaClass, encodedMember, null, parameters);

            public unsafe void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) =>
                JNIEnv.Call(m.JavaClass, encodedMember, null, parameters);
        }

        public sealed partial class JniStaticFields
        {
            readonly JniPeerMembers m;
            internal JniStaticFields(JniPeerMembers m) { this.m = m; }

            /// <summary>
            /// Only the name before the dot is used and the JNI type after it is ignored, and a
            /// missing field makes GetField give null, so the callers below fail with
            /// NullReferenceException rather than Java's NoSuchFieldError.
            /// </summary>
            FieldInfo Field(string encodedMember) =>
                m.JavaClass.GetField(encodedMember.Substring(0, encodedMember.IndexOf('.')), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);

            public int GetInt32Value(string encodedMember) => (int)Field(encodedMember).GetValue(null);
            public JniObjectReference GetObjectValue(string encodedMember) => new JniObjectReference(JNIEnv.NewRef(Field(encodedMember).GetValue(null)));
            public void SetValue(string encodedMember, int value) => Field(encodedMember).SetValue(null, value);
            public void SetValue(string encodedMember, JniObjectReference value) => Field(encodedMember).SetValue(null, JNIEnv.Deref(value.Handle));
        }
    }

    public partial class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }

    public static partial class TypeManager
    {
        static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>>();
        static readonly Dictionary<string, Type> peers = new Dictionary<string, Type>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (TypeManager.packages)
                for (int i = 0; i < packages.Length; i++) TypeManager.packages[packages[i]] = lookups[i];
        }

        // mappings: "java/type:Managed.Type, Assembly" entries.
        public static string LookupTypeMapping(string[] mappings, string javaType) =>
            mappings.Select(m => m.Split(new[] { ':' }, 2)).FirstOrDefault(m => m[0] == javaType)?[1];

        // The managed peer type of a JNI class: its package's registered lookup, else the type whose [Register] names it.
        internal static Type GetJavaToManagedType(string name)
        {
            if (name == null) return null;
            int s = name.LastIndexOf('/');
            Converter<string, Type> lookup;
            lock (packages) packages.TryGetValue(s < 0 ? "" : name.Substring(0, s), out lookup);
            if (lookup?.Invoke(name) is Type t) return t;
            lock (peers)
            {
                if (peers.TryGetValue(name, out t)) return t;
                t = AppDomain.CurrentDomain.GetAssemblies()
                    .Where(a => a == typeof(TypeManager).Assembly || a.GetReferencedAssemblies().Any(r => r.Name == "Mono.Android"))
                    .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null).ToArray(); } })
                    .FirstOrDefault(x => x.GetCustomAttribute<RegisterAttribute>(false)?.Name == name);
                if (t != null) peers[name] = t;
                return t;
            }
        }
    }
}
