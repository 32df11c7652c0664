/*
 * Lets .NET code call a Java object that implements org.nanohttpd.util.IFactoryThrowing, while
 * n_Create, handed out by GetCreateHandler, lets Java call a .NET implementation. The constructor
 * checks the handle's type and pins its runtime class, which Create uses to find the Java method.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Nanohttpd.Util
{
    [Register ("org/nanohttpd/util/IFactoryThrowing", DoNotGenerateAcw=true)]
    internal class IFactoryThrowingInvoker : global::Java.Lang.Object, IFactoryThrowing {

        /// <summary>
        /// Looked up once per type load and used only by Validate for the instance-of check.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass ("org/nanohttpd/util/IFactoryThrowing");

        IntPtr class_ref;

        public IFactoryThrowingInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            // A JNI local reference is valid only in the current native frame, so a global one is
            // kept for later calls and the local one is freed at once.
            class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (IFactoryThrowingInvoker); }
        }

        public static new IFactoryThrowing GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IFactoryThrowing> (handle, transfer);
        }

        static IntPtr Validate (IntPtr handle)
        {
            // Rejects a handle whose Java object does not implement the interface before the base
            // constructor adopts it.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "org.nanohttpd.util.IFactoryThrowing"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // The zero check and reset stop a second Dispose from deleting the same global
            // reference twice.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        static Delegate cb_create;
#pragma warning disable 0169
        static Delegate GetCreateHandler ()
        {
            if (cb_create == null)
                cb_create = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Create);
            return cb_create;
        }

        static IntPtr n_Create (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Nanohttpd.Util.IFactoryThrowing __this = global::Java.Lang.Object.GetObject<global::Org.Nanohttpd.Util.IFactoryThrowing> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the managed result as a new local JNI handle, which is what Java receives from
            // create.
            return JNIEnv.ToLocalJniHandle (__this.Create ());
        }
#pragma warning restore 0169

        IntPtr id_create;
        public unsafe global::Java.Lang.Object Create ()
        {
            // The method ID is looked up on this object's own class and then cached per instance.
            if (id_create == IntPtr.Zero)
                id_create = JNIEnv.GetMethodID (class_ref, "create", "()Ljava/lang/Object;");
            // TransferLocalRef hands the returned local reference to the wrapper to release.
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_create), JniHandleOwnership.TransferLocalRef);
        }

    }
}
