/*
 * Wraps a Java CookieHandler, which is iterable, so managed code can call its delete, iterator,
 * read, the two set overloads and unloadQueue through JNI. Each managed method follows one
 * pattern: cache the JNI method ID on first use, convert the arguments to JNI values, call the
 * Java method, and convert any result back. Strings are copied into JNI local references that the
 * method deletes in a finally block, while Cookie and Response arguments pass their existing
 * handles. For Java calling into managed overrides, each Get*Handler lazily creates a delegate for
 * an n_ callback, which unwraps the JNI handles and invokes the virtual managed method.
 */
using Android.Runtime;
using System;

namespace Org.Nanohttpd.Protocols.Http.Content
{
    [Register("org/nanohttpd/protocols/http/content/CookieHandler", DoNotGenerateAcw = true)]
    public partial class CookieHandler : Java.Lang.Object, Java.Lang.IIterable
    {
        /// <summary>
        /// Cached global reference to the Java class; class_ref resolves it by name on first access
        /// and reuses it afterwards.
        /// </summary>
        internal static IntPtr java_class_handle;
        static IntPtr id_ctor_Ljava_util_Map_;
        /// <summary>
        /// Each cb_ field holds the delegate its Get*Handler builds once, and each id_ field holds
        /// the JNI method ID its managed method looks up on its first call.
        /// </summary>
        static Delegate cb_delete_Ljava_lang_String_;
        static IntPtr id_delete_Ljava_lang_String_;
        static Delegate cb_iterator;
        static IntPtr id_iterator;
        static Delegate cb_read_Ljava_lang_String_;
        static IntPtr id_read_Ljava_lang_String_;
        static Delegate cb_set_Ljava_lang_String_Ljava_lang_String_I;
        static IntPtr id_set_Ljava_lang_String_Ljava_lang_String_I;
        static Delegate cb_set_Lorg_nanohttpd_protocols_http_content_Cookie_;
        static IntPtr id_set_Lorg_nanohttpd_protocols_http_content_Cookie_;
        static Delegate cb_unloadQueue_Lorg_nanohttpd_protocols_http_response_Response_;
        static IntPtr id_unloadQueue_Lorg_nanohttpd_protocols_http_response_Response_;

        //
        // Methods
        //
        protected CookieHandler(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("org/nanohttpd/protocols/http/content/CookieHandler", ref java_class_handle);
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
                return typeof(CookieHandler);
            }
        }

