/*
 * Wraps the Java class org/nanohttpd/protocols/http/content/Cookie through JNI and exposes its
 * header text as HTTPHeader in both directions. Managed code reads the value by calling the Java
 * getter. Java can call back into a managed override through n_GetHTTPHeader. The class handle and
 * method ID are looked up on first use and cached in static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Nanohttpd.Protocols.Http.Content {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.nanohttpd.protocols.http.content']/class[@name='Cookie']"
	[global::Android.Runtime.Register ("org/nanohttpd/protocols/http/content/Cookie", DoNotGenerateAcw=true)]
	public class Cookie : global::Java.Lang.Object {
		/// <summary>
		/// Class handle cache, passed by ref to FindClass and shared by all Cookie wrappers.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/nanohttpd/protocols/http/content/Cookie", ref java_class_handle);
			}
		}

		/// <summary>
		/// The runtime uses this to wrap a Java Cookie that already exists. transfer says whether
		/// the wrapper owns that reference.
		/// </summary>
		protected Cookie (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Cookie); }
		}

		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_I;
		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		
		static Delegate cb_getHTTPHeader;
		/// <summary>
		/// Builds the delegate for n_GetHTTPHeader on first request and returns the cached one
		/// afterwards. The Register attribute on HTTPHeader names this method.
		/// </summary>
		static Delegate GetGetHTTPHeaderHandler ()
		{
			if (cb_getHTTPHeader == null)
				cb_getHTTPHeader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHTTPHeader);
			return cb_getHTTPHeader;
		}

		static IntPtr n_GetHTTPHeader (IntPtr jnienv, IntPtr native__this)
		{
			// The Java caller keeps ownership of native__this. The value, possibly from a subclass
			// override, goes back to Java as a new string.
			Cookie __this = global::Java.Lang.Object.GetObject<Cookie> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.HTTPHeader);
		}
		
		static IntPtr id_getHTTPHeader;
		public virtual unsafe string HTTPHeader {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.content']/class[@name='Cookie']/method[@name='getHTTPHeader' and count(parameter)=0]"
			[Register ("getHTTPHeader", "()Ljava/lang/String;", "GetGetHTTPHeaderHandler")]
			get {
				// Resolved once and cached for all instances.
				if (id_getHTTPHeader == IntPtr.Zero)
					id_getHTTPHeader = JNIEnv.GetMethodID (class_ref, "getHTTPHeader", "()Ljava/lang/String;");
				try {

					// The exact type calls virtually. A managed subclass calls the Java getter
					// nonvirtually, so it does not re-enter its own override through
					// n_GetHTTPHeader.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHTTPHeader), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHTTPHeader", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getHTTPTime_I;
	}
}
