/*
 * Exposes the Java DefaultAsyncRunner class to managed code and lets C# subclasses override its
 * behaviour. Each member resolves a cached method or field ID on the Java class and calls it. When
 * the object is a managed subclass, the call is made non-virtually against ThresholdClass, so a
 * base call from an override runs the Java implementation instead of looping back into the
 * override. In the other direction, the Register attributes name handler methods that lazily build
 * delegates for the static n_ callbacks, which is how Java reaches managed overrides. Argument
 * references created for a call are freed in finally blocks.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;

namespace Org.Nanohttpd.Protocols.Http.Threading {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.nanohttpd.protocols.http.threading']/class[@name='DefaultAsyncRunner']"
	[global::Android.Runtime.Register ("org/nanohttpd/protocols/http/threading/DefaultAsyncRunner", DoNotGenerateAcw=true)]
	public partial class DefaultAsyncRunner : global::Java.Lang.Object, global::Org.Nanohttpd.Protocols.Http.Threading.IAsyncRunner {
		/// <summary>
		/// Cache for the class reference; it hides the base member of the same name so this class
		/// keeps its own lookup.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// FindClass with a ref field looks the class up on first access and returns the cached
		/// handle afterwards. The method and field IDs below are static because they all come from
		/// this one class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/nanohttpd/protocols/http/threading/DefaultAsyncRunner", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether the wrapper
		/// takes ownership of the reference.
		/// </summary>
		protected DefaultAsyncRunner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Together with ThresholdType, this decides when the members below bypass Java virtual
		/// dispatch, which happens only when GetType() differs from DefaultAsyncRunner.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DefaultAsyncRunner); }
		}

		/// <summary>
		/// Cached ID of the Java no-argument constructor, used only when the object is exactly
		/// DefaultAsyncRunner.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.nanohttpd.protocols.http.threading']/class[@name='DefaultAsyncRunner']/constructor[@name='DefaultAsyncRunner' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public DefaultAsyncRunner () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java object was created first and the managed
			// peer is being attached to it; in that case no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java class registered for that subclass is
				// instantiated so that Java calls to overridden methods come back to managed code;
				// the plain class uses the cached no-argument <init> ID instead.
				if (GetType () != typeof (DefaultAsyncRunner)) {
					// Allocation and the constructor call are split so that the handle is attached
					// to this managed object before the Java constructor runs.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[]{}),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue[]{}),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Field ID for the Java long field requestCount (signature J), resolved on the first get
		/// or set and shared by both accessors.
		/// </summary>
		static IntPtr requestCount_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.nanohttpd.protocols.http.threading']/class[@name='DefaultAsyncRunner']/field[@name='requestCount']"
		[Register ("requestCount")]
		protected long RequestCount {
			get {
				if (requestCount_jfieldId == IntPtr.Zero)
					requestCount_jfieldId = JNIEnv.GetFieldID (class_ref, "requestCount", "J");
				// Reads the Java field on every access and keeps no managed copy, so Java-side
				// updates are seen immediately.
				return JNIEnv.GetLongField (Handle, requestCount_jfieldId);
			}
			set {
				if (requestCount_jfieldId == IntPtr.Zero)
					requestCount_jfieldId = JNIEnv.GetFieldID (class_ref, "requestCount", "J");
				try {

					// Writes straight into the Java object; the value is a 64-bit long on both
					// sides, so nothing is narrowed.
					JNIEnv.SetField (Handle, requestCount_jfieldId, value);
				} finally {
				}
			}
		}

		static Delegate cb_getRunning;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_GetRunning in a delegate through JNINativeWrapper; the Register attribute
		/// on Running names this method so the runtime can find it.
		/// </summary>
		static Delegate GetGetRunningHandler ()
		{
			if (cb_getRunning == null)
				cb_getRunning = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRunning);
			return cb_getRunning;
		}

		static IntPtr n_GetRunning (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Nanohttpd.Protocols.Http.Threading.DefaultAsyncRunner __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Threading.DefaultAsyncRunner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed list is converted to a java.util.List handle, which is returned as a new
			// local reference.
			return JavaList<global::Org.Nanohttpd.Protocols.Http.ClientHandler>.ToLocalJniHandle (__this.Running);
		}
#pragma warning restore 0169

		static IntPtr id_getRunning;
		public virtual unsafe global::System.Collections.Generic.IList<global::Org.Nanohttpd.Protocols.Http.ClientHandler> Running {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.threading']/class[@name='DefaultAsyncRunner']/method[@name='getRunning' and count(parameter)=0]"
			[Register ("getRunning", "()Ljava/util/List;", "GetGetRunningHandler")]
			get {
				if (id_getRunning == IntPtr.Zero)
					id_getRunning = JNIEnv.GetMethodID (class_ref, "getRunning", "()Ljava/util/List;");
				try {
					// Example: for a subclass MyRunner that overrides Running, GetType() is
					// MyRunner, so the non-virtual call runs Java's getRunning, whereas a virtual
					// call would dispatch to MyRunner's Java class and re-enter the override. On
					// this path the method ID is looked up on every call rather than cached.
					if (GetType () == ThresholdType)
						return JavaList<Org.Nanohttpd.Protocols.Http.ClientHandler>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getRunning), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<Org.Nanohttpd.Protocols.Http.ClientHandler>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRunning", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_closeAll;
#pragma warning disable 0169
		static Delegate GetCloseAllHandler ()
		{
			if (cb_closeAll == null)
				cb_closeAll = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloseAll);
			return cb_closeAll;
		}

		static void n_CloseAll (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer for the Java receiver without taking ownership, then
			// dispatches to CloseAll, which may be overridden.
			global::Org.Nanohttpd.Protocols.Http.Threading.DefaultAsyncRunner __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Threading.DefaultAsyncRunner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CloseAll ();
		}
#pragma warning restore 0169

		static IntPtr id_closeAll;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.threading']/class[@name='DefaultAsyncRunner']/method[@name='closeAll' and count(parameter)=0]"
		[Register ("closeAll", "()V", "GetCloseAllHandler")]
		public virtual unsafe void CloseAll ()
		{
			if (id_closeAll == IntPtr.Zero)
				id_closeAll = JNIEnv.GetMethodID (class_ref, "closeAll", "()V");
			try {
				// Uses the same dispatch choice as Running: a virtual call for this exact type,
				// and a non-virtual call to the Java base implementation for subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_closeAll);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "closeAll", "()V"));
			} finally {
			}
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
			global::Org.Nanohttpd.Protocols.Http.Threading.DefaultAsyncRunner __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Threading.DefaultAsyncRunner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ClientHandler argument is wrapped without ownership because its reference
			// belongs to the Java caller's frame.
			global::Org.Nanohttpd.Protocols.Http.ClientHandler p0 = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.ClientHandler> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Closed (p0);
		}
#pragma warning restore 0169

		static IntPtr id_closed_Lorg_nanohttpd_protocols_http_ClientHandler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.threading']/class[@name='DefaultAsyncRunner']/method[@name='closed' and count(parameter)=1 and parameter[1][@type='org.nanohttpd.protocols.http.ClientHandler']]"
		[Register ("closed", "(Lorg/nanohttpd/protocols/http/ClientHandler;)V", "GetClosed_Lorg_nanohttpd_protocols_http_ClientHandler_Handler")]
		public virtual unsafe void Closed (global::Org.Nanohttpd.Protocols.Http.ClientHandler p0)
		{
			if (id_closed_Lorg_nanohttpd_protocols_http_ClientHandler_ == IntPtr.Zero)
				id_closed_Lorg_nanohttpd_protocols_http_ClientHandler_ = JNIEnv.GetMethodID (class_ref, "closed", "(Lorg/nanohttpd/protocols/http/ClientHandler;)V");
			// A new local reference to p0 is made for the argument array and deleted in the
			// finally block, so each call leaves no local reference behind.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_closed_Lorg_nanohttpd_protocols_http_ClientHandler_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "closed", "(Lorg/nanohttpd/protocols/http/ClientHandler;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_createThread_Lorg_nanohttpd_protocols_http_ClientHandler_;
#pragma warning disable 0169
		static Delegate GetCreateThread_Lorg_nanohttpd_protocols_http_ClientHandler_Handler ()
		{
			if (cb_createThread_Lorg_nanohttpd_protocols_http_ClientHandler_ == null)
				cb_createThread_Lorg_nanohttpd_protocols_http_ClientHandler_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateThread_Lorg_nanohttpd_protocols_http_ClientHandler_);
			return cb_createThread_Lorg_nanohttpd_protocols_http_ClientHandler_;
		}

		static IntPtr n_CreateThread_Lorg_nanohttpd_protocols_http_ClientHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Nanohttpd.Protocols.Http.Threading.DefaultAsyncRunner __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Threading.DefaultAsyncRunner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Nanohttpd.Protocols.Http.ClientHandler p0 = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.ClientHandler> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Thread __ret = __this.CreateThread (p0);
			// The Java thread is returned to Java as a new local ref released when the callback
			// returns.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static IntPtr id_createThread_Lorg_nanohttpd_protocols_http_ClientHandler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.threading']/class[@name='DefaultAsyncRunner']/method[@name='createThread' and count(parameter)=1 and parameter[1][@type='org.nanohttpd.protocols.http.ClientHandler']]"
		[Register ("createThread", "(Lorg/nanohttpd/protocols/http/ClientHandler;)Ljava/lang/Thread;", "GetCreateThread_Lorg_nanohttpd_protocols_http_ClientHandler_Handler")]
		protected virtual unsafe global::Java.Lang.Thread CreateThread (global::Org.Nanohttpd.Protocols.Http.ClientHandler p0)
		{
			if (id_createThread_Lorg_nanohttpd_protocols_http_ClientHandler_ == IntPtr.Zero)
				id_createThread_Lorg_nanohttpd_protocols_http_ClientHandler_ = JNIEnv.GetMethodID (class_ref, "createThread", "(Lorg/nanohttpd/protocols/http/ClientHandler;)Ljava/lang/Thread;");
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The returned Thread local reference is passed to GetObject with
				// TransferLocalRef, so the managed wrapper owns it and frees it later.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (JNIEnv.CallObjectMethod  (Handle, id_createThread_Lorg_nanohttpd_protocols_http_ClientHandler_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createThread", "(Lorg/nanohttpd/protocols/http/ClientHandler;)Ljava/lang/Thread;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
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
			global::Org.Nanohttpd.Protocols.Http.Threading.DefaultAsyncRunner __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Threading.DefaultAsyncRunner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Nanohttpd.Protocols.Http.ClientHandler p0 = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.ClientHandler> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls Exec on the managed peer, which reaches a subclass override when one exists.
			__this.Exec (p0);
		}
#pragma warning restore 0169

		static IntPtr id_exec_Lorg_nanohttpd_protocols_http_ClientHandler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.threading']/class[@name='DefaultAsyncRunner']/method[@name='exec' and count(parameter)=1 and parameter[1][@type='org.nanohttpd.protocols.http.ClientHandler']]"
		[Register ("exec", "(Lorg/nanohttpd/protocols/http/ClientHandler;)V", "GetExec_Lorg_nanohttpd_protocols_http_ClientHandler_Handler")]
		public virtual unsafe void Exec (global::Org.Nanohttpd.Protocols.Http.ClientHandler p0)
		{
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
				// The reference is freed even if the Java exec call throws, because this method
				// created it for the argument array.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
