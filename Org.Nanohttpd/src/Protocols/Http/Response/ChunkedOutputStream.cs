/*
 * Wraps a Java FilterOutputStream subclass so managed code can call its finish method. Only the
 * handle constructor is declared, so an instance comes from wrapping an existing Java object.
 * Finish works in both directions: managed calls go through JNI with a method ID cached on first
 * use, and Java calls enter through n_Finish, which finds the wrapper and runs the virtual managed
 * Finish.
 */
using System;
using Android.Runtime;

namespace Org.Nanohttpd.Protocols.Http.Response {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.nanohttpd.protocols.http.response']/class[@name='ChunkedOutputStream']"
	[global::Android.Runtime.Register ("org/nanohttpd/protocols/http/response/ChunkedOutputStream", DoNotGenerateAcw=true)]
	public class ChunkedOutputStream : global::Java.IO.FilterOutputStream {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/nanohttpd/protocols/http/response/ChunkedOutputStream", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ChunkedOutputStream); }
		}


		static IntPtr id_ctor_Ljava_io_OutputStream_;


		/// <summary>
		/// Takes over or shares javaReference as transfer says; the base wrapper stores it.
		/// </summary>
		protected ChunkedOutputStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		static Delegate cb_finish;
#pragma warning disable 1591

		/// <summary>
		/// Cached so that one delegate serves every Java call to finish.
		/// </summary>
		static Delegate GetFinishHandler ()
		{
			if (cb_finish == null)
				cb_finish = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Finish);
			return cb_finish;
		}

		static void n_Finish (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Nanohttpd.Protocols.Http.Response.ChunkedOutputStream __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Response.ChunkedOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Finish ();
		}

#pragma warning restore 1591

		static IntPtr id_finish;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.response']/class[@name='ChunkedOutputStream']/method[@name='finish' and count(parameter)=0]"
		[global::Android.Runtime.Register ("finish", "()V", "GetFinishHandler")]
		public unsafe virtual void Finish ()
		{
			if (id_finish == IntPtr.Zero)
				id_finish = JNIEnv.GetMethodID (class_ref, "finish", "()V");
			try {
				// The exact type uses virtual dispatch. A managed subclass calls this class's Java
				// finish non-virtually, so an override that calls base does not re-enter itself
				// through n_Finish.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_finish);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "finish", "()V"));
			} finally {
			}
		}

	}
}
