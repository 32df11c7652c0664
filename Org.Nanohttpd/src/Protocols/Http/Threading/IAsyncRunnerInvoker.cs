/*
 * Wraps a Java object that implements the async-runner interface so managed code can call it
 * through JNI, and gives Java static callbacks into managed implementations. Construction
 * validates the handle against the interface class and keeps a global reference to the object's
 * concrete class. CloseAll, Closed and Exec each look up their method ID on that class the first
 * time they are called and cache it per instance. They then pass any client handler argument by
 * its existing handle. The n_ callbacks resolve the managed runner and argument without taking
 * ownership and forward the call.
 */
using System;

using Android.Runtime;

namespace Org.Nanohttpd.Protocols.Http.Threading {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.nanohttpd.protocols.http.threading']/interface[@name='IAsyncRunner']"
	[global::Android.Runtime.Register ("org/nanohttpd/protocols/http/threading/IAsyncRunner", DoNotGenerateAcw=true)]
	internal partial class IAsyncRunnerInvoker : global::Java.Lang.Object, global::Org.Nanohttpd.Protocols.Http.Threading.IAsyncRunner {
		/// <summary>
		/// Used only by Validate and never released; the per-instance class_ref holds the concrete
		/// class instead.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("org/nanohttpd/protocols/http/threading/IAsyncRunner");

		/// <summary>
		/// Global reference owned by this instance and released in Dispose; all method IDs are
		/// looked up on it.
		/// </summary>
		IntPtr class_ref;

		public static global::Org.Nanohttpd.Protocols.Http.Threading.IAsyncRunner GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Threading.IAsyncRunner> (handle, transfer);
		}

		/// <summary>
		/// Called in the base constructor argument, so a handle of the wrong type throws
		/// InvalidCastException before any wrapper owns it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.nanohttpd.protocols.http.threading.IAsyncRunner"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check with the reset after it keeps a repeated Dispose from deleting the
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAsyncRunnerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is turned into a global one so it outlives the current JNI
			// frame, then freed right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IAsyncRunnerInvoker); }
		}

		static Delegate cb_closeAll;
#pragma warning disable 0169
		/// <summary>
		/// Builds the CloseAll callback delegate on first request and reuses it for every instance
		/// afterward.
		/// </summary>
		static Delegate GetCloseAllHandler ()
		{
			if (cb_closeAll == null)
				cb_closeAll = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloseAll);
			return cb_closeAll;
		}

		static void n_CloseAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Nanohttpd.Protocols.Http.Threading.IAsyncRunner __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Threading.IAsyncRunner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CloseAll ();
		}
#pragma warning restore 0169

		IntPtr id_closeAll;
		public unsafe void CloseAll ()
		{
			if (id_closeAll == IntPtr.Zero)
				id_closeAll = JNIEnv.GetMethodID (class_ref, "closeAll", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_closeAll);
		}

		static Delegate cb_closed_Lorg_nanohttpd_protocols_http_ClientHandler_;
#pragma warning disable 0169
		static Delegate GetClosed_Lorg_nanohttpd_protocols_http_ClientHandler_Handler ()
		{
			if (cb_closed_Lorg_nanohttpd_protocols_http_ClientHandler_ == null)
				cb_closed_Lorg_nanohttpd_protocols_http_ClientHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Closed_Lorg_nanohttpd_protocols_http_ClientHandler_);
			return cb_closed_Lorg_nanohttpd_protocols_http_ClientHandler_;
		}

		static void n_Closed_Lorg_nanohttpd_protocols_http_ClientHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Nanohttpd.Protocols.Http.Threading.IAsyncRunner __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Threading.IAsyncRunner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The client handler belongs to the Java caller, so it is wrapped with DoNotTransfer
			// and never deleted here.
			global::Org.Nanohttpd.Protocols.Http.ClientHandler p0 = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.ClientHandler> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Closed (p0);
		}
#pragma warning restore 0169

		IntPtr id_closed_Lorg_nanohttpd_protocols_http_ClientHandler_;
		public unsafe void Closed (global::Org.Nanohttpd.Protocols.Http.ClientHandler p0)
		{
			if (id_closed_Lorg_nanohttpd_protocols_http_ClientHandler_ == IntPtr.Zero)
				id_closed_Lorg_nanohttpd_protocols_http_ClientHandler_ = JNIEnv.GetMethodID (class_ref, "closed", "(Lorg/nanohttpd/protocols/http/ClientHandler;)V");
			// The argument goes in as the client handler's own handle; no local reference is
			// created, so there is no finally block to clean up.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_closed_Lorg_nanohttpd_protocols_http_ClientHandler_, __args);
		}

		static Delegate cb_exec_Lorg_nanohttpd_protocols_http_ClientHandler_;
#pragma warning disable 0169
		static Delegate GetExec_Lorg_nanohttpd_protocols_http_ClientHandler_Handler ()
		{
			if (cb_exec_Lorg_nanohttpd_protocols_http_ClientHandler_ == null)
				cb_exec_Lorg_nanohttpd_protocols_http_ClientHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Exec_Lorg_nanohttpd_protocols_http_ClientHandler_);
			return cb_exec_Lorg_nanohttpd_protocols_http_ClientHandler_;
		}

		static void n_Exec_Lorg_nanohttpd_protocols_http_ClientHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Nanohttpd.Protocols.Http.Threading.IAsyncRunner __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Threading.IAsyncRunner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Nanohttpd.Protocols.Http.ClientHandler p0 = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.ClientHandler> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Exec (p0);
		}
#pragma warning restore 0169

		IntPtr id_exec_Lorg_nanohttpd_protocols_http_ClientHandler_;
		/// <summary>
		/// Same pattern as Closed, but calls exec with the one-argument signature that takes a
		/// client handler.
		/// </summary>
		public unsafe void Exec (global::Org.Nanohttpd.Protocols.Http.ClientHandler p0)
		{
			if (id_exec_Lorg_nanohttpd_protocols_http_ClientHandler_ == IntPtr.Zero)
				id_exec_Lorg_nanohttpd_protocols_http_ClientHandler_ = JNIEnv.GetMethodID (class_ref, "exec", "(Lorg/nanohttpd/protocols/http/ClientHandler;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_exec_Lorg_nanohttpd_protocols_http_ClientHandler_, __args);
		}
	}
}
