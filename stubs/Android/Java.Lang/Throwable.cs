// Stand-in: .NET-for-Android runtime's Java.Lang.Throwable and Exception, managed peers of Java-side exceptions.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : System.Exception, IJavaObject, IDisposable
    {
        IntPtr handle;

        public Throwable (IntPtr javaReference, JniHandleOwnership transfer)
        {
            SetHandle (javaReference, transfer);
        }

        public IntPtr Handle => handle;

        /// <summary>
        /// ThresholdClass is always IntPtr.Zero here, unlike the runtime's Throwable, which gives
        /// the java/lang/Throwable class handle.
        /// </summary>
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => typeof (Throwable);

        /// <summary>
        /// The Java message.
        /// </summary>
        public override string Message => (JniRuntime.Resolve (handle) as System.Exception)?.Message ?? base.Message;

        protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
        {
            handle = JniRuntime.Attach (this, value, transfer);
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

    [Register ("java/lang/Exception", DoNotGenerateAcw = true)]
    public class Exception : Throwable
    {
        public Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}