        /// <summary>
        /// Named in the Register attribute on Delete; the runtime calls it to obtain the delegate
        /// Java uses when a managed subclass overrides delete.
        /// </summary>
        static Delegate GetDelete_Ljava_lang_String_Handler()
        {
            if (cb_delete_Ljava_lang_String_ == null)
            {
                cb_delete_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_Delete_Ljava_lang_String_);
            }
            return cb_delete_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed callback: it wraps this and the string argument without taking ownership
        /// of either JNI reference, then dispatches to the possibly overridden Delete.
        /// </summary>
        static void n_Delete_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            CookieHandler __this = Java.Lang.Object.GetObject<CookieHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetString copies the Java string into a managed string, so p0 stays usable after the
            // callback returns.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Delete(p0);
        }

        [Register("delete", "(Ljava/lang/String;)V", "GetDelete_Ljava_lang_String_Handler")]
        public virtual unsafe void Delete(string p0)
        {
            if (id_delete_Ljava_lang_String_ == IntPtr.Zero)
            {
                id_delete_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "delete", "(Ljava/lang/String;)V");
            }
            // Creates a JNI local reference holding a copy of p0; it is freed in the finally block
            // below, otherwise local references would build up across calls.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                // One JValue per Java parameter, allocated on the stack, so building the argument
                // array needs no heap allocation.
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                // An exact CookieHandler peer gets a virtual call through the cached ID. A managed
                // subclass gets a non-virtual call to the Java implementation with a freshly
                // looked-up, uncached ID, so a base call from an override does not loop back into
                // managed code.
                if (GetType() == ThresholdType)
                {
                    JNIEnv.CallVoidMethod(Handle, id_delete_Ljava_lang_String_, __args);
                }
                else
                {
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "delete", "(Ljava/lang/String;)V"), __args);
                }
            }
            finally
            {
                // Runs even when the Java call throws, so the local reference from NewString is
                // released on every path.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        static Delegate GetIteratorHandler()
        {
            if (cb_iterator == null)
            {
                cb_iterator = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_Iterator);
            }
            return cb_iterator;
        }

        static IntPtr n_Iterator(IntPtr jnienv, IntPtr native__this)
        {
            CookieHandler __this = Java.Lang.Object.GetObject<CookieHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle turns the managed iterator into a local reference, which Java
            // receives as the return value.
            return JNIEnv.ToLocalJniHandle(__this.Iterator());
        }

        [Register("iterator", "()Ljava/util/Iterator;", "GetIteratorHandler")]
        public virtual Java.Util.IIterator Iterator()
        {
            if (id_iterator == IntPtr.Zero)
            {
                id_iterator = JNIEnv.GetMethodID(class_ref, "iterator", "()Ljava/util/Iterator;");
            }
            try
            {
                if (GetType() == ThresholdType)
                {
                    // TransferLocalRef makes the returned wrapper take ownership of the local
                    // reference from CallObjectMethod, so this method does not delete it itself.
                    return Java.Lang.Object.GetObject<Java.Util.IIterator>(JNIEnv.CallObjectMethod(Handle, id_iterator), JniHandleOwnership.TransferLocalRef);
                }
                return Java.Lang.Object.GetObject<Java.Util.IIterator>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "iterator", "()Ljava/util/Iterator;")), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        static Delegate GetRead_Ljava_lang_String_Handler()
        {
            if (cb_read_Ljava_lang_String_ == null)
            {
                cb_read_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_Read_Ljava_lang_String_);
            }
            return cb_read_Ljava_lang_String_;
        }

        /// <summary>
        /// Callback for Java calling an overridden read: the managed string result is copied into a
        /// new Java string, and its local reference is returned to the caller.
        /// </summary>
        static IntPtr n_Read_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            CookieHandler __this = Java.Lang.Object.GetObject<CookieHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.NewString(__this.Read(p0));
            return __ret;
        }

        [Register("read", "(Ljava/lang/String;)Ljava/lang/String;", "GetRead_Ljava_lang_String_Handler")]
        public virtual unsafe string Read(string p0)
        {
            if (id_read_Ljava_lang_String_ == IntPtr.Zero)
            {
                id_read_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "read", "(Ljava/lang/String;)Ljava/lang/String;");
            }
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                if (GetType() == ThresholdType)
                {
                    // GetString copies the Java result into a managed string and, with
                    // TransferLocalRef, also releases the returned local reference.
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_read_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                }
                return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "read", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Only the argument reference needs freeing here, because the result reference was
                // already handed to GetString above.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// The two Set overloads are told apart by their JNI signatures, (String, String, int)
        /// versus (Cookie), and each keeps its own cached ID and delegate.
        /// </summary>
        static Delegate GetSet_Ljava_lang_String_Ljava_lang_String_IHandler()
        {
            if (cb_set_Ljava_lang_String_Ljava_lang_String_I == null)
            {
                cb_set_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>)n_Set_Ljava_lang_String_Ljava_lang_String_I);
            }
            return cb_set_Ljava_lang_String_Ljava_lang_String_I;
        }

        /// <summary>
        /// Java passes p2 as a plain int, so only p0 and p1 need converting from JNI handles to
        /// managed strings.
        /// </summary>
        static void n_Set_Ljava_lang_String_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
        {
            CookieHandler __this = Java.Lang.Object.GetObject<CookieHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.Set(p0, p1, p2);
        }

        [Register("set", "(Ljava/lang/String;Ljava/lang/String;I)V", "GetSet_Ljava_lang_String_Ljava_lang_String_IHandler")]
        public virtual unsafe void Set(string p0, string p1, int p2)
        {
            if (id_set_Ljava_lang_String_Ljava_lang_String_I == IntPtr.Zero)
            {
                id_set_Ljava_lang_String_Ljava_lang_String_I = JNIEnv.GetMethodID(class_ref, "set", "(Ljava/lang/String;Ljava/lang/String;I)V");
            }
            // Both string copies are made before the try block; the finally block deletes both, in
            // the same order they were created.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            IntPtr native_p1 = JNIEnv.NewString(p1);
            try
            {
                JValue* __args = stackalloc JValue[3];
                __args[0] = new JValue(native_p0);
                __args[1] = new JValue(native_p1);
                // The int goes straight into its JValue without any JNI reference, so there is
                // nothing to free for it.
                __args[2] = new JValue(p2);
                if (GetType() == ThresholdType)
                {
                    JNIEnv.CallVoidMethod(Handle, id_set_Ljava_lang_String_Ljava_lang_String_I, __args);
                }
                else
                {
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "set", "(Ljava/lang/String;Ljava/lang/String;I)V"), __args);
                }
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
                JNIEnv.DeleteLocalRef(native_p1);
            }
        }

        static Delegate GetSet_Lorg_nanohttpd_protocols_http_content_Cookie_Handler()
        {
            if (cb_set_Lorg_nanohttpd_protocols_http_content_Cookie_ == null)
            {
                cb_set_Lorg_nanohttpd_protocols_http_content_Cookie_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_Set_Lorg_nanohttpd_protocols_http_content_Cookie_);
            }
            return cb_set_Lorg_nanohttpd_protocols_http_content_Cookie_;
        }

        static void n_Set_Lorg_nanohttpd_protocols_http_content_Cookie_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            CookieHandler __this = Java.Lang.Object.GetObject<CookieHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Finds or creates the managed Cookie peer for the incoming handle without taking
            // ownership of Java's reference.
            Cookie p0 = Java.Lang.Object.GetObject<Cookie>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Set(p0);
        }

        [Register("set", "(Lorg/nanohttpd/protocols/http/content/Cookie;)V", "GetSet_Lorg_nanohttpd_protocols_http_content_Cookie_Handler")]
        public virtual unsafe void Set(Cookie p0)
        {
            if (id_set_Lorg_nanohttpd_protocols_http_content_Cookie_ == IntPtr.Zero)
            {
                id_set_Lorg_nanohttpd_protocols_http_content_Cookie_ = JNIEnv.GetMethodID(class_ref, "set", "(Lorg/nanohttpd/protocols/http/content/Cookie;)V");
            }
            try
            {
                JValue* __args = stackalloc JValue[1];
                // The JValue is built from the Cookie peer's existing JNI handle, so no local
                // reference is created here and the finally block has nothing to release.
                __args[0] = new JValue(p0);
                if (GetType() == ThresholdType)
                {
                    JNIEnv.CallVoidMethod(Handle, id_set_Lorg_nanohttpd_protocols_http_content_Cookie_, __args);
                }
                else
                {
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "set", "(Lorg/nanohttpd/protocols/http/content/Cookie;)V"), __args);
                }
            }
            finally
            {
            }
        }

        static Delegate GetUnloadQueue_Lorg_nanohttpd_protocols_http_response_Response_Handler()
        {
            if (cb_unloadQueue_Lorg_nanohttpd_protocols_http_response_Response_ == null)
            {
                cb_unloadQueue_Lorg_nanohttpd_protocols_http_response_Response_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_UnloadQueue_Lorg_nanohttpd_protocols_http_response_Response_);
            }
            return cb_unloadQueue_Lorg_nanohttpd_protocols_http_response_Response_;
        }

        static void n_UnloadQueue_Lorg_nanohttpd_protocols_http_response_Response_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            CookieHandler __this = Java.Lang.Object.GetObject<CookieHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Response argument is wrapped as a managed peer the same way, with ownership left
            // on the Java side.
            global::Org.Nanohttpd.Protocols.Http.Response.Response p0 = Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Response.Response>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.UnloadQueue(p0);
        }

        [Register("unloadQueue", "(Lorg/nanohttpd/protocols/http/response/Response;)V", "GetUnloadQueue_Lorg_nanohttpd_protocols_http_response_Response_Handler")]
        public virtual unsafe void UnloadQueue(global::Org.Nanohttpd.Protocols.Http.Response.Response p0)
        {
            // The method ID is cached on the first call; later calls on an exact CookieHandler
            // reuse it.
            if (id_unloadQueue_Lorg_nanohttpd_protocols_http_response_Response_ == IntPtr.Zero)
            {
                id_unloadQueue_Lorg_nanohttpd_protocols_http_response_Response_ = JNIEnv.GetMethodID(class_ref, "unloadQueue", "(Lorg/nanohttpd/protocols/http/response/Response;)V");
            }
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                // Same dispatch rule as the other methods: a virtual call for an exact
                // CookieHandler, and a non-virtual call to the Java unloadQueue for managed
                // subclasses, so an override calling base does not recurse.
                if (GetType() == ThresholdType)
                {
                    JNIEnv.CallVoidMethod(Handle, id_unloadQueue_Lorg_nanohttpd_protocols_http_response_Response_, __args);
                }
                else
                {
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "unloadQueue", "(Lorg/nanohttpd/protocols/http/response/Response;)V"), __args);
                }
            }
            finally
            {
            }
        }
    }
}
