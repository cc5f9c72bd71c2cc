/*
 * Wraps a set of Java classes so managed code can create their objects, call their methods and
 * read or write their static fields through JNI. Each wrapper class holds one static
 * JniPeerMembers (_members) bound to a JNI class name, and every member looks up its Java
 * counterpart through it with a "name.signature" string. Arguments go into a stackalloc
 * JniArgumentValue array: wrapped objects pass their handles, with null becoming IntPtr.Zero, and
 * strings or char sequences become local references that are deleted in a finally block. Object
 * results come back as local references, which GetObject or JNIEnv.GetString take over with
 * TransferLocalRef. GC.KeepAlive holds each managed argument until the Java call returns.
 */
using Android.Runtime;
using System;
using System.Linq;
using System.Text;
using Java.Interop;
using Android.Content;
using Android.OS;
using Android.Webkit;
using Org.Json;

namespace Java.Interop {
	/// <summary>
	/// Registers the package-to-type mappings used to resolve Java types to managed types, and
	/// resolves single mappings on request.
	/// </summary>
	internal class __TypeRegistrations {
		
		public static void RegisterPackages ()
		{
			// Both arrays are empty, so no package prefixes or converters are added by this call.
			TypeManager.RegisterPackages (new string[] {}, new global::System.Converter<string, global::System.Type>[] {});
		}
		
		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			// LookupTypeMapping returns a managed type name as a string, or null when javaType has
			// no entry in mappings.
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			// A missing mapping yields null rather than an exception, and Type.GetType without
			// throwOnError also returns null for a name it cannot load.
			return type == null ? null : global::System.Type.GetType (type);
		}
	}
}
namespace Com.Razorpay
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.razorpay']/class[@name='AdvertisingIdUtil']"
	[global::Android.Runtime.Register ("com/razorpay/AdvertisingIdUtil", DoNotGenerateAcw = true)]
	public class AdvertisingIdUtil : global::Java.Lang.Object {

		/// <summary>
		/// Hides the base member of the same name and returns the JNI class reference held by
		/// _members, so each wrapper reports its own Java class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so calls it makes on this
		/// instance resolve against this wrapper's Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this wrapper was
		/// bound to, for the base class to compare with the instance it actually holds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, where transfer tells whether this peer takes over the
		/// handle's reference or leaves it with the caller.
		/// </summary>
		protected AdvertisingIdUtil (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AdvertisingIdUtil ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this peer, so creating
			// another one would replace it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passes the runtime type, not typeof(AdvertisingIdUtil), so a managed subclass
				// can have its own Java class instantiated; "()V" picks the no-argument Java
				// constructor.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The handle must be attached before FinishCreateInstance runs the constructor on
				// this peer; TransferLocalRef makes the peer own the new local reference.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated above, using the same
				// signature and arguments as StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Binds to the JNI class name; each member below resolves "name.signature" strings against
		/// it, and a string that does not match the Java class fails at call time rather than at
		/// build time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/razorpay/AdvertisingIdUtil", typeof (global::Com.Razorpay.AdvertisingIdUtil));
		// Metadata.xml XPath class reference: path="/api/package[@name='com.razorpay']/class[@name='AdvertisingIdUtil.G__G_']"
		[global::Android.Runtime.Register ("com/razorpay/AdvertisingIdUtil$G__G_", DoNotGenerateAcw = true)]
		public sealed class G__G_ : global::Java.Lang.Object, global::Android.Content.IServiceConnection {
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal G__G_ (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.razorpay']/class[@name='AdvertisingIdUtil.G__G_']/method[@name='d__1_' and count(parameter)=0]"
			[global::Android.Runtime.Register ("d__1_", "()Landroid/os/IBinder;", "")]
			public unsafe global::Android.OS.IBinder D__1_ ()
			{
				try {
					// A nonvirtual call runs exactly this Java class's method and skips any
					// override in a subclass.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("d__1_.()Landroid/os/IBinder;", this, null);
					// GetObject takes over the returned local reference, and a null Java result
					// gives null here.
					return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.razorpay']/class[@name='AdvertisingIdUtil.G__G_']/method[@name='onServiceConnected' and count(parameter)=2 and parameter[1][@type='android.content.ComponentName'] and parameter[2][@type='android.os.IBinder']]"
			[global::Android.Runtime.Register ("onServiceConnected", "(Landroid/content/ComponentName;Landroid/os/IBinder;)V", "")]
			public unsafe void OnServiceConnected (global::Android.Content.ComponentName p0, global::Android.OS.IBinder p1)
			{
				try {
					// Two slots, filled in the order of the Java signature: the ComponentName
					// first, then the IBinder.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					// Forwards the service-connection callback to the Java implementation, so the
					// managed IServiceConnection methods behave exactly as the Java ones do.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("onServiceConnected.(Landroid/content/ComponentName;Landroid/os/IBinder;)V", this, __args);
				} finally {
					// Without KeepAlive the wrappers could be collected, and their handles
					// released, while Java is still using the handles passed in __args.
					GC.KeepAlive (p0);
					GC.KeepAlive (p1);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.razorpay']/class[@name='AdvertisingIdUtil.G__G_']/method[@name='onServiceDisconnected' and count(parameter)=1 and parameter[1][@type='android.content.ComponentName']]"
			[global::Android.Runtime.Register ("onServiceDisconnected", "(Landroid/content/ComponentName;)V", "")]
			public unsafe void OnServiceDisconnected (global::Android.Content.ComponentName p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("onServiceDisconnected.(Landroid/content/ComponentName;)V", this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// The nested Java class name uses '$' between outer and inner class, which JNI needs
			/// to find a nested class.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/razorpay/AdvertisingIdUtil$G__G_", typeof (global::Com.Razorpay.AdvertisingIdUtil.G__G_));
		}


		// Metadata.xml XPath class reference: path="/api/package[@name='com.razorpay']/class[@name='AdvertisingIdUtil.d__1_']"
		[global::Android.Runtime.Register ("com/razorpay/AdvertisingIdUtil$d__1_", DoNotGenerateAcw = true)]
		public sealed class D__1_ : global::Java.Lang.Object, global::Android.OS.IInterface {
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal D__1_ (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.razorpay']/class[@name='AdvertisingIdUtil.d__1_']/constructor[@name='AdvertisingIdUtil.d__1_' and count(parameter)=1 and parameter[1][@type='android.os.IBinder']]"
			[global::Android.Runtime.Register (".ctor", "(Landroid/os/IBinder;)V", "")]
			public unsafe D__1_ (global::Android.OS.IBinder p0)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same guard as the outer constructor: a peer that already has a Java object is
				// left as it is.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null binder is passed to the Java constructor as a Java null.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) (p0)).Handle);
					// "(Landroid/os/IBinder;)V" selects the Java constructor that takes one
					// IBinder, and the same __args go to both the start and finish calls.
					var __o = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/IBinder;)V", ((object) this).GetType (), __args);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/IBinder;)V", this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.razorpay']/class[@name='AdvertisingIdUtil.d__1_']/method[@name='asBinder' and count(parameter)=0]"
			[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "")]
			public unsafe global::Android.OS.IBinder AsBinder ()
			{
				try {
					// Satisfies IInterface by returning whatever the Java asBinder method returns,
					// wrapped as a managed IBinder.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null);
					return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Member table for the nested class, keyed by its '$' JNI name.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/razorpay/AdvertisingIdUtil$d__1_", typeof (global::Com.Razorpay.AdvertisingIdUtil.D__1_));
		}

	}
}
namespace Com.Razorpay
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.razorpay']/class[@name='AnalyticsProperty']"
	[global::Android.Runtime.Register ("com/razorpay/AnalyticsProperty", DoNotGenerateAcw = true)]
	public class AnalyticsProperty : global::Java.Lang.Object {

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AnalyticsProperty (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/razorpay/AnalyticsProperty", typeof (global::Com.Razorpay.AnalyticsProperty));
		// Metadata.xml XPath class reference: path="/api/package[@name='com.razorpay']/class[@name='AnalyticsProperty.G__G_']"
		[global::Android.Runtime.Register ("com/razorpay/AnalyticsProperty$G__G_", DoNotGenerateAcw = true)]
		public sealed class G__G_ : global::Java.Lang.Enum {
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.razorpay']/class[@name='AnalyticsProperty.G__G_']/field[@name='G__G_']"
			[global::Android.Runtime.Register ("G__G_")]
			public static global::Com.Razorpay.AnalyticsProperty.G__G_ GG {
				get {
					// Each read fetches the Java static field again and wraps the returned local
					// reference, so two reads can give two different wrapper objects for one Java
					// enum constant.
					return global::Java.Lang.Object.GetObject<global::Com.Razorpay.AnalyticsProperty.G__G_> (_members.StaticFields.GetObjectValue ("G__G_.Lcom/razorpay/AnalyticsProperty$G__G_;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal G__G_ (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
			/// <summary>
			/// Java enum constants are reached only through static fields such as GG, since this
			/// wrapper exposes no public constructor.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/razorpay/AnalyticsProperty$G__G_", typeof (global::Com.Razorpay.AnalyticsProperty.G__G_));
		}
	}
}
namespace Com.Razorpay
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.razorpay']/class[@name='AnalyticsUtil']"
	[global::Android.Runtime.Register ("com/razorpay/AnalyticsUtil", DoNotGenerateAcw = true)]
	public class AnalyticsUtil : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.razorpay']/class[@name='AnalyticsUtil']/field[@name='MERCHANT_APP_BUILD']"
		[global::Android.Runtime.Register ("MERCHANT_APP_BUILD")]
		public static  int MerchantAppBuild {
			get {
				// Reads the Java static int field directly, so changes made on the Java side show
				// up on the next read.
				var __v = _members.StaticFields.GetInt32Value ("MERCHANT_APP_BUILD.I");
				return __v;
			}
			set {
				try {
					// Writes through to the Java static field, so Java code that reads
					// MERCHANT_APP_BUILD sees the new value at once.
					_members.StaticFields.SetValue ("MERCHANT_APP_BUILD.I", value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.razorpay']/class[@name='AnalyticsUtil']/field[@name='MERCHANT_APP_NAME']"
		[global::Android.Runtime.Register ("MERCHANT_APP_NAME")]
		public static  global::Java.Lang.ICharSequence MerchantAppName {
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (_members.StaticFields.GetObjectValue ("MERCHANT_APP_NAME.Ljava/lang/CharSequence;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Turns the managed char sequence into a local JNI reference that exists only for
				// the assignment below.
				IntPtr local_value = CharSequence.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue ("MERCHANT_APP_NAME.Ljava/lang/CharSequence;", new JniObjectReference (local_value));
				} finally {
					// The Java field keeps its own reference to the object, so the temporary local
					// reference can go once the field is set.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.razorpay']/class[@name='AnalyticsUtil']/field[@name='MERCHANT_APP_VERSION']"
		[global::Android.Runtime.Register ("MERCHANT_APP_VERSION")]
		public static  global::Java.Lang.ICharSequence MerchantAppVersion {
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (_members.StaticFields.GetObjectValue ("MERCHANT_APP_VERSION.Ljava/lang/CharSequence;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr local_value = CharSequence.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue ("MERCHANT_APP_VERSION.Ljava/lang/CharSequence;", new JniObjectReference (local_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AnalyticsUtil (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.razorpay']/class[@name='AnalyticsUtil']/method[@name='getExtraAnalyticsPayload' and count(parameter)=0]"
		public static unsafe global::Org.Json.JSONObject ExtraAnalyticsPayload {
			// Exposed as a read-only property because the Java getter takes no arguments; every
			// access makes a new static call.
			[global::Android.Runtime.Register ("getExtraAnalyticsPayload", "()Lorg/json/JSONObject;", "GetGetExtraAnalyticsPayloadHandler")]
			get {
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod ("getExtraAnalyticsPayload.()Lorg/json/JSONObject;", null);
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.razorpay']/class[@name='AnalyticsUtil']/method[@name='getKeyType' and count(parameter)=0]"
		public static unsafe string KeyType {
			[global::Android.Runtime.Register ("getKeyType", "()Ljava/lang/String;", "GetGetKeyTypeHandler")]
			get {
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod ("getKeyType.()Ljava/lang/String;", null);
					// Converts the returned Java string into a managed string and frees the local
					// reference; a null Java string gives a null result.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.razorpay']/class[@name='AnalyticsUtil']/method[@name='getLocalOrderId' and count(parameter)=0]"
		public static unsafe string LocalOrderId {
			[global::Android.Runtime.Register ("getLocalOrderId", "()Ljava/lang/String;", "GetGetLocalOrderIdHandler")]
			get {
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod ("getLocalOrderId.()Ljava/lang/String;", null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.razorpay']/class[@name='AnalyticsUtil']/method[@name='getLocalPaymentId' and count(parameter)=0]"
		public static unsafe string LocalPaymentId {
			[global::Android.Runtime.Register ("getLocalPaymentId", "()Ljava/lang/String;", "GetGetLocalPaymentIdHandler")]
			get {
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod ("getLocalPaymentId.()Ljava/lang/String;", null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.razorpay']/class[@name='AnalyticsUtil']/method[@name='isNullOrEmpty' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[global::Android.Runtime.Register ("isNullOrEmpty", "(Ljava/lang/CharSequence;)Z", "")]
		public static unsafe bool IsNullOrEmpty (global::Java.Lang.ICharSequence p0)
		{
			// The local reference is needed only for the call and is deleted in the finally block,
			// even when the Java call throws.
			IntPtr local_p0 = CharSequence.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (local_p0);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isNullOrEmpty.(Ljava/lang/CharSequence;)Z", __args);
				return __rm;
			} finally {
				// Local references are limited per JNI frame, so each one made for an argument is
				// freed as soon as the call ends.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Convenience overload: wraps the managed string in a Java string, calls the ICharSequence
		/// version, then disposes the wrapper; a null string is passed as a Java null.
		/// </summary>
		public static bool IsNullOrEmpty (string p0)
		{
			// The temporary Java string exists only for this call, and Dispose below releases it
			// after the result is read.
			var p0_js = p0 == null ? null : new Java.Lang.String (p0);
			var __r = IsNullOrEmpty ((global::Java.Lang.ICharSequence) p0_js);
			p0_js?.Dispose ();
			return __r;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.razorpay']/class[@name='AnalyticsUtil']/method[@name='reportError' and count(parameter)=3 and parameter[1][@type='java.lang.Exception'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("reportError", "(Ljava/lang/Exception;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void ReportError (global::Java.Lang.Exception p0, string p1, string p2)
		{
			// Both strings become local Java string references before the call, and each one is
			// freed in the finally block.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// Arguments follow the Java signature order: exception, then the two strings.
				_members.StaticMethods.InvokeVoidMethod ("reportError.(Ljava/lang/Exception;Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				// Runs even when the Java call throws, so no local string references are left
				// behind.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.razorpay']/class[@name='AnalyticsUtil']/method[@name='returnUndefinedIfNull' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[global::Android.Runtime.Register ("returnUndefinedIfNull", "(Ljava/lang/CharSequence;)Ljava/lang/CharSequence;", "")]
		public static unsafe global::Java.Lang.ICharSequence ReturnUndefinedIfNullFormatted (global::Java.Lang.ICharSequence p0)
		{
			// Named "Formatted" so the ICharSequence version and the string version below can sit
			// side by side; the Java method is returnUndefinedIfNull.
			IntPtr local_p0 = CharSequence.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (local_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("returnUndefinedIfNull.(Ljava/lang/CharSequence;)Ljava/lang/CharSequence;", __args);
				// Wraps whatever char sequence Java returns, which may be the input or a new
				// object.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// String overload: wraps the input, calls the ICharSequence version, and turns the result
		/// back into a managed string.
		/// </summary>
		public static string ReturnUndefinedIfNull (string p0)
		{
			var p0_js = p0 == null ? null : new Java.Lang.String (p0);
			var __r = ReturnUndefinedIfNullFormatted ((global::Java.Lang.ICharSequence) p0_js);
			// The result is copied into a managed string before the input wrapper is disposed; a
			// null Java result gives null.
			var __rr = __r?.ToString ();
			p0_js?.Dispose ();

			return __rr;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.razorpay']/class[@name='AnalyticsUtil']/method[@name='saveEventsToPreferences' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("saveEventsToPreferences", "(Landroid/content/Context;)V", "")]
		public static unsafe void SaveEventsToPreferences (global::Android.Content.Context p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Context's handle is passed as is, so the Java method gets the same Android
				// context object that the managed wrapper holds.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("saveEventsToPreferences.(Landroid/content/Context;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Member table for AnalyticsUtil; all its static fields and static methods above resolve
		/// through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/razorpay/AnalyticsUtil", typeof (global::Com.Razorpay.AnalyticsUtil));
	}
}
