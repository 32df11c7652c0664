/*
 * Exposes the Java class org/nanohttpd/protocols/http/content/ContentType to managed code through
 * JNI, with string getters, a multipart flag and TryUTF8, which returns another wrapper. Each
 * managed member looks up its Java method ID on first use, caches it in a static field, and then
 * calls into Java. Strings and objects that Java returns are converted, and their local references
 * are handed off. In the other direction, each n_ method is a callback that Java can invoke. It
 * finds the managed wrapper for the Java object and calls the matching managed member, with the
 * delegate created lazily by the Get*Handler method named in the Register attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Nanohttpd.Protocols.Http.Content {

	[global::Android.Runtime.Register ("org/nanohttpd/protocols/http/content/ContentType", DoNotGenerateAcw=true)]
	public class ContentType : global::Java.Lang.Object {
		/// <summary>
		/// Filled in by FindClass the first time class_ref is read, then shared by every instance
		/// and every method ID lookup below.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				// The field is passed by ref so FindClass can store the class handle it finds and
				// hand it back on later reads.
				return JNIEnv.FindClass ("org/nanohttpd/protocols/http/content/ContentType", ref java_class_handle);
			}
		}

		/// <summary>
		/// Wraps a Java object that already exists, as happens when GetObject in the callbacks
		/// below meets a new Java instance. transfer tells the base class whether this wrapper
		/// takes over the reference or leaves it with the caller.
		/// </summary>
		protected ContentType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		/// <summary>
		/// Together with ThresholdType, this marks the dispatch boundary. Each getter compares the
		/// runtime type with ThresholdType to choose between a normal virtual Java call and a
		/// nonvirtual call pinned to this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ContentType); }
		}

		static IntPtr id_ctor_Ljava_lang_String_;
		
		static Delegate cb_getBoundary;
		/// <summary>
		/// Creates the callback delegate only once and caches it in cb_getBoundary. The Register
		/// attribute on Boundary names this method, which is how Java's getBoundary gets routed to
		/// n_GetBoundary.
		/// </summary>
		static Delegate GetGetBoundaryHandler ()
		{
			if (cb_getBoundary == null)
				cb_getBoundary = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoundary);
			return cb_getBoundary;
		}

		static IntPtr n_GetBoundary (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the Java caller and must not
			// be released here. GetObject returns the managed peer of that Java object, so an
			// override in a managed subclass is what runs.
			ContentType __this = global::Java.Lang.Object.GetObject<ContentType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new Java string, and its handle is the callback's
			// return value.
			return JNIEnv.NewString (__this.Boundary);
		}
		
		static Delegate cb_getContentTypeHeader;
		static Delegate GetGetContentTypeHeaderHandler ()
		{
			if (cb_getContentTypeHeader == null)
				cb_getContentTypeHeader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContentTypeHeader);
			return cb_getContentTypeHeader;
		}

		static IntPtr n_GetContentTypeHeader (IntPtr jnienv, IntPtr native__this)
		{
			ContentType __this = global::Java.Lang.Object.GetObject<ContentType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ContentTypeHeader);
		}
		
		static Delegate cb_getEncoding;
		static Delegate GetGetEncodingHandler ()
		{
			if (cb_getEncoding == null)
				cb_getEncoding = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEncoding);
			return cb_getEncoding;
		}

		static IntPtr n_GetEncoding (IntPtr jnienv, IntPtr native__this)
		{
			ContentType __this = global::Java.Lang.Object.GetObject<ContentType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Encoding);
		}
		
		static Delegate cb_isMultipart;
		static Delegate GetIsMultipartHandler ()
		{
			if (cb_isMultipart == null)
				cb_isMultipart = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMultipart);
			return cb_isMultipart;
		}

		/// <summary>
		/// Unlike the string callbacks, the bool goes straight back to Java, with no string
		/// conversion or reference to manage.
		/// </summary>
		static bool n_IsMultipart (IntPtr jnienv, IntPtr native__this)
		{
			ContentType __this = global::Java.Lang.Object.GetObject<ContentType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsMultipart;
		}
		
		static Delegate cb_getContentType;
		static Delegate GetGetContentTypeHandler ()
		{
			if (cb_getContentType == null)
				cb_getContentType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContentType);
			return cb_getContentType;
		}

		static IntPtr n_GetContentType (IntPtr jnienv, IntPtr native__this)
		{
			ContentType __this = global::Java.Lang.Object.GetObject<ContentType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetContentType ());
		}
		
		static Delegate cb_tryUTF8;
		static Delegate GetTryUTF8Handler ()
		{
			if (cb_tryUTF8 == null)
				cb_tryUTF8 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_TryUTF8);
			return cb_tryUTF8;
		}

		static IntPtr n_TryUTF8 (IntPtr jnienv, IntPtr native__this)
		{
			ContentType __this = global::Java.Lang.Object.GetObject<ContentType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// TryUTF8 yields a managed wrapper, so ToLocalJniHandle turns it back into a JNI local
			// reference that Java can receive.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TryUTF8 ());
		}
		
		static IntPtr id_getBoundary;
		public virtual unsafe string Boundary {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.content']/class[@name='ContentType']/method[@name='getBoundary' and count(parameter)=0]"
			[Register ("getBoundary", "()Ljava/lang/String;", "GetGetBoundaryHandler")]
			get {
				// The method ID is resolved once against class_ref and stored statically. JNI
				// method IDs stay valid while the class is loaded, so every instance reuses it.
				if (id_getBoundary == IntPtr.Zero)
					id_getBoundary = JNIEnv.GetMethodID (class_ref, "getBoundary", "()Ljava/lang/String;");
				try {

					// For the exact type, a virtual call lets Java dispatch pick the right
					// override. For a managed subclass, the Java getBoundary of ThresholdClass is
					// called nonvirtually, so the Java body runs instead of dispatching back into
					// the managed override through n_GetBoundary, which would call this getter
					// again. Example: a subclass override calls base.Boundary, arrives here, and
					// takes the else branch. TransferLocalRef lets GetString release the returned
					// local reference after it copies the text.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBoundary), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoundary", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getContentTypeHeader;
		public virtual unsafe string ContentTypeHeader {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.content']/class[@name='ContentType']/method[@name='getContentTypeHeader' and count(parameter)=0]"
			[Register ("getContentTypeHeader", "()Ljava/lang/String;", "GetGetContentTypeHeaderHandler")]
			get {
				if (id_getContentTypeHeader == IntPtr.Zero)
					id_getContentTypeHeader = JNIEnv.GetMethodID (class_ref, "getContentTypeHeader", "()Ljava/lang/String;");
				try {

					// This follows the same dispatch split as Boundary. In the subclass branch,
					// the method ID is looked up again on every call instead of being taken from
					// the cache.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getContentTypeHeader), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentTypeHeader", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getEncoding;
		public virtual unsafe string Encoding {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.content']/class[@name='ContentType']/method[@name='getEncoding' and count(parameter)=0]"
			[Register ("getEncoding", "()Ljava/lang/String;", "GetGetEncodingHandler")]
			get {
				if (id_getEncoding == IntPtr.Zero)
					id_getEncoding = JNIEnv.GetMethodID (class_ref, "getEncoding", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getEncoding), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEncoding", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_isMultipart;
		public virtual unsafe bool IsMultipart {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.content']/class[@name='ContentType']/method[@name='isMultipart' and count(parameter)=0]"
			[Register ("isMultipart", "()Z", "GetIsMultipartHandler")]
			get {
				if (id_isMultipart == IntPtr.Zero)
					id_isMultipart = JNIEnv.GetMethodID (class_ref, "isMultipart", "()Z");
				try {

					// CallBooleanMethod returns the value directly, so no local reference is
					// created or released here.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isMultipart);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isMultipart", "()Z"));
				} finally {
				}
			}
		}

		static IntPtr id_getContentType;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.content']/class[@name='ContentType']/method[@name='getContentType' and count(parameter)=0]"
		[Register ("getContentType", "()Ljava/lang/String;", "GetGetContentTypeHandler")]
		public virtual unsafe string GetContentType ()
		{
			if (id_getContentType == IntPtr.Zero)
				id_getContentType = JNIEnv.GetMethodID (class_ref, "getContentType", "()Ljava/lang/String;");
			try {

				// The returned local reference is consumed by GetString, so callers get a plain
				// managed string and hold no JNI reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getContentType), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_tryUTF8;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.content']/class[@name='ContentType']/method[@name='tryUTF8' and count(parameter)=0]"
		[Register ("tryUTF8", "()Lorg/nanohttpd/protocols/http/content/ContentType;", "GetTryUTF8Handler")]
		public virtual unsafe global::Org.Nanohttpd.Protocols.Http.Content.ContentType TryUTF8 ()
		{
			if (id_tryUTF8 == IntPtr.Zero)
				id_tryUTF8 = JNIEnv.GetMethodID (class_ref, "tryUTF8", "()Lorg/nanohttpd/protocols/http/content/ContentType;");
			try {

				// GetObject with TransferLocalRef takes over the returned local reference. It
				// yields the managed wrapper for that Java object, either one already tied to it
				// or a new ContentType built through the protected constructor.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Content.ContentType> (JNIEnv.CallObjectMethod  (Handle, id_tryUTF8), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Content.ContentType> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "tryUTF8", "()Lorg/nanohttpd/protocols/http/content/ContentType;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
