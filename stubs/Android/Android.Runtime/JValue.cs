// Stand-in: .NET-for-Android runtime's JNI argument value (one of jboolean, jint, jlong or an object handle).
using System;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    [StructLayout (LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset (0)] internal bool z;
        [FieldOffset (0)] internal int i;
        [FieldOffset (0)] internal long j;
        [FieldOffset (0)] internal IntPtr l;

        public JValue (bool value) : this () { z = value; }
        public JValue (int value) : this () { i = value; }
        public JValue (long value) : this () { j = value; }
        public JValue (IntPtr value) : this () { l = value; }
        public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }
    }

    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate (Delegate dlg)
        {
            // In this stub the delegate is returned unwrapped. The runtime instead wraps it so
            // that exceptions thrown inside are handled before they reach Java.
            return dlg;
        }
    }
}
