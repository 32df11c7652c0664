/*
 * Wraps a Java object that implements ITempFileManager so managed code can call its clear and
 * createTempFile methods. It also provides static callbacks through which Java reaches a managed
 * implementation. The constructor validates the handle and holds a global reference to the
 * object's concrete class, which Dispose frees; method IDs are resolved against that class lazily
 * for each instance. CreateTempFile is the only path that marshals an argument: it builds a Java
 * string, passes it in a one-element JValue array, and wraps the returned ITempFile.
 */
using System;
using System.Text;

using Android.Runtime;

namespace Org.Nanohttpd.Protocols.Http.Tempfiles {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.nanohttpd.protocols.http.tempfiles']/interface[@name='ITempFileManager']"
	[global::Android.Runtime.Register ("org/nanohttpd/protocols/http/tempfiles/ITempFileManager", DoNotGenerateAcw=true)]
	internal partial class ITempFileManagerInvoker : global::Java.Lang.Object, Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFileManager {
		static IntPtr java_class_ref = JNIEnv.FindClass ("org/nanohttpd/protocols/http/tempfiles/ITempFileManager");

		IntPtr class_ref;

		public static Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFileManager GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFileManager> (handle, transfer);
		}

		/// <summary>
		/// Rejects a handle that is not an ITempFileManager before the base constructor stores it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.nanohttpd.protocols.http.tempfiles.ITempFileManager"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITempFileManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITempFileManagerInvoker); }
		}

		static Delegate cb_clear;
#pragma warning disable 0169
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
			return cb_clear;
		}

		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the Java reference belongs to the calling frame, so
			// the managed peer must not delete it.
			global::Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFileManager __this = global::Java.Lang.Object.GetObject<Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFileManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}
#pragma warning restore 0169

		IntPtr id_clear;
		public unsafe void Clear ()
		{
			if (id_clear == IntPtr.Zero)
				id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_clear);
		}

		static Delegate cb_createTempFile_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCreateTempFile_Ljava_lang_String_Handler ()
		{
			if (cb_createTempFile_Ljava_lang_String_ == null)
				cb_createTempFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateTempFile_Ljava_lang_String_);
			return cb_createTempFile_Ljava_lang_String_;
		}

		static IntPtr n_CreateTempFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFileManager __this = global::Java.Lang.Object.GetObject<Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFileManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string argument is read into a managed string without taking ownership of
			// the caller's reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFile __ret = __this.CreateTempFile (p0);
			// The returned ITempFile becomes a new local reference, which Java receives as the
			// method's result.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_createTempFile_Ljava_lang_String_;
		public unsafe global::Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFile CreateTempFile (string p0)
		{
			if (id_createTempFile_Ljava_lang_String_ == IntPtr.Zero)
				id_createTempFile_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "createTempFile", "(Ljava/lang/String;)Lorg/nanohttpd/protocols/http/tempfiles/ITempFile;");
			// The Java copy of p0 is a local reference created here; the finally block deletes it
			// even when the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One JValue slot matches the single String parameter in the method signature, and
				// stack allocation avoids a heap array for the call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The returned local reference is passed to GetObject, which wraps it as a managed
				// ITempFile and takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFile> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_createTempFile_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
