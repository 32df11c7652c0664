/*
 * Exposes a Java ClientHandler, a Runnable, to managed code as a peer object whose Close and Run
 * forward through JNI to the Java methods of the same name. Each method looks up its JNI method ID
 * on first use and caches it. It then calls the Java side virtually or non-virtually, depending on
 * whether the peer is a managed subclass. In the other direction, the static Get*Handler methods
 * each build a delegate once, which lets Java invoke a managed override. Each n_ callback wraps
 * the incoming handle without taking ownership and calls the virtual managed method.
 */
using Android.Runtime;
using System;

namespace Org.Nanohttpd.Protocols.Http
{
    [Register("org/nanohttpd/protocols/http/ClientHandler", DoNotGenerateAcw = true)]
    public class ClientHandler : Java.Lang.Object, Java.Lang.IRunnable
    {
        /// <summary>
        /// Global class reference filled in by FindClass the first time class_ref is read, then
        /// reused by every later call.
        /// </summary>
        internal static IntPtr java_class_handle;
        static IntPtr id_ctor_Lorg_nanohttpd_protocols_http_NanoHTTPD_Ljava_io_InputStream_Ljava_net_Socket_;
        static Delegate cb_close;
        static IntPtr id_close;
        static Delegate cb_run;
        static IntPtr id_run;

        //
        // Methods
        //
        protected ClientHandler(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("org/nanohttpd/protocols/http/ClientHandler", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass
        {
            get
            {
                return class_ref;
            }
        }

        protected override Type ThresholdType
        {
            get
            {
                return typeof(ClientHandler);
            }
        }

        /// <summary>
        /// Named in the Register attribute on Close; the runtime calls it to get the delegate Java
        /// invokes when a managed subclass overrides close.
        /// </summary>
        static Delegate GetCloseHandler()
        {
            if (cb_close == null)
            {
                cb_close = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_Close);
            }
            return cb_close;
        }

        /// <summary>
        /// Java-to-managed entry point: DoNotTransfer leaves ownership of the JNI reference with
        /// the caller while the managed peer is looked up.
        /// </summary>
        static void n_Close(IntPtr jnienv, IntPtr native__this)
        {
            ClientHandler __this = Java.Lang.Object.GetObject<ClientHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Close();
        }

        [Register("close", "()V", "GetCloseHandler")]
        public virtual void Close()
        {
            if (id_close == IntPtr.Zero)
            {
                id_close = JNIEnv.GetMethodID(class_ref, "close", "()V");
            }
            try
            {
                // When the object is exactly ClientHandler, a normal virtual call is made. A
                // managed subclass instead gets a non-virtual call to the Java implementation, so
                // a base call from its override does not dispatch back into itself.
                if (GetType() == ThresholdType)
                {
                    JNIEnv.CallVoidMethod(Handle, id_close);
                }
                else
                {
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "close", "()V"));
                }
            }
            finally
            {
            }
        }

        static Delegate GetRunHandler()
        {
            if (cb_run == null)
            {
                cb_run = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_Run);
            }
            return cb_run;
        }

        static void n_Run(IntPtr jnienv, IntPtr native__this)
        {
            ClientHandler __this = Java.Lang.Object.GetObject<ClientHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Run();
        }

        [Register("run", "()V", "GetRunHandler")]
        public virtual void Run()
        {
            if (id_run == IntPtr.Zero)
            {
                id_run = JNIEnv.GetMethodID(class_ref, "run", "()V");
            }
            try
            {
                if (GetType() == ThresholdType)
                {
                    JNIEnv.CallVoidMethod(Handle, id_run);
                }
                else
                {
                    // The method ID on this path is looked up again on every call rather than
                    // cached.
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "run", "()V"));
                }
            }
            finally
            {
            }
        }
    }
}
