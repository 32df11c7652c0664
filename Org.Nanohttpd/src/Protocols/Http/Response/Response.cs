/*
 * Gives managed code access to the Java response class and calls two of its static factory methods
 * through JNI. The class reference is found the first time it is needed and cached in
 * java_class_handle. Each factory caches its static method ID on its first call, converts its
 * string arguments to Java strings and calls the method. It then wraps the returned local
 * reference as a managed Response that takes ownership of it. The Java strings are deleted in a
 * finally block, so they are released whether or not the call throws.
 */
using System;
using Android.Runtime;

namespace Org.Nanohttpd.Protocols.Http.Response {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.nanohttpd.protocols.http.response']/class[@name='Response']"
	[global::Android.Runtime.Register ("org/nanohttpd/protocols/http/response/Response", DoNotGenerateAcw=true)]
	public class Response : global::Java.Lang.Object {

		/// <summary>
		/// Zero until the first access of class_ref; FindClass fills it through the ref argument
		/// and later accesses reuse it.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/nanohttpd/protocols/http/response/Response", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (global::Org.Nanohttpd.Protocols.Http.Response.Response); }
		}

		/// <summary>
		/// Used to wrap an existing Java response; being protected, outside code gets instances
		/// from the factory methods, which wrap the returned handle.
		/// </summary>
		protected Response (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static, because a static method ID depends only on the class, so all callers share it.
		/// </summary>
		static IntPtr id_newFixedLengthResponse_Lorg_nanohttpd_protocols_http_response_IStatus_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.response']/class[@name='Response']/method[@name='newFixedLengthResponse' and count(parameter)=3 and parameter[1][@type='org.nanohttpd.protocols.http.response.IStatus'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("newFixedLengthResponse", "(Lorg/nanohttpd/protocols/http/response/IStatus;Ljava/lang/String;Ljava/lang/String;)Lorg/nanohttpd/protocols/http/response/Response;", "")]
		public static unsafe global::Org.Nanohttpd.Protocols.Http.Response.Response NewFixedLengthResponse (global::Org.Nanohttpd.Protocols.Http.Response.IStatus p0, string p1, string p2)
		{
			if (id_newFixedLengthResponse_Lorg_nanohttpd_protocols_http_response_IStatus_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_newFixedLengthResponse_Lorg_nanohttpd_protocols_http_response_IStatus_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "newFixedLengthResponse", "(Lorg/nanohttpd/protocols/http/response/IStatus;Ljava/lang/String;Ljava/lang/String;)Lorg/nanohttpd/protocols/http/response/Response;");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				// p0 is passed through its existing Java handle, so no local reference is created
				// for it and none is deleted in the finally block.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_newFixedLengthResponse_Lorg_nanohttpd_protocols_http_response_IStatus_Ljava_lang_String_Ljava_lang_String_, __args);
				// TransferLocalRef makes the returned Response own the local reference, so only
				// the two argument strings are deleted below.
				return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Response.Response> (__rm, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both string references are deleted even when the call throws.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		static IntPtr id_newFixedLengthResponse_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.response']/class[@name='Response']/method[@name='newFixedLengthResponse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("newFixedLengthResponse", "(Ljava/lang/String;)Lorg/nanohttpd/protocols/http/response/Response;", "")]
		public static unsafe global::Org.Nanohttpd.Protocols.Http.Response.Response NewFixedLengthResponse (string p0)
		{
			// The one-argument overload has its own cached ID because its JNI signature differs
			// from the three-argument form.
			if (id_newFixedLengthResponse_Ljava_lang_String_ == IntPtr.Zero)
				id_newFixedLengthResponse_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "newFixedLengthResponse", "(Ljava/lang/String;)Lorg/nanohttpd/protocols/http/response/Response;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_newFixedLengthResponse_Ljava_lang_String_, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Response.Response> (__rm, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the only local reference this overload creates.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
