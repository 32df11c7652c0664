/*
 * Wraps a Java object that implements ITempFile so managed code can call its getName, delete and
 * open methods. It also supplies static callbacks that let Java invoke a managed ITempFile
 * implementation. The constructor checks the handle against the interface and keeps a global
 * reference to the object's concrete class. Each method ID is looked up on that class on first use
 * and cached in an instance field, and Dispose releases the class reference before the base
 * wrapper is torn down.
 */
using System;
using System.Text;

using Android.Runtime;

namespace Org.Nanohttpd.Protocols.Http.Tempfiles {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.nanohttpd.protocols.http.tempfiles']/interface[@name='ITempFile']"
	[global::Android.Runtime.Register ("org/nanohttpd/protocols/http/tempfiles/ITempFile", DoNotGenerateAcw=true)]
	internal class ITempFileInvoker : global::Java.Lang.Object, Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFile {
		/// <summary>
		/// Global reference to the interface class, looked up once for the type and used only by
		/// Validate for the instance check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("org/nanohttpd/protocols/http/tempfiles/ITempFile");

		/// <summary>
		/// Global reference to the wrapped object's runtime class, not the interface; method IDs
		/// are resolved from it, so they are cached per instance rather than statically.
		/// </summary>
		IntPtr class_ref;

		public static Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFile GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFile> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle, so an object of the wrong type is
		/// rejected with an InvalidCastException that names its actual Java class before any
		/// wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.nanohttpd.protocols.http.tempfiles.ITempFile"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after deleting means a second Dispose call skips the delete
			// instead of releasing the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITempFileInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame; it is promoted to a global one and the local is freed at once so it does not
			// accumulate in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITempFileInvoker); }
		}

		static Delegate cb_getName;
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFile __this = global::Java.Lang.Object.GetObject<Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString hands Java a new local reference to a Java copy of the managed name.
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		IntPtr id_getName;
		public unsafe string Name {
			get  {
				if (id_getName == IntPtr.Zero)
					id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString delete the returned local string reference once
				// it has been read.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_delete;
#pragma warning disable 0169
		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Delete);
			return cb_delete;
		}

		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFile __this = global::Java.Lang.Object.GetObject<Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Delete ();
		}
#pragma warning restore 0169

		IntPtr id_delete;
		public unsafe void Delete ()
		{
			if (id_delete == IntPtr.Zero)
				id_delete = JNIEnv.GetMethodID (class_ref, "delete", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_delete);
		}

		static Delegate cb_open;
#pragma warning disable 0169
		static Delegate GetOpenHandler ()
		{
			if (cb_open == null)
				cb_open = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Open);
			return cb_open;
		}

		static IntPtr n_Open (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFile __this = global::Java.Lang.Object.GetObject<Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed Stream returned by the implementation into a Java OutputStream
			// handle for the Java caller.
			return OutputStreamAdapter.ToLocalJniHandle (__this.Open ());
		}
#pragma warning restore 0169

		IntPtr id_open;
		public unsafe global::System.IO.Stream Open ()
		{
			if (id_open == IntPtr.Zero)
				id_open = JNIEnv.GetMethodID (class_ref, "open", "()Ljava/io/OutputStream;");
			// The Java OutputStream is wrapped as a System.IO.Stream, and the wrapper takes over
			// the local reference.
			return global::Android.Runtime.OutputStreamInvoker.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_open), JniHandleOwnership.TransferLocalRef);
		}

	}
}
