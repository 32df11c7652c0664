/*
 * Wraps a Java object that implements the session interface so managed code can call it through
 * JNI, and lets Java call managed implementations of the same interface through static callbacks.
 * The constructor checks the handle against the interface class, then keeps a global reference to
 * the object's own runtime class. Each property getter or method looks up its Java method ID on
 * that class the first time it is used and caches it in an instance field. It then invokes the
 * method and turns the returned local reference into a managed object, string, dictionary or
 * stream that takes ownership of it. Each n_ callback goes the other way: it resolves the managed
 * session from the incoming handle without taking ownership, reads the member, and hands Java a
 * new local reference. The Get...Handler methods build each callback delegate on first request and
 * keep it in a static field shared by all instances.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;

namespace Org.Nanohttpd.Protocols.Http {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.nanohttpd.protocols.http']/interface[@name='IHTTPSession']"
	[global::Android.Runtime.Register ("org/nanohttpd/protocols/http/IHTTPSession", DoNotGenerateAcw=true)]
	internal partial class IHTTPSessionInvoker : global::Java.Lang.Object, global::Org.Nanohttpd.Protocols.Http.IHTTPSession {
		/// <summary>
		/// Found once, when the type is first initialized, and used only by Validate to test
		/// incoming handles against the interface itself; it is never released and is separate from
		/// the per-instance class_ref.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("org/nanohttpd/protocols/http/IHTTPSession");

		/// <summary>
		/// Global reference to the concrete runtime class of the wrapped object, owned by this
		/// instance and released in Dispose; every method ID below is looked up on it, so the IDs
		/// resolve against the implementing class rather than the interface.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer already registered for the handle, or creates one, with
		/// ownership of the handle following the transfer argument.
		/// </summary>
		public static global::Org.Nanohttpd.Protocols.Http.IHTTPSession GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.IHTTPSession> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong type throws
		/// InvalidCastException, with the actual Java class name, before the base class takes
		/// ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.nanohttpd.protocols.http.IHTTPSession"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting only when non-zero and then zeroing the field means a second Dispose call
			// does not delete the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs before the base constructor, and the body runs after it, so Handle is
		/// already set when GetObjectClass is called.
		/// </summary>
		public IHTTPSessionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// GetObjectClass gives a local reference that is valid only in the current JNI frame;
			// the global copy lets later calls, possibly on other threads, reuse it, and the local
			// one is freed at once so it does not stay in the frame.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			// Hands the base class the concrete class reference held by this instance instead of a
			// static one.
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IHTTPSessionInvoker); }
		}

		/// <summary>
		/// Static, so one delegate serves every instance; it stays null until Java first asks for
		/// the handler.
		/// </summary>
		static Delegate cb_getCookies;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_GetCookies in a delegate the first time it is asked for and returns that same
		/// delegate afterward.
		/// </summary>
		static Delegate GetGetCookiesHandler ()
		{
			if (cb_getCookies == null)
				cb_getCookies = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCookies);
			return cb_getCookies;
		}

		static IntPtr n_GetCookies (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the handle belongs to the Java caller; the managed peer must
			// not delete it.
			global::Org.Nanohttpd.Protocols.Http.IHTTPSession __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.IHTTPSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java receives the cookie handler as a fresh local reference that it owns as the
			// method's return value.
			return JNIEnv.ToLocalJniHandle (__this.Cookies);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first read of Cookies, then holds the method ID for the rest of this
		/// instance's life.
		/// </summary>
		IntPtr id_getCookies;
		public unsafe global::Org.Nanohttpd.Protocols.Http.Content.CookieHandler Cookies {
			get {
				if (id_getCookies == IntPtr.Zero)
					id_getCookies = JNIEnv.GetMethodID (class_ref, "getCookies", "()Lorg/nanohttpd/protocols/http/content/CookieHandler;");
				// TransferLocalRef gives the returned wrapper ownership of the local reference
				// from CallObjectMethod, so no separate DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Content.CookieHandler> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCookies), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getHeaders;
#pragma warning disable 0169
		static Delegate GetGetHeadersHandler ()
		{
			if (cb_getHeaders == null)
				cb_getHeaders = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHeaders);
			return cb_getHeaders;
		}

		static IntPtr n_GetHeaders (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Nanohttpd.Protocols.Http.IHTTPSession __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.IHTTPSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed string-to-string dictionary into a Java map reference for the
			// caller.
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.Headers);
		}
#pragma warning restore 0169

		IntPtr id_getHeaders;
		public unsafe IDictionary<string, string> Headers {
			get {
				if (id_getHeaders == IntPtr.Zero)
					id_getHeaders = JNIEnv.GetMethodID (class_ref, "getHeaders", "()Ljava/util/Map;");
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getHeaders), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getInputStream;
#pragma warning disable 0169
		static Delegate GetGetInputStreamHandler ()
		{
			if (cb_getInputStream == null)
				cb_getInputStream = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInputStream);
			return cb_getInputStream;
		}

		static IntPtr n_GetInputStream (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Nanohttpd.Protocols.Http.IHTTPSession __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.IHTTPSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// InputStreamAdapter presents the managed Stream to Java as a java.io.InputStream.
			return global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (__this.InputStream);
		}
#pragma warning restore 0169

		IntPtr id_getInputStream;
		public unsafe global::System.IO.Stream InputStream {
			get {
				if (id_getInputStream == IntPtr.Zero)
					id_getInputStream = JNIEnv.GetMethodID (class_ref, "getInputStream", "()Ljava/io/InputStream;");
				// InputStreamInvoker goes the other way, reading the Java InputStream through a
				// managed Stream that owns the returned reference.
				return global::Android.Runtime.InputStreamInvoker.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getInputStream), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getMethod;
#pragma warning disable 0169
		static Delegate GetGetMethodHandler ()
		{
			if (cb_getMethod == null)
				cb_getMethod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMethod);
			return cb_getMethod;
		}

		static IntPtr n_GetMethod (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Nanohttpd.Protocols.Http.IHTTPSession __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.IHTTPSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Method value is itself a Java-backed object, so its handle is returned as a new
			// local reference.
			return JNIEnv.ToLocalJniHandle (__this.Method);
		}
#pragma warning restore 0169

		IntPtr id_getMethod;
		public unsafe global::Org.Nanohttpd.Protocols.Http.Request.Method Method {
			get {
				if (id_getMethod == IntPtr.Zero)
					id_getMethod = JNIEnv.GetMethodID (class_ref, "getMethod", "()Lorg/nanohttpd/protocols/http/request/Method;");
				return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Request.Method> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getMethod), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getParameters;
#pragma warning disable 0169
		static Delegate GetGetParametersHandler ()
		{
			if (cb_getParameters == null)
				cb_getParameters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParameters);
			return cb_getParameters;
		}

		static IntPtr n_GetParameters (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Nanohttpd.Protocols.Http.IHTTPSession __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.IHTTPSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Parameters is typed as a list of strings per key, whereas Parms and PostData map
			// each key to a single string.
			return global::Android.Runtime.JavaDictionary<string, IList<string>>.ToLocalJniHandle (__this.Parameters);
		}
#pragma warning restore 0169

		IntPtr id_getParameters;
		public unsafe IDictionary<string, IList<string>> Parameters {
			get {
				if (id_getParameters == IntPtr.Zero)
					id_getParameters = JNIEnv.GetMethodID (class_ref, "getParameters", "()Ljava/util/Map;");
				return global::Android.Runtime.JavaDictionary<string, IList<string>>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getParameters), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getParms;
#pragma warning disable 0169
		static Delegate GetGetParmsHandler ()
		{
			if (cb_getParms == null)
				cb_getParms = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParms);
			return cb_getParms;
		}

		static IntPtr n_GetParms (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Nanohttpd.Protocols.Http.IHTTPSession __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.IHTTPSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.Parms);
		}
#pragma warning restore 0169

		IntPtr id_getParms;
		public unsafe IDictionary<string, string> Parms {
			get {
				if (id_getParms == IntPtr.Zero)
					id_getParms = JNIEnv.GetMethodID (class_ref, "getParms", "()Ljava/util/Map;");
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getParms), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPostData;
#pragma warning disable 0169
		static Delegate GetGetPostDataHandler ()
		{
			if (cb_getPostData == null)
				cb_getPostData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPostData);
			return cb_getPostData;
		}

		static IntPtr n_GetPostData (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Nanohttpd.Protocols.Http.IHTTPSession __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.IHTTPSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.PostData);
		}
#pragma warning restore 0169

		IntPtr id_getPostData;
		public unsafe IDictionary<string, string> PostData {
			get {
				if (id_getPostData == IntPtr.Zero)
					id_getPostData = JNIEnv.GetMethodID (class_ref, "getPostData", "()Ljava/util/Map;");
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getPostData), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getQueryParameterString;
#pragma warning disable 0169
		static Delegate GetGetQueryParameterStringHandler ()
		{
			if (cb_getQueryParameterString == null)
				cb_getQueryParameterString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetQueryParameterString);
			return cb_getQueryParameterString;
		}

		static IntPtr n_GetQueryParameterString (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Nanohttpd.Protocols.Http.IHTTPSession __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.IHTTPSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a Java string from the managed value and returns it as a local
			// reference that Java owns.
			return JNIEnv.NewString (__this.QueryParameterString);
		}
#pragma warning restore 0169

		IntPtr id_getQueryParameterString;
		public unsafe string QueryParameterString {
			get {
				if (id_getQueryParameterString == IntPtr.Zero)
					id_getQueryParameterString = JNIEnv.GetMethodID (class_ref, "getQueryParameterString", "()Ljava/lang/String;");
				// GetString copies the Java string into a managed string and, with
				// TransferLocalRef, deletes the local reference afterward.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getQueryParameterString), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getRemoteHostName;
#pragma warning disable 0169
		static Delegate GetGetRemoteHostNameHandler ()
		{
			if (cb_getRemoteHostName == null)
				cb_getRemoteHostName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRemoteHostName);
			return cb_getRemoteHostName;
		}

		static IntPtr n_GetRemoteHostName (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Nanohttpd.Protocols.Http.IHTTPSession __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.IHTTPSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.RemoteHostName);
		}
#pragma warning restore 0169

		IntPtr id_getRemoteHostName;
		public unsafe string RemoteHostName {
			get {
				if (id_getRemoteHostName == IntPtr.Zero)
					id_getRemoteHostName = JNIEnv.GetMethodID (class_ref, "getRemoteHostName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getRemoteHostName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getRemoteIpAddress;
#pragma warning disable 0169
		static Delegate GetGetRemoteIpAddressHandler ()
		{
			if (cb_getRemoteIpAddress == null)
				cb_getRemoteIpAddress = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRemoteIpAddress);
			return cb_getRemoteIpAddress;
		}

		static IntPtr n_GetRemoteIpAddress (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Nanohttpd.Protocols.Http.IHTTPSession __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.IHTTPSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.RemoteIpAddress);
		}
#pragma warning restore 0169

		IntPtr id_getRemoteIpAddress;
		public unsafe string RemoteIpAddress {
			get {
				if (id_getRemoteIpAddress == IntPtr.Zero)
					id_getRemoteIpAddress = JNIEnv.GetMethodID (class_ref, "getRemoteIpAddress", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getRemoteIpAddress), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getUri;
#pragma warning disable 0169
		static Delegate GetGetUriHandler ()
		{
			if (cb_getUri == null)
				cb_getUri = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUri);
			return cb_getUri;
		}

		static IntPtr n_GetUri (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Nanohttpd.Protocols.Http.IHTTPSession __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.IHTTPSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Uri);
		}
#pragma warning restore 0169

		IntPtr id_getUri;
		public unsafe string Uri {
			get {
				if (id_getUri == IntPtr.Zero)
					id_getUri = JNIEnv.GetMethodID (class_ref, "getUri", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getUri), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_execute;
#pragma warning disable 0169
		static Delegate GetExecuteHandler ()
		{
			if (cb_execute == null)
				cb_execute = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Execute);
			return cb_execute;
		}

		/// <summary>
		/// Returns nothing, so Java gets no value back; an exception from the managed Execute is
		/// left to the delegate wrapper built in GetExecuteHandler.
		/// </summary>
		static void n_Execute (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Nanohttpd.Protocols.Http.IHTTPSession __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.IHTTPSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Execute ();
		}
#pragma warning restore 0169

		IntPtr id_execute;
		public unsafe void Execute ()
		{
			if (id_execute == IntPtr.Zero)
				id_execute = JNIEnv.GetMethodID (class_ref, "execute", "()V");
			// The signature ()V means no arguments and no return value, so no argument array is
			// built.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_execute);
		}

		static Delegate cb_parseBody;
#pragma warning disable 0169
		static Delegate GetParseBodyHandler ()
		{
			if (cb_parseBody == null)
				cb_parseBody = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ParseBody);
			return cb_parseBody;
		}

		static void n_ParseBody (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Nanohttpd.Protocols.Http.IHTTPSession __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.IHTTPSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ParseBody ();
		}
#pragma warning restore 0169

		IntPtr id_parseBody;
		public unsafe void ParseBody ()
		{
			if (id_parseBody == IntPtr.Zero)
				id_parseBody = JNIEnv.GetMethodID (class_ref, "parseBody", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_parseBody);
		}

		/// <summary>
		/// Separate from cb_parseBody because JNI tells overloads apart by signature; this one
		/// takes a map argument.
		/// </summary>
		static Delegate cb_parseBody_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetParseBody_Ljava_util_Map_Handler ()
		{
			if (cb_parseBody_Ljava_util_Map_ == null)
				cb_parseBody_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ParseBody_Ljava_util_Map_);
			return cb_parseBody_Ljava_util_Map_;
		}

		static void n_ParseBody_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Nanohttpd.Protocols.Http.IHTTPSession __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.IHTTPSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the caller's map without taking ownership, since the reference belongs to the
			// Java caller.
			IDictionary<string, string> p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ParseBody (p0);
		}
#pragma warning restore 0169

		IntPtr id_parseBody_Ljava_util_Map_;
		public unsafe void ParseBody (IDictionary<string, string> p0)
		{
			if (id_parseBody_Ljava_util_Map_ == IntPtr.Zero)
				id_parseBody_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "parseBody", "(Ljava/util/Map;)V");
			// Gives a local reference owned by this method, which the finally block must delete.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
			try {
				// One JValue on the stack holds the single map argument for the call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_parseBody_Ljava_util_Map_, __args);
			} finally {
				// Runs whether or not the Java call throws, so the local reference made from p0 is
				// always freed.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
