/*
 * Wraps a Java runner object that implements IAsyncRunner, so managed code can create it from an
 * executor service and call its closeAll, closed and exec methods. Calls from managed code go out
 * through JNI, using a class reference and method IDs that are looked up lazily and cached in
 * static fields. Calls from Java come back through the static n_ methods, which the handler names
 * in the Register attributes expose. Each n_ method finds the managed wrapper for the Java object
 * and calls the virtual managed method, so a managed override runs.
 */
using System;
using Android.Runtime;

namespace Org.Nanohttpd.Protocols.Http {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.nanohttpd.protocols.http']/class[@name='NanoHTTPDRunner']"
	[global::Android.Runtime.Register ("org/nanohttpd/protocols/http/NanoHTTPDRunner", DoNotGenerateAcw=true)]
	public partial class NanoHTTPDRunner : global::Java.Lang.Object, global::Org.Nanohttpd.Protocols.Http.Threading.IAsyncRunner {

		/// <summary>
		/// Holds the JNI class reference; class_ref passes it to FindClass by reference, so the
		/// lookup result is kept for later calls.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/nanohttpd/protocols/http/NanoHTTPDRunner", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark this wrapper's own Java class; each method
		/// compares GetType() with ThresholdType to choose virtual or non-virtual Java dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NanoHTTPDRunner); }
		}


		/// <summary>
		/// Constructor method ID, looked up on the first construction of the exact type and then
		/// reused; zero means it has not been resolved yet.
		/// </summary>
		static IntPtr id_ctor_Ljava_util_concurrent_ExecutorService_;
		[global::Android.Runtime.Register (".ctor", "(Ljava/util/concurrent/ExecutorService;)V", "")]
		public unsafe NanoHTTPDRunner (global::Java.Util.Concurrent.IExecutorService p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached to this wrapper, no new Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// The executor becomes a local JNI reference for the call; the finally block deletes
			// it on every path, including the early return for subclasses and a constructor that
			// throws.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// A managed subclass needs its own Java peer, so that Java calls reach its overrides.
				if (GetType () != typeof (NanoHTTPDRunner)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/concurrent/ExecutorService;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// The subclass peer is created in two steps, and both get the same constructor
					// signature and argument array.
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/concurrent/ExecutorService;)V", __args);
					return;
				}

				if (id_ctor_Ljava_util_concurrent_ExecutorService_ == IntPtr.Zero)
					id_ctor_Ljava_util_concurrent_ExecutorService_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/concurrent/ExecutorService;)V");
				// NewObject returns a local reference, and TransferLocalRef hands it to the
				// wrapper, so it is not deleted here.
				SetHandle (JNIEnv.NewObject (class_ref, id_ctor_Ljava_util_concurrent_ExecutorService_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the wrapper takes ownership of
		/// javaReference.
		/// </summary>
		protected NanoHTTPDRunner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		static Delegate cb_closeAll;
#pragma warning disable 1591

		/// <summary>
		/// Named in CloseAll's Register attribute; the delegate is built once and kept in
		/// cb_closeAll, so every request gets the same instance.
		/// </summary>
		static Delegate GetCloseAllHandler ()
		{
			if (cb_closeAll == null)
				cb_closeAll = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloseAll);
			return cb_closeAll;
		}

		/// <summary>
		/// Entry point for Java calls to closeAll: finds the managed wrapper for the Java this
		/// without taking ownership, then runs the virtual CloseAll, so a managed override takes
		/// effect.
		/// </summary>
		static void n_CloseAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Nanohttpd.Protocols.Http.NanoHTTPDRunner __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.NanoHTTPDRunner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CloseAll ();
		}

#pragma warning restore 1591

		static IntPtr id_closeAll;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http']/class[@name='NanoHTTPDRunner']/method[@name='closeAll' and count(parameter)=0]"
		[global::Android.Runtime.Register ("closeAll", "()V", "GetCloseAllHandler")]
		public unsafe virtual void CloseAll ()
		{
			if (id_closeAll == IntPtr.Zero)
				id_closeAll = JNIEnv.GetMethodID (class_ref, "closeAll", "()V");
			try {
				// The exact type makes a normal virtual call. A managed subclass calls this
				// class's Java method non-virtually instead, because virtual dispatch would reach
				// the subclass peer, come back through n_CloseAll into the override, and loop if
				// that override calls base.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_closeAll);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "closeAll", "()V"));
			} finally {
			}
		}

		static Delegate cb_closed_Lorg_nanohttpd_protocols_http_ClientHandler_;
