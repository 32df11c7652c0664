// Stand-in: .NET-for-Android runtime's Java.Lang.Object, the managed peer of a Java-side object.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register ("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IDisposable
    {
        IntPtr handle;

        /// <summary>
        /// A managed subclass or implementation gets its own Java-side object.
        /// </summary>
        public Object ()
        {
            SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
        }

        public Object (IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle (handle, transfer);
        }

        public IntPtr Handle => handle;

        /// <summary>
        /// ThresholdClass is always IntPtr.Zero in this stub, unlike the runtime's Object, which
        /// gives the java/lang/Object class handle.
        /// </summary>
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => typeof (Object);

        protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
        {
            handle = JniRuntime.Attach (this, value, transfer);
        }

        public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T) JniRuntime.GetObject (handle, transfer, typeof (T));
        }

        public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T> (handle, transfer);
        }

        /// <summary>
        /// Java's toString of the Java-side object.
        /// </summary>
        public override string ToString ()
        {
            return JniRuntime.Resolve (handle)?.ToString ();
        }

        public void Dispose ()
        {
            Dispose (true);
        }

        protected virtual void Dispose (bool disposing)
        {
            JniRuntime.Detach (handle);
            handle = IntPtr.Zero;
        }
    }
}
