// Stand-in: .NET-for-Android runtime's JNIEnv, the members the binding calls; JniRuntime carries them to the Java side.
using System;

namespace Android.Runtime
{
    public static class JNIEnv
    {
        public static IntPtr FindClass (string classname)
        {
            return JniRuntime.NewRef (JniRuntime.FindClass (classname));
        }

        public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = FindClass (classname);
            return cachedJniClassHandle;
        }

        public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => JniRuntime.GetMethodId (kls, name, signature, false);
        public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => JniRuntime.GetMethodId (kls, name, signature, true);
        public static IntPtr GetFieldID (IntPtr kls, string name, string signature) => JniRuntime.GetFieldId (kls, name, signature, false);
        public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) => JniRuntime.GetFieldId (kls, name, signature, true);

        public static IntPtr GetObjectClass (IntPtr jobject) => JniRuntime.NewRef (JniRuntime.Resolve (jobject).GetType ());

        public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => ((Type) JniRuntime.Resolve (clazz)).IsInstanceOfType (JniRuntime.Resolve (obj));

        public static string GetClassNameFromInstance (IntPtr jobject)
        {
            var type = JniRuntime.Resolve (jobject).GetType ();
            return (JniRuntime.JavaName (type) ?? type.FullName).Replace ('/', '.');
        }

        /// <summary>
        /// This stub makes no difference between local and global refs: both are entries in one
        /// handle table, and ToLocalJniHandle hands out such an entry rather than a JNI local ref.
        /// </summary>
        public static IntPtr NewGlobalRef (IntPtr jobject) => JniRuntime.NewRef (JniRuntime.Resolve (jobject));
        public static void DeleteGlobalRef (IntPtr jobject) => JniRuntime.DeleteRef (jobject);
        public static void DeleteLocalRef (IntPtr jobject) => JniRuntime.DeleteRef (jobject);

        public static IntPtr NewString (string text) => JniRuntime.NewRef (text);

        public static string GetString (IntPtr value, JniHandleOwnership transfer) => (string) JniRuntime.Take (value, transfer);

        public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : NewGlobalRef (value.Handle);

        public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            var source = (Array) JniRuntime.Take (array_ptr, transfer);
            if (source == null)
                return null;
            var result = Array.CreateInstance (element_type, source.Length);
            for (int i = 0; i < source.Length; i++)
                result.SetValue (JniRuntime.Convert (source.GetValue (i), element_type), i);
            return result;
        }

        public static IntPtr NewArray (string[] array) => array == null ? IntPtr.Zero : JniRuntime.NewRef (array.Clone ());

        public static void CopyArray (IntPtr src, string[] dest) => Array.Copy ((string[]) JniRuntime.Resolve (src), dest, dest.Length);

        public static void CopyArray (string[] src, IntPtr dest) => Array.Copy (src, (string[]) JniRuntime.Resolve (dest), src.Length);

        // ---- object creation ----

        public static unsafe IntPtr NewObject (IntPtr jclass, IntPtr jmethod, JValue* parms) => NewObject (jclass, jmethod, JniRuntime.Copy (jmethod, parms));
        /// <summary>
        /// The jclass argument is ignored here, and the constructor comes from the method ID alone.
        /// </summary>
        public static IntPtr NewObject (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => JniRuntime.NewRef (JniRuntime.Call (IntPtr.Zero, jmethod, parms, false));

        public static unsafe IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* constructorParameters)
        {
            var count = JniRuntime.ParseSignature (jniCtorSignature, out _).Length;
            var args = new JValue [count];
            for (int i = 0; i < count; i++)
                args [i] = constructorParameters [i];
            return StartCreateInstance (type, jniCtorSignature, args);
        }

        public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters) => JniRuntime.CreateInstance (type, jniCtorSignature, constructorParameters);

        public static unsafe IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) => NewObject (jclass, constructorId, constructorParameters);
        public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) => NewObject (jclass, constructorId, constructorParameters);

        // StartCreateInstance has already run the Java constructor.
        public static unsafe void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* constructorParameters) { }
        public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { }
        public static unsafe void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) { }
        public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) { }

        // ---- calls ----

        public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => CallVoidMethod (jobject, jmethod, JniRuntime.Copy (jmethod, parms));
        public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => JniRuntime.Call (jobject, jmethod, parms, false);
        public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => CallObjectMethod (jobject, jmethod, JniRuntime.Copy (jmethod, parms));
        public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => JniRuntime.NewRef (JniRuntime.Call (jobject, jmethod, parms, false));
        public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => CallBooleanMethod (jobject, jmethod, JniRuntime.Copy (jmethod, parms));
        public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (bool) JniRuntime.Call (jobject, jmethod, parms, false);
        public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => CallIntMethod (jobject, jmethod, JniRuntime.Copy (jmethod, parms));
        public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (int) JniRuntime.Call (jobject, jmethod, parms, false);

        public static unsafe void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallNonvirtualVoidMethod (jobject, jclass, jmethod, JniRuntime.Copy (jmethod, parms));
        /// <summary>
        /// The jclass argument is ignored in this stub, and the method ID alone picks the body that
        /// runs.
        /// </summary>
        public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => JniRuntime.Call (jobject, jmethod, parms, true);
        public static unsafe IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallNonvirtualObjectMethod (jobject, jclass, jmethod, JniRuntime.Copy (jmethod, parms));
        public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => JniRuntime.NewRef (JniRuntime.Call (jobject, jmethod, parms, true));
        public static unsafe bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallNonvirtualBooleanMethod (jobject, jclass, jmethod, JniRuntime.Copy (jmethod, parms));
        public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (bool) JniRuntime.Call (jobject, jmethod, parms, true);

        public static unsafe IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => CallStaticObjectMethod (jclass, jmethod, JniRuntime.Copy (jmethod, parms));
        /// <summary>
        /// The jclass argument is ignored here, and the static method comes from the method ID
        /// alone.
        /// </summary>
        public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => JniRuntime.NewRef (JniRuntime.Call (IntPtr.Zero, jmethod, parms, false));

        // ---- fields ----

        static object GetField (IntPtr jobject, IntPtr jfieldID) => ((System.Reflection.FieldInfo) JniRuntime.GetMember (jfieldID).Info).GetValue (JniRuntime.Resolve (jobject));
        static void SetFieldValue (IntPtr jobject, IntPtr jfieldID, object value) => ((System.Reflection.FieldInfo) JniRuntime.GetMember (jfieldID).Info).SetValue (JniRuntime.Resolve (jobject), value);

        public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID) => JniRuntime.NewRef (GetField (jobject, jfieldID));
        public static int GetIntField (IntPtr jobject, IntPtr jfieldID) => (int) GetField (jobject, jfieldID);
        public static long GetLongField (IntPtr jobject, IntPtr jfieldID) => (long) GetField (jobject, jfieldID);
        public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) => JniRuntime.NewRef (GetField (IntPtr.Zero, jfieldID));

        public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr val) => SetFieldValue (jobject, jfieldID, JniRuntime.Resolve (val));
        public static void SetField (IntPtr jobject, IntPtr jfieldID, int val) => SetFieldValue (jobject, jfieldID, val);
        public static void SetField (IntPtr jobject, IntPtr jfieldID, long val) => SetFieldValue (jobject, jfieldID, val);
    }
}