#pragma warning disable 1591

		static Delegate GetClosed_Lorg_nanohttpd_protocols_http_ClientHandler_Handler ()
		{
			if (cb_closed_Lorg_nanohttpd_protocols_http_ClientHandler_ == null)
				cb_closed_Lorg_nanohttpd_protocols_http_ClientHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Closed_Lorg_nanohttpd_protocols_http_ClientHandler_);
			return cb_closed_Lorg_nanohttpd_protocols_http_ClientHandler_;
		}

		static void n_Closed_Lorg_nanohttpd_protocols_http_ClientHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Nanohttpd.Protocols.Http.NanoHTTPDRunner __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.NanoHTTPDRunner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ClientHandler argument is wrapped the same way, without taking ownership of
			// native_p0.
			global::Org.Nanohttpd.Protocols.Http.ClientHandler p0 = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.ClientHandler> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Closed (p0);
		}

#pragma warning restore 1591

		static IntPtr id_closed_Lorg_nanohttpd_protocols_http_ClientHandler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http']/class[@name='NanoHTTPDRunner']/method[@name='closed' and count(parameter)=1 and parameter[1][@type='org.nanohttpd.protocols.http.ClientHandler']]"
		[global::Android.Runtime.Register ("closed", "(Lorg/nanohttpd/protocols/http/ClientHandler;)V", "GetClosed_Lorg_nanohttpd_protocols_http_ClientHandler_Handler")]
		public unsafe virtual void Closed (global::Org.Nanohttpd.Protocols.Http.ClientHandler p0)
		{
			if (id_closed_Lorg_nanohttpd_protocols_http_ClientHandler_ == IntPtr.Zero)
				id_closed_Lorg_nanohttpd_protocols_http_ClientHandler_ = JNIEnv.GetMethodID (class_ref, "closed", "(Lorg/nanohttpd/protocols/http/ClientHandler;)V");
			// p0 is passed as a local reference, which the finally block deletes after the call,
			// even if the call throws.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Same virtual or non-virtual choice as CloseAll, here with the single argument in
				// __args.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_closed_Lorg_nanohttpd_protocols_http_ClientHandler_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "closed", "(Lorg/nanohttpd/protocols/http/ClientHandler;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_exec_Lorg_nanohttpd_protocols_http_ClientHandler_;
#pragma warning disable 1591

		static Delegate GetExec_Lorg_nanohttpd_protocols_http_ClientHandler_Handler ()
		{
			if (cb_exec_Lorg_nanohttpd_protocols_http_ClientHandler_ == null)
				cb_exec_Lorg_nanohttpd_protocols_http_ClientHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Exec_Lorg_nanohttpd_protocols_http_ClientHandler_);
			return cb_exec_Lorg_nanohttpd_protocols_http_ClientHandler_;
		}

		static void n_Exec_Lorg_nanohttpd_protocols_http_ClientHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Nanohttpd.Protocols.Http.NanoHTTPDRunner __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.NanoHTTPDRunner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Nanohttpd.Protocols.Http.ClientHandler p0 = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.ClientHandler> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Exec (p0);
		}

#pragma warning restore 1591

		static IntPtr id_exec_Lorg_nanohttpd_protocols_http_ClientHandler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http']/class[@name='NanoHTTPDRunner']/method[@name='exec' and count(parameter)=1 and parameter[1][@type='org.nanohttpd.protocols.http.ClientHandler']]"
		[global::Android.Runtime.Register ("exec", "(Lorg/nanohttpd/protocols/http/ClientHandler;)V", "GetExec_Lorg_nanohttpd_protocols_http_ClientHandler_Handler")]
		public unsafe virtual void Exec (global::Org.Nanohttpd.Protocols.Http.ClientHandler p0)
		{
			// Works like Closed: a cached method ID, a local reference for p0 that is always
			// deleted, and dispatch chosen by the exact runtime type.
			if (id_exec_Lorg_nanohttpd_protocols_http_ClientHandler_ == IntPtr.Zero)
				id_exec_Lorg_nanohttpd_protocols_http_ClientHandler_ = JNIEnv.GetMethodID (class_ref, "exec", "(Lorg/nanohttpd/protocols/http/ClientHandler;)V");
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_exec_Lorg_nanohttpd_protocols_http_ClientHandler_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "exec", "(Lorg/nanohttpd/protocols/http/ClientHandler;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
