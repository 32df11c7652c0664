// Stand-in: .NET-for-Android runtime's collection and stream marshalers. A java.util.Map is an IDictionary, a
// java.util.List a list and a java.io stream a System.IO.Stream on the Java side, so most of these hand the object on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Android.Runtime
{
    public class JavaDictionary<K, V>
    {
        public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => (IDictionary<K, V>) JniRuntime.Take (handle, transfer);

        public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary) => JniRuntime.NewRef (dictionary);
    }

    public class JavaList<T>
    {
        public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
        {
            var source = (IList) JniRuntime.Take (handle, transfer);
            if (source == null)
                return null;
            // This returns a copy, so later changes do not reach the Java list, unlike the
            // runtime's JavaList, which wraps the list.
            var result = new List<T> ();
            lock (source.SyncRoot)
                foreach (var item in source)
                    result.Add ((T) JniRuntime.Convert (item, typeof (T)));
            return result;
        }

        public static IntPtr ToLocalJniHandle (IList<T> items)
        {
            if (items == null)
                return IntPtr.Zero;
            var list = new List<object> ();
            foreach (var item in items)
                list.Add (item is IJavaObject peer ? JniRuntime.Resolve (peer.Handle) : item);
            return JniRuntime.NewRef (list);
        }
    }

    public class InputStreamInvoker
    {
        public static Stream FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => (Stream) JniRuntime.Take (handle, transfer);
    }

    public class OutputStreamInvoker
    {
        public static Stream FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => (Stream) JniRuntime.Take (handle, transfer);
    }

    public class InputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle (Stream stream) => JniRuntime.NewRef (stream);
    }

    public class OutputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle (Stream stream) => JniRuntime.NewRef (stream);
    }
}
