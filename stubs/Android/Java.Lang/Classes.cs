// Stand-in: .NET-for-Android runtime's bound java.lang types that the binding names.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register ("java/lang/Enum", DoNotGenerateAcw = true)]
    public class Enum : Object
    {
        protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }

    [Register ("java/lang/Thread", DoNotGenerateAcw = true)]
    public class Thread : Object
    {
        protected Thread (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }

    [Register ("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
    public interface IRunnable : IJavaObject, IDisposable
    {
        void Run ();
    }

    [Register ("java/lang/Runnable", DoNotGenerateAcw = true)]
    internal class IRunnableInvoker : Object, IRunnable
    {
        IntPtr id_run;

        public IRunnableInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        public void Run ()
        {
            if (id_run == IntPtr.Zero)
                id_run = JNIEnv.GetMethodID (JNIEnv.FindClass ("java/lang/Runnable"), "run", "()V");
            JNIEnv.CallVoidMethod (Handle, id_run);
        }
    }

    [Register ("java/lang/Iterable", "", "Java.Lang.IIterableInvoker")]
    public interface IIterable : IJavaObject, IDisposable
    {
        Java.Util.IIterator Iterator ();
    }
}

namespace Java.Util
{
    [Register ("java/util/Iterator", "", "Java.Util.IIteratorInvoker")]
    public interface IIterator : IJavaObject, IDisposable
    {
        bool HasNext ();
        Java.Lang.Object Next ();
    }

    [Register ("java/util/Iterator", DoNotGenerateAcw = true)]
    internal class IIteratorInvoker : Java.Lang.Object, IIterator
    {
        static IntPtr id_hasNext;
        static IntPtr id_next;

        public IIteratorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        public bool HasNext ()
        {
            if (id_hasNext == IntPtr.Zero)
                id_hasNext = JNIEnv.GetMethodID (JNIEnv.FindClass ("java/util/Iterator"), "hasNext", "()Z");
            return JNIEnv.CallBooleanMethod (Handle, id_hasNext);
        }

        public Java.Lang.Object Next ()
        {
            if (id_next == IntPtr.Zero)
                id_next = JNIEnv.GetMethodID (JNIEnv.FindClass ("java/util/Iterator"), "next", "()Ljava/lang/Object;");
            return GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_next), JniHandleOwnership.TransferLocalRef);
        }
    }
}

namespace Java.Util.Concurrent
{
    [Register ("java/util/concurrent/ExecutorService", "", "Java.Util.Concurrent.IExecutorServiceInvoker")]
    public interface IExecutorService : IJavaObject, IDisposable
    {
        /// <summary>
        /// Submit returns nothing in this stub and calls the JNI method with the signature
        /// "(Ljava/lang/Runnable;)V", unlike the bound ExecutorService, whose submit(Runnable)
        /// returns a Future.
        /// </summary>
        void Submit (Java.Lang.IRunnable task);
    }

    [Register ("java/util/concurrent/ExecutorService", DoNotGenerateAcw = true)]
    internal class IExecutorServiceInvoker : Java.Lang.Object, IExecutorService
    {
        static IntPtr id_submit;

        public IExecutorServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        public void Submit (Java.Lang.IRunnable task)
        {
            if (id_submit == IntPtr.Zero)
                id_submit = JNIEnv.GetMethodID (JNIEnv.FindClass ("java/util/concurrent/ExecutorService"), "submit", "(Ljava/lang/Runnable;)V");
            JNIEnv.CallVoidMethod (Handle, id_submit, new JValue (task));
        }
    }

    [Register ("java/util/concurrent/Executors", DoNotGenerateAcw = true)]
    public class Executors : Java.Lang.Object
    {
        static IntPtr id_newFixedThreadPool;

        protected Executors (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        public static IExecutorService NewFixedThreadPool (int nThreads)
        {
            var class_ref = JNIEnv.FindClass ("java/util/concurrent/Executors");
            if (id_newFixedThreadPool == IntPtr.Zero)
                id_newFixedThreadPool = JNIEnv.GetStaticMethodID (class_ref, "newFixedThreadPool", "(I)Ljava/util/concurrent/ExecutorService;");
            return GetObject<IExecutorService> (JNIEnv.CallStaticObjectMethod (class_ref, id_newFixedThreadPool, new JValue (nThreads)), JniHandleOwnership.TransferLocalRef);
        }
    }
}

namespace Java.Util.Regex
{
    [Register ("java/util/regex/Pattern", DoNotGenerateAcw = true)]
    public sealed class Pattern : Java.Lang.Object
    {
        internal Pattern (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}

namespace Java.Util.Logging
{
    [Register ("java/util/logging/Logger", DoNotGenerateAcw = true)]
    public class Logger : Java.Lang.Object
    {
        protected Logger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}

namespace Java.Net
{
    [Register ("java/net/Socket", DoNotGenerateAcw = true)]
    public class Socket : Java.Lang.Object
    {
        protected Socket (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }

    [Register ("java/net/ServerSocket", DoNotGenerateAcw = true)]
    public class ServerSocket : Java.Lang.Object
    {
        protected ServerSocket (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}

namespace Java.IO
{
    [Register ("java/io/FilterOutputStream", DoNotGenerateAcw = true)]
    public class FilterOutputStream : Java.Lang.Object
    {
        protected FilterOutputStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}

namespace Javax.Net.Ssl
{
    [Register ("javax/net/ssl/SSLServerSocketFactory", DoNotGenerateAcw = true)]
    public class SSLServerSocketFactory : Java.Lang.Object
    {
        protected SSLServerSocketFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}
