/*
 * Binds the Java org.nanohttpd.util.ServerRunner class. The parameterless constructor creates the
 * Java peer. A derived .NET type is built from its own registered Java class, while a plain
 * ServerRunner uses the cached class handle and a lazily fetched constructor ID. The handle-taking
 * constructor skips creation and adopts an existing Java object.
 */
using System;
using Android.Runtime;

namespace Org.Nanohttpd.Util
{
    // Metadata.xml XPath class reference: path="/api/package[@name='org.nanohttpd.util']/class[@name='ServerRunner']"
    [Register ("org/nanohttpd/util/ServerRunner", DoNotGenerateAcw=true)]
    public class ServerRunner : global::Java.Lang.Object {

        protected ServerRunner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.nanohttpd.util']/class[@name='ServerRunner']/constructor[@name='ServerRunner' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public ServerRunner () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already set, the object is bound, and creating a second Java instance
            // is skipped.
            if (Handle != IntPtr.Zero)
                return;
        
            try {
                // For a subclass, the Java object is created from that subclass's own registered
                // class, not ServerRunner, so the peer matches the derived type.
                if (GetType () != typeof (ServerRunner)) {
                    SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                // id_ctor is static, so the constructor lookup happens once and is shared by all
                // later instances.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref {
            get {
                // Passing java_class_handle by ref lets FindClass resolve the class once and cache
                // it for later reads.
                return JNIEnv.FindClass ("org/nanohttpd/util/ServerRunner", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (ServerRunner); }
        }

        static IntPtr id_ctor;
        static IntPtr id_executeInstance_Lorg_nanohttpd_protocols_http_NanoHTTPD_;
        static IntPtr id_run_Ljava_lang_Class_;
    }
}
