/*
 * Exposes the Java enum of HTTP request methods to managed code through JNI. Each static property
 * looks up its Java static field ID on first use and caches it in a static IntPtr. It then reads
 * the field on every call and wraps the returned reference as a managed Method. Values, Lookup and
 * ValueOf call the Java static methods of the same name, caching each method ID the same way.
 * Every lookup goes through class_ref, which resolves the Java class once and keeps its handle in
 * java_class_handle.
 */
using System;
using Android.Runtime;

namespace Org.Nanohttpd.Protocols.Http.Request {
  [global::Android.Runtime.RegisterAttribute ("org/nanohttpd/protocols/http/request/Method", DoNotGenerateAcw=true)]
  public sealed class Method : global::Java.Lang.Enum {

	/// <summary>
	/// Holds the Java class handle that JNIEnv.FindClass fills through the ref argument; it stays
	/// IntPtr.Zero until class_ref is first read.
	/// </summary>
	internal static IntPtr java_class_handle;
	internal static IntPtr class_ref {
		get {
			// Passing the field by ref lets FindClass reuse the stored handle on later reads
			// instead of searching for the class again.
			return JNIEnv.FindClass ("org/nanohttpd/protocols/http/request/Method", ref java_class_handle);
		}
	}

	/// <summary>
	/// Cached JNI field ID for the Java CONNECT constant; zero means it has not been looked up yet.
	/// </summary>
	static IntPtr CONNECT_jfieldId;
	[global::Android.Runtime.RegisterAttribute ("CONNECT")]
	public static global::Org.Nanohttpd.Protocols.Http.Request.Method Connect {
		get {
			// The lookup runs only while the cached ID is zero, so after the first successful read
			// each access costs a single JNI field read.
			if (CONNECT_jfieldId == IntPtr.Zero)
				CONNECT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONNECT", "Lorg/nanohttpd/protocols/http/request/Method;");
			// The field value is fetched again on each call rather than cached, so every call
			// produces a new local reference.
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONNECT_jfieldId);
			// TransferLocalRef gives the local reference to the wrapper, so this getter does not
			// delete it itself.
			return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Request.Method> (__ret, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Same lazy field-ID pattern as Connect; the name and type descriptor must match the Java
	/// constant exactly or the ID lookup fails.
	/// </summary>
	static IntPtr COPY_jfieldId;
	[global::Android.Runtime.RegisterAttribute ("COPY")]
	public static global::Org.Nanohttpd.Protocols.Http.Request.Method Copy {
		get {
			if (COPY_jfieldId == IntPtr.Zero)
				COPY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COPY", "Lorg/nanohttpd/protocols/http/request/Method;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, COPY_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Request.Method> (__ret, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Field ID for DELETE, filled on the first read of Delete.
	/// </summary>
	static IntPtr DELETE_jfieldId;
	[global::Android.Runtime.RegisterAttribute ("DELETE")]
	public static global::Org.Nanohttpd.Protocols.Http.Request.Method Delete {
		get {
			if (DELETE_jfieldId == IntPtr.Zero)
				DELETE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DELETE", "Lorg/nanohttpd/protocols/http/request/Method;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DELETE_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Request.Method> (__ret, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Field ID for GET, filled on the first read of Get.
	/// </summary>
	static IntPtr GET_jfieldId;
	[global::Android.Runtime.RegisterAttribute ("GET")]
	public static global::Org.Nanohttpd.Protocols.Http.Request.Method Get {
		get {
			if (GET_jfieldId == IntPtr.Zero)
				GET_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GET", "Lorg/nanohttpd/protocols/http/request/Method;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GET_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Request.Method> (__ret, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Field ID for HEAD; the descriptor "L...;" names the enum's own class as the field type.
	/// </summary>
	static IntPtr HEAD_jfieldId;
	[global::Android.Runtime.RegisterAttribute ("HEAD")]
	public static global::Org.Nanohttpd.Protocols.Http.Request.Method Head {
		get {
			if (HEAD_jfieldId == IntPtr.Zero)
				HEAD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HEAD", "Lorg/nanohttpd/protocols/http/request/Method;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HEAD_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Request.Method> (__ret, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Field ID for LOCK, filled on the first read of Lock.
	/// </summary>
	static IntPtr LOCK_jfieldId;
	[global::Android.Runtime.RegisterAttribute ("LOCK")]
	public static global::Org.Nanohttpd.Protocols.Http.Request.Method Lock {
		get {
			if (LOCK_jfieldId == IntPtr.Zero)
				LOCK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LOCK", "Lorg/nanohttpd/protocols/http/request/Method;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LOCK_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Request.Method> (__ret, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Field ID for MKCOL, filled on the first read of Mkcol.
	/// </summary>
	static IntPtr MKCOL_jfieldId;
	[global::Android.Runtime.RegisterAttribute ("MKCOL")]
	public static global::Org.Nanohttpd.Protocols.Http.Request.Method Mkcol {
		get {
			if (MKCOL_jfieldId == IntPtr.Zero)
				MKCOL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MKCOL", "Lorg/nanohttpd/protocols/http/request/Method;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MKCOL_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Request.Method> (__ret, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Field ID for MOVE, filled on the first read of Move.
	/// </summary>
	static IntPtr MOVE_jfieldId;
	[global::Android.Runtime.RegisterAttribute ("MOVE")]
	public static global::Org.Nanohttpd.Protocols.Http.Request.Method Move {
		get {
			if (MOVE_jfieldId == IntPtr.Zero)
				MOVE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MOVE", "Lorg/nanohttpd/protocols/http/request/Method;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MOVE_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Request.Method> (__ret, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Field ID for OPTIONS, filled on the first read of Options.
	/// </summary>
	static IntPtr OPTIONS_jfieldId;
	[global::Android.Runtime.RegisterAttribute ("OPTIONS")]
	public static global::Org.Nanohttpd.Protocols.Http.Request.Method Options {
		get {
			if (OPTIONS_jfieldId == IntPtr.Zero)
				OPTIONS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OPTIONS", "Lorg/nanohttpd/protocols/http/request/Method;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, OPTIONS_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Request.Method> (__ret, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Field ID for PATCH, filled on the first read of Patch.
	/// </summary>
	static IntPtr PATCH_jfieldId;
	[global::Android.Runtime.RegisterAttribute ("PATCH")]
	public static global::Org.Nanohttpd.Protocols.Http.Request.Method Patch {
		get {
			if (PATCH_jfieldId == IntPtr.Zero)
				PATCH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PATCH", "Lorg/nanohttpd/protocols/http/request/Method;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PATCH_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Request.Method> (__ret, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Field ID for POST, filled on the first read of Post.
	/// </summary>
	static IntPtr POST_jfieldId;
	[global::Android.Runtime.RegisterAttribute ("POST")]
	public static global::Org.Nanohttpd.Protocols.Http.Request.Method Post {
		get {
			if (POST_jfieldId == IntPtr.Zero)
				POST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "POST", "Lorg/nanohttpd/protocols/http/request/Method;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, POST_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Request.Method> (__ret, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Field ID for PROPFIND, filled on the first read of Propfind.
	/// </summary>
	static IntPtr PROPFIND_jfieldId;
	[global::Android.Runtime.RegisterAttribute ("PROPFIND")]
	public static global::Org.Nanohttpd.Protocols.Http.Request.Method Propfind {
		get {
			if (PROPFIND_jfieldId == IntPtr.Zero)
				PROPFIND_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROPFIND", "Lorg/nanohttpd/protocols/http/request/Method;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROPFIND_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Request.Method> (__ret, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Field ID for PROPPATCH, filled on the first read of Proppatch.
	/// </summary>
	static IntPtr PROPPATCH_jfieldId;
	[global::Android.Runtime.RegisterAttribute ("PROPPATCH")]
	public static global::Org.Nanohttpd.Protocols.Http.Request.Method Proppatch {
		get {
			if (PROPPATCH_jfieldId == IntPtr.Zero)
				PROPPATCH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROPPATCH", "Lorg/nanohttpd/protocols/http/request/Method;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROPPATCH_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Request.Method> (__ret, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Field ID for PUT, filled on the first read of Put.
	/// </summary>
	static IntPtr PUT_jfieldId;
	[global::Android.Runtime.RegisterAttribute ("PUT")]
	public static global::Org.Nanohttpd.Protocols.Http.Request.Method Put {
		get {
			if (PUT_jfieldId == IntPtr.Zero)
				PUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PUT", "Lorg/nanohttpd/protocols/http/request/Method;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PUT_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Request.Method> (__ret, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Field ID for TRACE, filled on the first read of Trace.
	/// </summary>
	static IntPtr TRACE_jfieldId;
	[global::Android.Runtime.RegisterAttribute ("TRACE")]
	public static global::Org.Nanohttpd.Protocols.Http.Request.Method Trace {
		get {
			if (TRACE_jfieldId == IntPtr.Zero)
				TRACE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRACE", "Lorg/nanohttpd/protocols/http/request/Method;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TRACE_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Request.Method> (__ret, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Field ID for UNLOCK, filled on the first read of Unlock.
	/// </summary>
	static IntPtr UNLOCK_jfieldId;
	[global::Android.Runtime.RegisterAttribute ("UNLOCK")]
	public static global::Org.Nanohttpd.Protocols.Http.Request.Method Unlock {
		get {
			if (UNLOCK_jfieldId == IntPtr.Zero)
				UNLOCK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNLOCK", "Lorg/nanohttpd/protocols/http/request/Method;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNLOCK_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Request.Method> (__ret, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Cached JNI method ID of the Java static values() method, resolved on the first call to
	/// Values.
	/// </summary>
	static IntPtr id_values;
	[global::Android.Runtime.RegisterAttribute ("values", "()[Lorg/nanohttpd/protocols/http/request/Method;", "")]
	public static unsafe global::Org.Nanohttpd.Protocols.Http.Request.Method[] Values ()
	{
		if (id_values == IntPtr.Zero)
			id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lorg/nanohttpd/protocols/http/request/Method;");
		try {
			// CallStaticObjectMethod returns a local reference to a Java array. GetArray takes
			// ownership of that reference and converts the array into a managed Method[] using the
			// given element type.
			return (global::Org.Nanohttpd.Protocols.Http.Request.Method[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Org.Nanohttpd.Protocols.Http.Request.Method));
		} finally {
		}
	}

	/// <summary>
	/// Cached method ID of the Java static lookup(String), which is a separate method from valueOf.
	/// </summary>
	static IntPtr id_lookup_Ljava_lang_String_;
	[global::Android.Runtime.RegisterAttribute ("lookup", "(Ljava/lang/String;)Lorg/nanohttpd/protocols/http/request/Method;", "")]
	public static unsafe global::Org.Nanohttpd.Protocols.Http.Request.Method Lookup (string p0)
	{
		if (id_lookup_Ljava_lang_String_ == IntPtr.Zero)
			id_lookup_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "lookup", "(Ljava/lang/String;)Lorg/nanohttpd/protocols/http/request/Method;");
		// Creates a Java string local reference from p0; the finally block deletes it whether or
		// not the call throws.
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			// A single stack-allocated JValue carries the one string argument without a heap
			// allocation.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_lookup_Ljava_lang_String_, __args);
			// The result's local reference is handed to the wrapper; a null Java result yields a
			// null managed reference.
			return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Request.Method> (__rm, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Deleting the argument reference here keeps repeated calls from filling the JNI local
			// reference table.
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	/// <summary>
	/// Cached method ID of the enum's static valueOf(String).
	/// </summary>
	static IntPtr id_valueOf_Ljava_lang_String_;
	[global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lorg/nanohttpd/protocols/http/request/Method;", "")]
	public static unsafe new global::Org.Nanohttpd.Protocols.Http.Request.Method ValueOf (string p0)
	{
		if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
			id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lorg/nanohttpd/protocols/http/request/Method;");
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Request.Method> (__rm, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Releases the temporary Java string, as in Lookup.
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	/// <summary>
	/// Wraps an existing Java reference; ownership follows the transfer argument. This is how the
	/// static getters' results become Method objects.
	/// </summary>
	internal Method (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Points the runtime at this enum's Java class, shared through the static class_ref.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	/// <summary>
	/// Reports Method as the managed type bound to that Java class.
	/// </summary>
	protected override Type ThresholdType {
		get { return typeof (Method); }
	}
}
}
