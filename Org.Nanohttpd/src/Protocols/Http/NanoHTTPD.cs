/*
 * Exposes the Java NanoHTTPD server class to managed code through JNI. Each member looks up a Java
 * field or method ID once, caches it in a static field, and forwards the access to the Java object
 * behind Handle. Each overridable member is paired with a static n_ callback, whose delegate a
 * Get…Handler method builds lazily, so that Java can call a managed override. The wrappers make a
 * virtual JNI call when the runtime type equals ThresholdType and a nonvirtual call to the Java
 * base otherwise, so a managed override that calls base does not come back into itself. Arguments
 * are turned into JNI local references before each call and released in finally blocks, while
 * returned objects are wrapped together with ownership of their local reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Org.Nanohttpd.Protocols.Http {
    [Register ("org/nanohttpd/protocols/http/NanoHTTPD", DoNotGenerateAcw = true)]
    public abstract partial class NanoHTTPD : Java.Lang.Object {
        /// <summary>
        /// Managed peer of the Java exception nested in NanoHTTPD, registered under its Java name
        /// with the $ separator. Its only constructor is internal and takes an existing handle, so
        /// managed code can wrap exceptions thrown from Java but cannot create new ones here.
        /// </summary>
        [Register ("org/nanohttpd/protocols/http/NanoHTTPD$ResponseException", DoNotGenerateAcw = true)]
        public sealed class ResponseException : Java.Lang.Exception {
            /// <summary>
            /// Holds the class reference that FindClass fills on the first read of class_ref and
            /// reuses on later reads; it stays IntPtr.Zero until then.
            /// </summary>
            internal static IntPtr java_class_handle;

            /// <summary>
            /// Wraps an exception object that already exists in Java; transfer tells the base
            /// whether this peer takes over the local reference or leaves it with the caller.
            /// </summary>
            internal ResponseException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Declared with new so that lookups inside this nested type use the exception's own
            /// Java class rather than the inherited member of the same name.
            /// </summary>
            internal static new IntPtr class_ref {
                get { return JNIEnv.FindClass ("org/nanohttpd/protocols/http/NanoHTTPD$ResponseException", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override Type ThresholdType {
                get { return typeof (NanoHTTPD.ResponseException); }
            }

            /// <summary>
            /// Calls getStatus on the Java exception and wraps the result with TransferLocalRef, so
            /// the Status wrapper owns the local reference that CallObjectMethod returned and no
            /// explicit delete is needed.
            /// </summary>
            public Org.Nanohttpd.Protocols.Http.Response.Status Status {
                [Android.Runtime.RegisterAttribute ("getStatus", "()Lorg/nanohttpd/protocols/http/response/Status;", "GetGetStatusHandler")]
                get {
                    // The method ID is resolved once and kept in id_getStatus; later reads skip
                    // the lookup and go straight to the call.
                    if (id_getStatus == IntPtr.Zero)
                        id_getStatus = JNIEnv.GetMethodID (class_ref, "getStatus", "()Lorg/nanohttpd/protocols/http/response/Status;");
                    try {
                        return Java.Lang.Object.GetObject<Org.Nanohttpd.Protocols.Http.Response.Status> (JNIEnv.CallObjectMethod  (Handle, id_getStatus), JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }
        
            // Metadata.xml XPath constructor reference: path="/api/package[@name='org.nanohttpd.protocols.http']/class[@name='NanoHTTPD.ResponseException']/constructor[@name='NanoHTTPD.ResponseException' and count(parameter)=2 and parameter[1][@type='org.nanohttpd.protocols.http.response.Status'] and parameter[2][@type='java.lang.String']]"
            static IntPtr id_ctor_Lorg_nanohttpd_protocols_http_response_Status_Ljava_lang_String_;
            // Metadata.xml XPath constructor reference: path="/api/package[@name='org.nanohttpd.protocols.http']/class[@name='NanoHTTPD.ResponseException']/constructor[@name='NanoHTTPD.ResponseException' and count(parameter)=3 and parameter[1][@type='org.nanohttpd.protocols.http.response.Status'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Exception']]"
            static IntPtr id_ctor_Lorg_nanohttpd_protocols_http_response_Status_Ljava_lang_String_Ljava_lang_Exception_;
            static IntPtr id_getStatus;
        }

        /// <summary>
        /// Field ID for the static Java Pattern; it is zero until the first read of
        /// ContentDispositionAttributePattern resolves it.
        /// </summary>
        static IntPtr CONTENT_DISPOSITION_ATTRIBUTE_PATTERN_jfieldId;

        /// <summary>
        /// Returns the Pattern object that lives in the Java static field instead of compiling
        /// ContentDispositionAttributeRegex in .NET, so matching follows Java regex rules. Each
        /// read fetches the field again and wraps a new local reference.
        /// </summary>
        [Register ("CONTENT_DISPOSITION_ATTRIBUTE_PATTERN")]
        public static Java.Util.Regex.Pattern ContentDispositionAttributePattern {
            get {
                if (CONTENT_DISPOSITION_ATTRIBUTE_PATTERN_jfieldId == IntPtr.Zero)
                    CONTENT_DISPOSITION_ATTRIBUTE_PATTERN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_DISPOSITION_ATTRIBUTE_PATTERN", "Ljava/util/regex/Pattern;");
                // GetStaticObjectField yields a fresh local reference; passing TransferLocalRef on
                // the next line makes the wrapper responsible for releasing it.
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONTENT_DISPOSITION_ATTRIBUTE_PATTERN_jfieldId);
                return Java.Lang.Object.GetObject<Java.Util.Regex.Pattern> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Group 1 captures the attribute name in letters and group 2 captures the value between
        /// quote characters; the value may not contain a quote or ^. Example: the text  name="file"
        /// gives group 1 = name and group 2 = file. Spaces, tabs and | are allowed around the name
        /// and the equals sign.
        /// </summary>
        [Register ("CONTENT_DISPOSITION_ATTRIBUTE_REGEX")]
        public const string ContentDispositionAttributeRegex = "[ |\t]*([a-zA-Z]*)[ |\t]*=[ |\t]*['|\"]([^\"^']*)['|\"]";

        /// <summary>
        /// Field ID cache for the static Pattern that ContentDispositionPattern reads; it is
        /// resolved on the first read.
        /// </summary>
        static IntPtr CONTENT_DISPOSITION_PATTERN_jfieldId;

        /// <summary>
        /// Reads the Java-compiled Pattern for ContentDispositionRegex on every access; nothing is
        /// cached on the managed side except the field ID.
        /// </summary>
        [Register ("CONTENT_DISPOSITION_PATTERN")]
        public static Java.Util.Regex.Pattern ContentDispositionPattern {
            get {
                if (CONTENT_DISPOSITION_PATTERN_jfieldId == IntPtr.Zero)
                    CONTENT_DISPOSITION_PATTERN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_DISPOSITION_PATTERN", "Ljava/util/regex/Pattern;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONTENT_DISPOSITION_PATTERN_jfieldId);
                return Java.Lang.Object.GetObject<Java.Util.Regex.Pattern> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Group 1 takes the header name up to and including the colon, and group 2 takes the rest
        /// of the line unchanged. Example: Content-Disposition: form-data; name="a" gives group 2 =
        /// " form-data; name="a"", with its leading space kept.
        /// </summary>
        [Register ("CONTENT_DISPOSITION_REGEX")]
        public const string ContentDispositionRegex = "([ |\t]*Content-Disposition[ |\t]*:)(.*)";

        /// <summary>
        /// Field ID cache for the static Pattern behind ContentTypePattern; zero until first use.
        /// </summary>
        static IntPtr CONTENT_TYPE_PATTERN_jfieldId;

        /// <summary>
        /// Wraps the Java Pattern compiled for ContentTypeRegex; each read creates a new managed
        /// wrapper for a new local reference.
        /// </summary>
        [Register ("CONTENT_TYPE_PATTERN")]
        public static Java.Util.Regex.Pattern ContentTypePattern {
            get {
                if (CONTENT_TYPE_PATTERN_jfieldId == IntPtr.Zero)
                    CONTENT_TYPE_PATTERN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_TYPE_PATTERN", "Ljava/util/regex/Pattern;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONTENT_TYPE_PATTERN_jfieldId);
                return Java.Lang.Object.GetObject<Java.Util.Regex.Pattern> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The literal header name is written in lower case; group 2 keeps everything after the
        /// colon. Example: content-type: text/plain gives group 2 = " text/plain".
        /// </summary>
        [Register ("CONTENT_TYPE_REGEX")]
        public const string ContentTypeRegex = "([ |\t]*content-type[ |\t]*:)(.*)";

        /// <summary>
        /// Field ID cache for the static Java logger field.
        /// </summary>
        static IntPtr LOG_jfieldId;

        /// <summary>
        /// Returns the logger stored in the static Java field. It is static, so every server
        /// instance reads the same field, and each read wraps a new local reference.
        /// </summary>
        [Register ("LOG")]
        public static Java.Util.Logging.Logger Log {
            get {
                if (LOG_jfieldId == IntPtr.Zero)
                    LOG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LOG", "Ljava/util/logging/Logger;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LOG_jfieldId);
                return Java.Lang.Object.GetObject<Java.Util.Logging.Logger> (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Register ties each constant to its Java name. C# const values are copied into calling
        /// assemblies when they are built, so callers keep the value they were compiled against.
        /// </summary>
        [Register ("MIME_HTML")]
        public const string MimeHtml = "text/html";

        [Register ("MIME_PLAINTEXT")]
        public const string MimePlaintext = "text/plain";

        /// <summary>
        /// This is inlined as a literal in the same way as the MIME constants above.
        /// </summary>
        [Register ("SOCKET_READ_TIMEOUT")]
        public const int SocketReadTimeout = 5000;

        /// <summary>
        /// Instance field ID for asyncRunner, which the getter and setter below share and which is
        /// resolved by whichever of them runs first.
        /// </summary>
        static IntPtr asyncRunner_jfieldId;

        /// <summary>
        /// Reads and writes the protected Java field directly, without calling any Java method.
        /// Assigning here therefore bypasses SetAsyncRunner and any override of it.
        /// </summary>
        [Register ("asyncRunner")]
        protected Org.Nanohttpd.Protocols.Http.Threading.IAsyncRunner AsyncRunner {
            get {
                if (asyncRunner_jfieldId == IntPtr.Zero)
                    asyncRunner_jfieldId = JNIEnv.GetFieldID (class_ref, "asyncRunner", "Lorg/nanohttpd/protocols/http/threading/IAsyncRunner;");
                // GetObjectField returns a local reference, which the wrapper takes over through
                // TransferLocalRef.
                IntPtr __ret = JNIEnv.GetObjectField (Handle, asyncRunner_jfieldId);
                return Java.Lang.Object.GetObject<Org.Nanohttpd.Protocols.Http.Threading.IAsyncRunner> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (asyncRunner_jfieldId == IntPtr.Zero)
                    asyncRunner_jfieldId = JNIEnv.GetFieldID (class_ref, "asyncRunner", "Lorg/nanohttpd/protocols/http/threading/IAsyncRunner;");
                // Turns the managed runner into a local reference, or zero for null. The Java
                // field keeps its own reference to the object once SetField has stored it, so the
                // local one is deleted in finally.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, asyncRunner_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Instance field ID for the Java int field myPort, shared by both accessors.
        /// </summary>
        static IntPtr myPort_jfieldId;

        /// <summary>
        /// Accesses the Java int field directly. A primitive needs no conversion or local
        /// reference, so the setter has nothing to release and the finally block is empty.
        /// </summary>
        [Register ("myPort")]
        public int MyPort {
            get {
                if (myPort_jfieldId == IntPtr.Zero)
                    myPort_jfieldId = JNIEnv.GetFieldID (class_ref, "myPort", "I");
                return JNIEnv.GetIntField (Handle, myPort_jfieldId);
            }
            set {
                if (myPort_jfieldId == IntPtr.Zero)
                    myPort_jfieldId = JNIEnv.GetFieldID (class_ref, "myPort", "I");
                try {
                    JNIEnv.SetField (Handle, myPort_jfieldId, value);
                } finally {
                }
            }
        }

        /// <summary>
        /// Holds the NanoHTTPD class reference that FindClass fills on the first read of class_ref.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every method and field ID lookup in this class resolves against this class reference.
        /// </summary>
        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass ("org/nanohttpd/protocols/http/NanoHTTPD", ref java_class_handle); }
        }

        /// <summary>
        /// Names the Java class whose own implementations the nonvirtual branches call when this
        /// instance is a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Each overridable wrapper compares this with GetType(). When they are equal the Java
        /// method is called virtually; when they differ the instance is a managed subclass and the
        /// Java base method is called nonvirtually.
        /// </summary>
        protected override Type ThresholdType {
            get { return typeof (NanoHTTPD); }
        }

        /// <summary>
        /// Used when Java hands an existing NanoHTTPD object to managed code; the peer wraps that
        /// reference instead of creating a new Java object.
        /// </summary>
        protected NanoHTTPD (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
        
        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.nanohttpd.protocols.http']/class[@name='NanoHTTPD']/constructor[@name='NanoHTTPD' and count(parameter)=1 and parameter[1][@type='int']]"
        static IntPtr id_ctor_I;
        /// <summary>
        /// Creates a new Java server object through the Java constructor that takes one int,
        /// passing p0 through unchanged.
        /// </summary>
        [Register (".ctor", "(I)V", "")]
        public unsafe NanoHTTPD (int p0)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already present when the peer was built around an existing Java object;
            // in that case no second Java instance is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // The argument block lives on the stack and is only read by the JNI calls inside
                // this try block.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // For a managed subclass, StartCreateInstance instantiates the Java callable
                // wrapper class of that subclass, so Java virtual calls reach the managed
                // overrides. FinishCreateInstance then runs the Java constructor with the same
                // signature and arguments.
                if (GetType () != typeof (NanoHTTPD)) {
                    SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "(I)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "(I)V", __args);
                    return;
                }

                // Reached only when the runtime type is NanoHTTPD itself; it caches the
                // constructor ID and instantiates class_ref directly.
                if (id_ctor_I == IntPtr.Zero)
                    id_ctor_I = JNIEnv.GetMethodID (class_ref, "<init>", "(I)V");
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor_I, __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_I, __args);
            } finally {
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.nanohttpd.protocols.http']/class[@name='NanoHTTPD']/constructor[@name='NanoHTTPD' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
        static IntPtr id_ctor_Ljava_lang_String_I;
        /// <summary>
        /// Uses the same two-step creation as the int overload; the string is first converted to a
        /// Java string, and p1 is passed through unchanged.
        /// </summary>
        [Register (".ctor", "(Ljava/lang/String;I)V", "")]
        public unsafe NanoHTTPD (string p0, int p1)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Both constructor steps read this Java string's local reference. The reference is
            // deleted in finally, whether construction succeeds or throws.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_p0);
                __args [1] = new JValue (p1);
                if (GetType () != typeof (NanoHTTPD)) {
                    SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;I)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;I)V", __args);
                    return;
                }

                if (id_ctor_Ljava_lang_String_I == IntPtr.Zero)
                    id_ctor_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;I)V");
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_I, __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_I, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Keeping the delegate in a static field means it is created only once and stays reachable
        /// for as long as Java may call through it.
        /// </summary>
        static Delegate cb_getHostname;
        /// <summary>
        /// The runtime finds this method by the name given as the third argument of Register on
        /// Hostname, and asks it for the callback when a managed subclass is registered with Java.
        /// </summary>
        static Delegate GetGetHostnameHandler ()
        {
            if (cb_getHostname == null)
                cb_getHostname = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHostname);
            return cb_getHostname;
        }

        /// <summary>
        /// Java calls this when a managed subclass overrides Hostname. It finds the managed peer
        /// for the Java object without taking ownership of Java's reference, reads the property,
        /// and returns a new Java string as a local reference.
        /// </summary>
        static IntPtr n_GetHostname (IntPtr jnienv, IntPtr native__this)
        {
            NanoHTTPD __this = Java.Lang.Object.GetObject<NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Hostname);
        }

        static IntPtr id_getHostname;
        /// <summary>
        /// Returns the result of Java's getHostname. The nonvirtual branch matters when a subclass
        /// override calls base.Hostname: a virtual call would reach the subclass's Java wrapper and
        /// come straight back into the override.
        /// </summary>
        public virtual string Hostname {
            [Register ("getHostname", "()Ljava/lang/String;", "GetGetHostnameHandler")]
            get {
                // Only the virtual path uses this cached ID; the nonvirtual branch resolves
                // getHostname on ThresholdClass again on every read.
                if (id_getHostname == IntPtr.Zero)
                    id_getHostname = JNIEnv.GetMethodID (class_ref, "getHostname", "()Ljava/lang/String;");
                try {
                    // GetString copies the Java string into a managed string and, with
                    // TransferLocalRef, releases the local reference afterwards.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getHostname), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHostname", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static IntPtr id_isAlive;
        /// <summary>
        /// The C# property is not virtual, so no managed override can exist, and the Java method is
        /// called virtually in every case.
        /// </summary>
        public bool IsAlive {
            [Register ("isAlive", "()Z", "GetIsAliveHandler")]
            get {
                if (id_isAlive == IntPtr.Zero)
                    id_isAlive = JNIEnv.GetMethodID (class_ref, "isAlive", "()Z");
                try {
                    return JNIEnv.CallBooleanMethod (Handle, id_isAlive);
                } finally {
                }
            }
        }

        static IntPtr id_getListeningPort;
        /// <summary>
        /// Calls getListeningPort on every read; no value is kept on the managed side, so each read
        /// asks the Java object again.
        /// </summary>
        public int ListeningPort {
            [Register ("getListeningPort", "()I", "GetGetListeningPortHandler")]
            get {
                if (id_getListeningPort == IntPtr.Zero)
                    id_getListeningPort = JNIEnv.GetMethodID (class_ref, "getListeningPort", "()I");
                try {
                    return JNIEnv.CallIntMethod (Handle, id_getListeningPort);
                } finally {
                }
            }
        }

        /// <summary>
        /// Callback delegate for getMyServerSocket, built on first request and reused afterwards.
        /// </summary>
        static Delegate cb_getMyServerSocket;
        static Delegate GetGetMyServerSocketHandler ()
        {
            if (cb_getMyServerSocket == null)
                cb_getMyServerSocket = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMyServerSocket);
            return cb_getMyServerSocket;
        }

        /// <summary>
        /// Hands Java a fresh local reference to the socket that the managed override returns; a
        /// null socket becomes a zero handle, which Java sees as null.
        /// </summary>
        static IntPtr n_GetMyServerSocket (IntPtr jnienv, IntPtr native__this)
        {
            NanoHTTPD __this = Java.Lang.Object.GetObject<NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.MyServerSocket);
        }

        static IntPtr id_getMyServerSocket;
        /// <summary>
        /// Returns the ServerSocket that Java's getMyServerSocket gives back, with the wrapper
        /// owning the returned local reference; a subclass that calls base reaches the Java
        /// implementation through the nonvirtual branch.
        /// </summary>
        public virtual Java.Net.ServerSocket MyServerSocket {
            [Register ("getMyServerSocket", "()Ljava/net/ServerSocket;", "GetGetMyServerSocketHandler")]
            get {
                if (id_getMyServerSocket == IntPtr.Zero)
                    id_getMyServerSocket = JNIEnv.GetMethodID (class_ref, "getMyServerSocket", "()Ljava/net/ServerSocket;");
                try {
                    if (GetType () == ThresholdType)
                        return Java.Lang.Object.GetObject<Java.Net.ServerSocket> (JNIEnv.CallObjectMethod (Handle, id_getMyServerSocket), JniHandleOwnership.TransferLocalRef);
                    else
                        return Java.Lang.Object.GetObject<Java.Net.ServerSocket> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMyServerSocket", "()Ljava/net/ServerSocket;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Getter callback delegate for the server socket factory; the setter has a separate
        /// delegate and handler below.
        /// </summary>
        static Delegate cb_getServerSocketFactory;
        static Delegate GetGetServerSocketFactoryHandler ()
        {
            if (cb_getServerSocketFactory == null)
                cb_getServerSocketFactory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetServerSocketFactory);
            return cb_getServerSocketFactory;
        }

        /// <summary>
        /// Returns the factory from the managed getter to Java as a new local reference, or as zero
        /// for null.
        /// </summary>
        static IntPtr n_GetServerSocketFactory (IntPtr jnienv, IntPtr native__this)
        {
            NanoHTTPD __this = Java.Lang.Object.GetObject<NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ServerSocketFactory);
        }

        /// <summary>
        /// Setter callback delegate; Java reaches it through the connector named on the setter's
        /// Register attribute.
        /// </summary>
        static Delegate cb_setServerSocketFactory_Lorg_nanohttpd_util_IFactoryThrowing_;
        static Delegate GetSetServerSocketFactory_Lorg_nanohttpd_util_IFactoryThrowing_Handler ()
        {
            if (cb_setServerSocketFactory_Lorg_nanohttpd_util_IFactoryThrowing_ == null)
                cb_setServerSocketFactory_Lorg_nanohttpd_util_IFactoryThrowing_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetServerSocketFactory_Lorg_nanohttpd_util_IFactoryThrowing_);
            return cb_setServerSocketFactory_Lorg_nanohttpd_util_IFactoryThrowing_;
        }

        /// <summary>
        /// Wraps the factory that Java passed without taking its reference, then assigns it through
        /// the managed property, so a subclass override of the setter runs.
        /// </summary>
        static void n_SetServerSocketFactory_Lorg_nanohttpd_util_IFactoryThrowing_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            NanoHTTPD __this = Java.Lang.Object.GetObject<NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Org.Nanohttpd.Util.IFactoryThrowing p0 = Java.Lang.Object.GetObject<Org.Nanohttpd.Util.IFactoryThrowing> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ServerSocketFactory = p0;
        }

        /// <summary>
        /// The getter and setter have separate method IDs because they call different Java methods;
        /// each is resolved on its own first use.
        /// </summary>
        static IntPtr id_getServerSocketFactory;
        static IntPtr id_setServerSocketFactory_Lorg_nanohttpd_util_IFactoryThrowing_;
        /// <summary>
        /// The getter and setter map to getServerSocketFactory and setServerSocketFactory. A
        /// managed subclass that overrides either accessor still reaches the Java implementation
        /// through base, by way of the nonvirtual branch.
        /// </summary>
        public virtual Org.Nanohttpd.Util.IFactoryThrowing ServerSocketFactory {
            [Register ("getServerSocketFactory", "()Lorg/nanohttpd/util/IFactoryThrowing;", "GetGetServerSocketFactoryHandler")]
            get {
                if (id_getServerSocketFactory == IntPtr.Zero)
                    id_getServerSocketFactory = JNIEnv.GetMethodID (class_ref, "getServerSocketFactory", "()Lorg/nanohttpd/util/IFactoryThrowing;");
                try {
                    if (GetType () == ThresholdType)
                        return Java.Lang.Object.GetObject<Org.Nanohttpd.Util.IFactoryThrowing> (JNIEnv.CallObjectMethod (Handle, id_getServerSocketFactory), JniHandleOwnership.TransferLocalRef);
                    else
                        return Java.Lang.Object.GetObject<Org.Nanohttpd.Util.IFactoryThrowing> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getServerSocketFactory", "()Lorg/nanohttpd/util/IFactoryThrowing;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setServerSocketFactory", "(Lorg/nanohttpd/util/IFactoryThrowing;)V", "GetSetServerSocketFactory_Lorg_nanohttpd_util_IFactoryThrowing_Handler")]
            set {
                if (id_setServerSocketFactory_Lorg_nanohttpd_util_IFactoryThrowing_ == IntPtr.Zero)
                    id_setServerSocketFactory_Lorg_nanohttpd_util_IFactoryThrowing_ = JNIEnv.GetMethodID (class_ref, "setServerSocketFactory", "(Lorg/nanohttpd/util/IFactoryThrowing;)V");
                try {
                    // A heap array is used here instead of stackalloc; in both forms the single
                    // argument is only read during the call.
                    JValue[] __args = new JValue [1];
                    // The value is passed by its existing handle, so no local reference is created
                    // and none has to be released afterwards.
                    __args [0] = new JValue (value);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setServerSocketFactory_Lorg_nanohttpd_util_IFactoryThrowing_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setServerSocketFactory", "(Lorg/nanohttpd/util/IFactoryThrowing;)V"), __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Getter callback delegate for the temp file manager factory, created on first request.
        /// </summary>
        static Delegate cb_getTempFileManagerFactory;
        static Delegate GetGetTempFileManagerFactoryHandler ()
        {
            if (cb_getTempFileManagerFactory == null)
                cb_getTempFileManagerFactory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTempFileManagerFactory);
            return cb_getTempFileManagerFactory;
        }

        /// <summary>
        /// Gives Java a new local reference to whatever factory the managed getter returns.
        /// </summary>
        static IntPtr n_GetTempFileManagerFactory (IntPtr jnienv, IntPtr native__this)
        {
            NanoHTTPD __this = Java.Lang.Object.GetObject<NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.TempFileManagerFactory);
        }

        static Delegate cb_setTempFileManagerFactory_Lorg_nanohttpd_util_IFactory_;
        static Delegate GetSetTempFileManagerFactory_Lorg_nanohttpd_util_IFactory_Handler ()
        {
            if (cb_setTempFileManagerFactory_Lorg_nanohttpd_util_IFactory_ == null)
                cb_setTempFileManagerFactory_Lorg_nanohttpd_util_IFactory_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTempFileManagerFactory_Lorg_nanohttpd_util_IFactory_);
            return cb_setTempFileManagerFactory_Lorg_nanohttpd_util_IFactory_;
        }

        /// <summary>
        /// Wraps Java's argument without owning it and routes it through the managed setter, so
        /// overrides take effect.
        /// </summary>
        static void n_SetTempFileManagerFactory_Lorg_nanohttpd_util_IFactory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            NanoHTTPD __this = Java.Lang.Object.GetObject<NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Org.Nanohttpd.Util.IFactory p0 = Java.Lang.Object.GetObject<Org.Nanohttpd.Util.IFactory> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.TempFileManagerFactory = p0;
        }

        static IntPtr id_getTempFileManagerFactory;
        static IntPtr id_setTempFileManagerFactory_Lorg_nanohttpd_util_IFactory_;
        /// <summary>
        /// Forwards to getTempFileManagerFactory and setTempFileManagerFactory in Java. It follows
        /// the same dispatch rule as ServerSocketFactory: a virtual call for a plain wrapper and a
        /// nonvirtual call on ThresholdClass for a subclass.
        /// </summary>
        public virtual Org.Nanohttpd.Util.IFactory TempFileManagerFactory {
            [Register ("getTempFileManagerFactory", "()Lorg/nanohttpd/util/IFactory;", "GetGetTempFileManagerFactoryHandler")]
            get {
                if (id_getTempFileManagerFactory == IntPtr.Zero)
                    id_getTempFileManagerFactory = JNIEnv.GetMethodID (class_ref, "getTempFileManagerFactory", "()Lorg/nanohttpd/util/IFactory;");
                try {
                    if (GetType () == ThresholdType)
                        return Java.Lang.Object.GetObject<Org.Nanohttpd.Util.IFactory> (JNIEnv.CallObjectMethod (Handle, id_getTempFileManagerFactory), JniHandleOwnership.TransferLocalRef);
                    else
                        return Java.Lang.Object.GetObject<Org.Nanohttpd.Util.IFactory> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTempFileManagerFactory", "()Lorg/nanohttpd/util/IFactory;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setTempFileManagerFactory", "(Lorg/nanohttpd/util/IFactory;)V", "GetSetTempFileManagerFactory_Lorg_nanohttpd_util_IFactory_Handler")]
            set {
                if (id_setTempFileManagerFactory_Lorg_nanohttpd_util_IFactory_ == IntPtr.Zero)
                    id_setTempFileManagerFactory_Lorg_nanohttpd_util_IFactory_ = JNIEnv.GetMethodID (class_ref, "setTempFileManagerFactory", "(Lorg/nanohttpd/util/IFactory;)V");
                try {
                    JValue[] __args = new JValue [1];
                    // The factory goes across as its current handle, or as zero for null, and
                    // nothing is allocated that would need freeing.
                    __args [0] = new JValue (value);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setTempFileManagerFactory_Lorg_nanohttpd_util_IFactory_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTempFileManagerFactory", "(Lorg/nanohttpd/util/IFactory;)V"), __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached callback delegate so that Java can invoke a managed CloseAllConnections override.
        /// </summary>
        static Delegate cb_closeAllConnections;
        static Delegate GetCloseAllConnectionsHandler ()
        {
            if (cb_closeAllConnections == null)
                cb_closeAllConnections = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloseAllConnections);
            return cb_closeAllConnections;
        }

        /// <summary>
        /// Finds the managed peer for the Java object and runs its CloseAllConnections, which is
        /// the override when a subclass has one.
        /// </summary>
        static void n_CloseAllConnections (IntPtr jnienv, IntPtr native__this)
        {
            NanoHTTPD __this = Java.Lang.Object.GetObject<NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CloseAllConnections ();
        }

        static IntPtr id_closeAllConnections;
        /// <summary>
        /// Forwards to Java's closeAllConnections, which has no arguments and no result, so there
        /// is nothing to convert or release.
        /// </summary>
        [Register ("closeAllConnections", "()V", "GetCloseAllConnectionsHandler")]
        public virtual void CloseAllConnections ()
        {
            if (id_closeAllConnections == IntPtr.Zero)
                id_closeAllConnections = JNIEnv.GetMethodID (class_ref, "closeAllConnections", "()V");
            try {
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_closeAllConnections);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "closeAllConnections", "()V"));
            } finally {
            }
        }

        /// <summary>
        /// Callback delegate for createClientHandler, which takes the socket and input stream that
        /// Java supplies.
        /// </summary>
        static Delegate cb_createClientHandler_Ljava_net_Socket_Ljava_io_InputStream_;
        static Delegate GetCreateClientHandler_Ljava_net_Socket_Ljava_io_InputStream_Handler ()
        {
            if (cb_createClientHandler_Ljava_net_Socket_Ljava_io_InputStream_ == null)
                cb_createClientHandler_Ljava_net_Socket_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateClientHandler_Ljava_net_Socket_Ljava_io_InputStream_);
            return cb_createClientHandler_Ljava_net_Socket_Ljava_io_InputStream_;
        }

        /// <summary>
        /// InputStreamInvoker presents Java's InputStream as a System.IO.Stream, so a managed
        /// override can read it as a .NET stream. Neither the socket nor the stream reference is
        /// taken over from Java.
        /// </summary>
        static IntPtr n_CreateClientHandler_Ljava_net_Socket_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            NanoHTTPD __this = Java.Lang.Object.GetObject<NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Java.Net.Socket p0 = Java.Lang.Object.GetObject<Java.Net.Socket> (native_p0, JniHandleOwnership.DoNotTransfer);
            System.IO.Stream p1 = InputStreamInvoker.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
            // The managed ClientHandler goes back to Java as a new local reference, which Java
            // then owns.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateClientHandler (p0, p1));
            return __ret;
        }

        static IntPtr id_createClientHandler_Ljava_net_Socket_Ljava_io_InputStream_;
        /// <summary>
        /// Does the reverse conversion: InputStreamAdapter exposes the managed Stream to Java as an
        /// InputStream local reference, which is deleted in finally once Java returns. The
        /// ClientHandler wrapper takes ownership of the returned reference.
        /// </summary>
        [Register ("createClientHandler", "(Ljava/net/Socket;Ljava/io/InputStream;)Lorg/nanohttpd/protocols/http/ClientHandler;", "GetCreateClientHandler_Ljava_net_Socket_Ljava_io_InputStream_Handler")]
        protected virtual unsafe ClientHandler CreateClientHandler (Java.Net.Socket p0, System.IO.Stream p1)
        {
            if (id_createClientHandler_Ljava_net_Socket_Ljava_io_InputStream_ == IntPtr.Zero)
                id_createClientHandler_Ljava_net_Socket_Ljava_io_InputStream_ = JNIEnv.GetMethodID (class_ref, "createClientHandler", "(Ljava/net/Socket;Ljava/io/InputStream;)Lorg/nanohttpd/protocols/http/ClientHandler;");
            IntPtr native_p1 = InputStreamAdapter.ToLocalJniHandle (p1);
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (native_p1);
                if (GetType () == ThresholdType)
                    return Java.Lang.Object.GetObject<ClientHandler> (JNIEnv.CallObjectMethod (Handle, id_createClientHandler_Ljava_net_Socket_Ljava_io_InputStream_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return Java.Lang.Object.GetObject<ClientHandler> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createClientHandler", "(Ljava/net/Socket;Ljava/io/InputStream;)Lorg/nanohttpd/protocols/http/ClientHandler;"), __args), JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p1);
            }
        }

        /// <summary>
        /// Callback delegate for createServerRunnable, whose single int argument reaches the
        /// managed override unchanged.
        /// </summary>
        static Delegate cb_createServerRunnable_I;
        static Delegate GetCreateServerRunnable_IHandler ()
        {
            if (cb_createServerRunnable_I == null)
                cb_createServerRunnable_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_CreateServerRunnable_I);
            return cb_createServerRunnable_I;
        }

        static IntPtr n_CreateServerRunnable_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            NanoHTTPD __this = Java.Lang.Object.GetObject<NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.CreateServerRunnable (p0));
        }

        static IntPtr id_createServerRunnable_I;
        /// <summary>
        /// The Java signature returns ServerRunnable, but this wrapper exposes the result only
        /// through the IRunnable interface. p0 is passed to Java unchanged.
        /// </summary>
        [Register ("createServerRunnable", "(I)Lorg/nanohttpd/protocols/http/ServerRunnable;", "GetCreateServerRunnable_IHandler")]
        protected virtual unsafe Java.Lang.IRunnable CreateServerRunnable (int p0)
        {
            if (id_createServerRunnable_I == IntPtr.Zero)
                id_createServerRunnable_I = JNIEnv.GetMethodID (class_ref, "createServerRunnable", "(I)Lorg/nanohttpd/protocols/http/ServerRunnable;");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    return Java.Lang.Object.GetObject<Java.Lang.IRunnable> (JNIEnv.CallObjectMethod (Handle, id_createServerRunnable_I, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return Java.Lang.Object.GetObject<Java.Lang.IRunnable> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createServerRunnable", "(I)Lorg/nanohttpd/protocols/http/ServerRunnable;"), __args), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static IntPtr id_decodeParameters_Ljava_lang_String_;
        static IntPtr id_decodeParameters_Ljava_util_Map_;
        static IntPtr id_decodePercent_Ljava_lang_String_;
        static IntPtr id_getMimeTypeForFile_Ljava_lang_String_;
        static IntPtr id_makeSSLSocketFactory_Ljava_lang_String_arrayC;
        static IntPtr id_makeSSLSocketFactory_Ljava_security_KeyStore_Ljavax_net_ssl_KeyManagerFactory_;
        static IntPtr id_makeSSLSocketFactory_Ljava_security_KeyStore_arrayLjavax_net_ssl_KeyManager_;

        /// <summary>
        /// Callback delegate for makeSecure; Java passes it a socket factory and a String array.
        /// </summary>
        static Delegate cb_makeSecure_Ljavax_net_ssl_SSLServerSocketFactory_arrayLjava_lang_String_;
        static Delegate GetMakeSecure_Ljavax_net_ssl_SSLServerSocketFactory_arrayLjava_lang_String_Handler ()
        {
            if (cb_makeSecure_Ljavax_net_ssl_SSLServerSocketFactory_arrayLjava_lang_String_ == null)
                cb_makeSecure_Ljavax_net_ssl_SSLServerSocketFactory_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_MakeSecure_Ljavax_net_ssl_SSLServerSocketFactory_arrayLjava_lang_String_);
            return cb_makeSecure_Ljavax_net_ssl_SSLServerSocketFactory_arrayLjava_lang_String_;
        }

        /// <summary>
        /// GetArray copies the Java String array into a new managed array. After the override
        /// returns, CopyArray writes the managed elements back into the Java array, so element
        /// changes made by the override are seen by Java. A null array skips the copy-back.
        /// </summary>
        static void n_MakeSecure_Ljavax_net_ssl_SSLServerSocketFactory_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            NanoHTTPD __this = Java.Lang.Object.GetObject<NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Javax.Net.Ssl.SSLServerSocketFactory p0 = Java.Lang.Object.GetObject<Javax.Net.Ssl.SSLServerSocketFactory> (native_p0, JniHandleOwnership.DoNotTransfer);
            string[] p1 = (string[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (string));
            __this.MakeSecure (p0, p1);
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
        }

        static IntPtr id_makeSecure_Ljavax_net_ssl_SSLServerSocketFactory_arrayLjava_lang_String_;
        /// <summary>
        /// NewArray copies p1 into a new Java String array. After the Java call, the elements are
        /// copied back into p1 so in-place changes made in Java reach the caller, and then the
        /// array reference is freed.
        /// </summary>
        [Register ("makeSecure", "(Ljavax/net/ssl/SSLServerSocketFactory;[Ljava/lang/String;)V", "GetMakeSecure_Ljavax_net_ssl_SSLServerSocketFactory_arrayLjava_lang_String_Handler")]
        public virtual unsafe void MakeSecure (Javax.Net.Ssl.SSLServerSocketFactory p0, string[] p1)
        {
            if (id_makeSecure_Ljavax_net_ssl_SSLServerSocketFactory_arrayLjava_lang_String_ == IntPtr.Zero)
                id_makeSecure_Ljavax_net_ssl_SSLServerSocketFactory_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "makeSecure", "(Ljavax/net/ssl/SSLServerSocketFactory;[Ljava/lang/String;)V");
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (native_p1);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_makeSecure_Ljavax_net_ssl_SSLServerSocketFactory_arrayLjava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "makeSecure", "(Ljavax/net/ssl/SSLServerSocketFactory;[Ljava/lang/String;)V"), __args);
            } finally {
                // This runs in finally, so p1 also receives whatever Java had written before an
                // exception. When p1 is null there is neither a copy nor a delete.
                if (p1 != null) {
                    JNIEnv.CopyArray (native_p1, p1);
                    JNIEnv.DeleteLocalRef (native_p1);
                }
            }
        }

        /// <summary>
        /// Calls the static Java mimeTypes method. The returned Map is wrapped by a JavaDictionary
        /// that owns the local reference, so reads go through the Java map rather than a managed
        /// snapshot.
        /// </summary>
        static IntPtr id_mimeTypes;
        [Register ("mimeTypes", "()Ljava/util/Map;", "")]
        public static IDictionary<string, string> MimeTypes ()
        {
            if (id_mimeTypes == IntPtr.Zero)
                id_mimeTypes = JNIEnv.GetStaticMethodID (class_ref, "mimeTypes", "()Ljava/util/Map;");
            try {
                return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallStaticObjectMethod (class_ref, id_mimeTypes), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static IntPtr id_safeClose_Ljava_lang_Object_;

        /// <summary>
        /// Callback delegate for the five-argument serve, which Java uses to reach a managed
        /// override.
        /// </summary>
        static Delegate cb_serve_Ljava_lang_String_Lorg_nanohttpd_protocols_http_request_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_;
        static Delegate GetServe_Ljava_lang_String_Lorg_nanohttpd_protocols_http_request_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_Handler ()
        {
            if (cb_serve_Ljava_lang_String_Lorg_nanohttpd_protocols_http_request_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_ == null)
                cb_serve_Ljava_lang_String_Lorg_nanohttpd_protocols_http_request_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Serve_Ljava_lang_String_Lorg_nanohttpd_protocols_http_request_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_);
            return cb_serve_Ljava_lang_String_Lorg_nanohttpd_protocols_http_request_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_;
        }

        /// <summary>
        /// Wraps each Java argument without taking ownership. The three maps are wrapped rather
        /// than copied, and the Response from the managed override is returned as a new local
        /// reference.
        /// </summary>
        static IntPtr n_Serve_Ljava_lang_String_Lorg_nanohttpd_protocols_http_request_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
        {
            NanoHTTPD __this = Java.Lang.Object.GetObject<NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            Org.Nanohttpd.Protocols.Http.Request.Method p1 = Java.Lang.Object.GetObject<Org.Nanohttpd.Protocols.Http.Request.Method> (native_p1, JniHandleOwnership.DoNotTransfer);
            IDictionary<string, string> p2 = JavaDictionary<string, string>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
            IDictionary<string, string> p3 = JavaDictionary<string, string>.FromJniHandle (native_p3, JniHandleOwnership.DoNotTransfer);
            IDictionary<string, string> p4 = JavaDictionary<string, string>.FromJniHandle (native_p4, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Serve (p0, p1, p2, p3, p4));
            return __ret;
        }

        static IntPtr id_serve_Ljava_lang_String_Lorg_nanohttpd_protocols_http_request_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_;
        /// <summary>
        /// Converts p0 and the three dictionaries to Java local references before the call; p1 is
        /// passed by its existing handle. The returned Response wrapper takes ownership of its
        /// local reference.
        /// </summary>
        [Register ("serve", "(Ljava/lang/String;Lorg/nanohttpd/protocols/http/request/Method;Ljava/util/Map;Ljava/util/Map;Ljava/util/Map;)Lorg/nanohttpd/protocols/http/response/Response;", "GetServe_Ljava_lang_String_Lorg_nanohttpd_protocols_http_request_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_Handler")]
        public virtual unsafe global::Org.Nanohttpd.Protocols.Http.Response.Response Serve (string p0, Org.Nanohttpd.Protocols.Http.Request.Method p1, IDictionary<string, string> p2, IDictionary<string, string> p3, IDictionary<string, string> p4)
        {
            if (id_serve_Ljava_lang_String_Lorg_nanohttpd_protocols_http_request_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_ == IntPtr.Zero)
                id_serve_Ljava_lang_String_Lorg_nanohttpd_protocols_http_request_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "serve", "(Ljava/lang/String;Lorg/nanohttpd/protocols/http/request/Method;Ljava/util/Map;Ljava/util/Map;Ljava/util/Map;)Lorg/nanohttpd/protocols/http/response/Response;");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p2 = JavaDictionary<string, string>.ToLocalJniHandle (p2);
            IntPtr native_p3 = JavaDictionary<string, string>.ToLocalJniHandle (p3);
            IntPtr native_p4 = JavaDictionary<string, string>.ToLocalJniHandle (p4);
            try {
                JValue* __args = stackalloc JValue [5];
                __args [0] = new JValue (native_p0);
                __args [1] = new JValue (p1);
                __args [2] = new JValue (native_p2);
                __args [3] = new JValue (native_p3);
                __args [4] = new JValue (native_p4);
                if (GetType () == ThresholdType)
                    return Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Response.Response> (JNIEnv.CallObjectMethod (Handle, id_serve_Ljava_lang_String_Lorg_nanohttpd_protocols_http_request_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Response.Response> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "serve", "(Ljava/lang/String;Lorg/nanohttpd/protocols/http/request/Method;Ljava/util/Map;Ljava/util/Map;Ljava/util/Map;)Lorg/nanohttpd/protocols/http/response/Response;"), __args), JniHandleOwnership.TransferLocalRef);
            } finally {
                // Releases exactly the four references created above; p1 was never given a new
                // reference, so it is not deleted.
                JNIEnv.DeleteLocalRef (native_p0);
                JNIEnv.DeleteLocalRef (native_p2);
                JNIEnv.DeleteLocalRef (native_p3);
                JNIEnv.DeleteLocalRef (native_p4);
            }
        }

        /// <summary>
        /// Callback delegate for the session-based serve overload.
        /// </summary>
        static Delegate cb_serve_Lorg_nanohttpd_protocols_http_IHTTPSession_;
        static Delegate GetServe_Lorg_nanohttpd_protocols_http_IHTTPSession_Handler ()
        {
            if (cb_serve_Lorg_nanohttpd_protocols_http_IHTTPSession_ == null)
                cb_serve_Lorg_nanohttpd_protocols_http_IHTTPSession_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Serve_Lorg_nanohttpd_protocols_http_IHTTPSession_);
            return cb_serve_Lorg_nanohttpd_protocols_http_IHTTPSession_;
        }

        /// <summary>
        /// Wraps Java's IHTTPSession without taking its reference and calls the managed Serve
        /// overload that takes a session.
        /// </summary>
        static IntPtr n_Serve_Lorg_nanohttpd_protocols_http_IHTTPSession_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            NanoHTTPD __this = Java.Lang.Object.GetObject<NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IHTTPSession p0 = Java.Lang.Object.GetObject<IHTTPSession> (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Serve (p0));
            return __ret;
        }

        static IntPtr id_serve_Lorg_nanohttpd_protocols_http_IHTTPSession_;
        /// <summary>
        /// Forwards the session to Java's serve by its existing handle and wraps the Response that
        /// comes back; no argument needs releasing.
        /// </summary>
        [Register ("serve", "(Lorg/nanohttpd/protocols/http/IHTTPSession;)Lorg/nanohttpd/protocols/http/response/Response;", "GetServe_Lorg_nanohttpd_protocols_http_IHTTPSession_Handler")]
        public virtual unsafe global::Org.Nanohttpd.Protocols.Http.Response.Response Serve (IHTTPSession p0)
        {
            if (id_serve_Lorg_nanohttpd_protocols_http_IHTTPSession_ == IntPtr.Zero)
                id_serve_Lorg_nanohttpd_protocols_http_IHTTPSession_ = JNIEnv.GetMethodID (class_ref, "serve", "(Lorg/nanohttpd/protocols/http/IHTTPSession;)Lorg/nanohttpd/protocols/http/response/Response;");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    return Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Response.Response> (JNIEnv.CallObjectMethod (Handle, id_serve_Lorg_nanohttpd_protocols_http_IHTTPSession_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return Java.Lang.Object.GetObject<global::Org.Nanohttpd.Protocols.Http.Response.Response> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "serve", "(Lorg/nanohttpd/protocols/http/IHTTPSession;)Lorg/nanohttpd/protocols/http/response/Response;"), __args), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Callback delegate that lets Java reach a managed SetAsyncRunner override.
        /// </summary>
        static Delegate cb_setAsyncRunner_Lorg_nanohttpd_protocols_http_threading_IAsyncRunner_;
        static Delegate GetSetAsyncRunner_Lorg_nanohttpd_protocols_http_threading_IAsyncRunner_Handler ()
        {
            if (cb_setAsyncRunner_Lorg_nanohttpd_protocols_http_threading_IAsyncRunner_ == null)
                cb_setAsyncRunner_Lorg_nanohttpd_protocols_http_threading_IAsyncRunner_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAsyncRunner_Lorg_nanohttpd_protocols_http_threading_IAsyncRunner_);
            return cb_setAsyncRunner_Lorg_nanohttpd_protocols_http_threading_IAsyncRunner_;
        }

        /// <summary>
        /// Wraps the runner that Java passed and hands it to the managed method, which is the
        /// subclass override when one exists.
        /// </summary>
        static void n_SetAsyncRunner_Lorg_nanohttpd_protocols_http_threading_IAsyncRunner_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            NanoHTTPD __this = Java.Lang.Object.GetObject<NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Org.Nanohttpd.Protocols.Http.Threading.IAsyncRunner p0 = Java.Lang.Object.GetObject<Org.Nanohttpd.Protocols.Http.Threading.IAsyncRunner> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetAsyncRunner (p0);
        }

        static IntPtr id_setAsyncRunner_Lorg_nanohttpd_protocols_http_threading_IAsyncRunner_;
        /// <summary>
        /// Goes through the Java setAsyncRunner method, whereas assigning the AsyncRunner property
        /// writes the field directly and skips this method and any override of it.
        /// </summary>
        [Register ("setAsyncRunner", "(Lorg/nanohttpd/protocols/http/threading/IAsyncRunner;)V", "GetSetAsyncRunner_Lorg_nanohttpd_protocols_http_threading_IAsyncRunner_Handler")]
        public virtual unsafe void SetAsyncRunner (Org.Nanohttpd.Protocols.Http.Threading.IAsyncRunner p0)
        {
            if (id_setAsyncRunner_Lorg_nanohttpd_protocols_http_threading_IAsyncRunner_ == IntPtr.Zero)
                id_setAsyncRunner_Lorg_nanohttpd_protocols_http_threading_IAsyncRunner_ = JNIEnv.GetMethodID (class_ref, "setAsyncRunner", "(Lorg/nanohttpd/protocols/http/threading/IAsyncRunner;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setAsyncRunner_Lorg_nanohttpd_protocols_http_threading_IAsyncRunner_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAsyncRunner", "(Lorg/nanohttpd/protocols/http/threading/IAsyncRunner;)V"), __args);
            } finally {
            }
        }

        /// <summary>
        /// Callback delegate for the no-argument start.
        /// </summary>
        static Delegate cb_start;
        static Delegate GetStartHandler ()
        {
            if (cb_start == null)
                cb_start = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Start);
            return cb_start;
        }

        /// <summary>
        /// Java calls this when a managed subclass overrides Start(); it runs that override on the
        /// peer it finds.
        /// </summary>
        static void n_Start (IntPtr jnienv, IntPtr native__this)
        {
            NanoHTTPD __this = Java.Lang.Object.GetObject<NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Start ();
        }

        static IntPtr id_start;
        /// <summary>
        /// Start and StartPool overloads each forward their arguments unchanged to the Java method
        /// with the matching signature. Each overload has its own cached ID and callback, so
        /// overriding one overload does not affect the others.
        /// </summary>
        [Register ("start", "()V", "GetStartHandler")]
        public virtual void Start ()
        {
            if (id_start == IntPtr.Zero)
                id_start = JNIEnv.GetMethodID (class_ref, "start", "()V");
            try {
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_start);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "start", "()V"));
            } finally {
            }
        }

        /// <summary>
        /// Callback delegate for start taking one int.
        /// </summary>
        static Delegate cb_start_I;
        static Delegate GetStart_IHandler ()
        {
            if (cb_start_I == null)
                cb_start_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Start_I);
            return cb_start_I;
        }

        static void n_Start_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            NanoHTTPD __this = Java.Lang.Object.GetObject<NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Start (p0);
        }

        static IntPtr id_start_I;
        /// <summary>
        /// Passes p0 to Java's start(int) unchanged; a subclass that calls base reaches the Java
        /// implementation through the nonvirtual branch.
        /// </summary>
        [Register ("start", "(I)V", "GetStart_IHandler")]
        public virtual unsafe void Start (int p0)
        {
            if (id_start_I == IntPtr.Zero)
                id_start_I = JNIEnv.GetMethodID (class_ref, "start", "(I)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_start_I, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "start", "(I)V"), __args);
            } finally {
            }
        }

        /// <summary>
        /// Callback delegate for start(int, boolean); the bool is marshalled as a JNI boolean.
        /// </summary>
        static Delegate cb_start_IZ;
        static Delegate GetStart_IZHandler ()
        {
            if (cb_start_IZ == null)
                cb_start_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool>) n_Start_IZ);
            return cb_start_IZ;
        }

        static void n_Start_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
        {
            NanoHTTPD __this = Java.Lang.Object.GetObject<NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Start (p0, p1);
        }

        static IntPtr id_start_IZ;
        /// <summary>
        /// Passes both arguments to Java's start(int, boolean) in the same order.
        /// </summary>
        [Register ("start", "(IZ)V", "GetStart_IZHandler")]
        public virtual unsafe void Start (int p0, bool p1)
        {
            if (id_start_IZ == IntPtr.Zero)
                id_start_IZ = JNIEnv.GetMethodID (class_ref, "start", "(IZ)V");
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_start_IZ, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "start", "(IZ)V"), __args);
            } finally {
            }
        }

        /// <summary>
        /// Callback delegate for startPool taking one int.
        /// </summary>
        static Delegate cb_startPool_I;
        static Delegate GetStartPool_IHandler ()
        {
            if (cb_startPool_I == null)
                cb_startPool_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_StartPool_I);
            return cb_startPool_I;
        }

        static void n_StartPool_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            NanoHTTPD __this = Java.Lang.Object.GetObject<NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StartPool (p0);
        }

        static IntPtr id_startPool_I;
        /// <summary>
        /// Forwards p0 to Java's startPool(int).
        /// </summary>
        [Register ("startPool", "(I)V", "GetStartPool_IHandler")]
        public virtual unsafe void StartPool (int p0)
        {
            if (id_startPool_I == IntPtr.Zero)
                id_startPool_I = JNIEnv.GetMethodID (class_ref, "startPool", "(I)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_startPool_I, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startPool", "(I)V"), __args);
            } finally {
            }
        }

        /// <summary>
        /// Callback delegate for the two-int startPool.
        /// </summary>
        static Delegate cb_startPool_II;
        static Delegate GetStartPool_IIHandler ()
        {
            if (cb_startPool_II == null)
                cb_startPool_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_StartPool_II);
            return cb_startPool_II;
        }

        static void n_StartPool_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
        {
            NanoHTTPD __this = Java.Lang.Object.GetObject<NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StartPool (p0, p1);
        }

        static IntPtr id_startPool_II;
        /// <summary>
        /// Forwards p0 and p1 to Java's startPool(int, int) in order.
        /// </summary>
        [Register ("startPool", "(II)V", "GetStartPool_IIHandler")]
        public virtual unsafe void StartPool (int p0, int p1)
        {
            if (id_startPool_II == IntPtr.Zero)
                id_startPool_II = JNIEnv.GetMethodID (class_ref, "startPool", "(II)V");
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_startPool_II, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startPool", "(II)V"), __args);
            } finally {
            }
        }

        /// <summary>
        /// Callback delegate for startPool(int, int, boolean).
        /// </summary>
        static Delegate cb_startPool_IIZ;
        static Delegate GetStartPool_IIZHandler ()
        {
            if (cb_startPool_IIZ == null)
                cb_startPool_IIZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, bool>) n_StartPool_IIZ);
            return cb_startPool_IIZ;
        }

        static void n_StartPool_IIZ (IntPtr jnienv, IntPtr native__this, int p0, int p1, bool p2)
        {
            NanoHTTPD __this = Java.Lang.Object.GetObject<NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StartPool (p0, p1, p2);
        }

        static IntPtr id_startPool_IIZ;
        /// <summary>
        /// Forwards all three arguments to Java's startPool in order, using stack-allocated
        /// argument slots.
        /// </summary>
        [Register ("startPool", "(IIZ)V", "GetStartPool_IIZHandler")]
        public virtual unsafe void StartPool (int p0, int p1, bool p2)
        {
            if (id_startPool_IIZ == IntPtr.Zero)
                id_startPool_IIZ = JNIEnv.GetMethodID (class_ref, "startPool", "(IIZ)V");
            try {
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                __args [2] = new JValue (p2);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_startPool_IIZ, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startPool", "(IIZ)V"), __args);
            } finally {
            }
        }

        /// <summary>
        /// Callback delegate for stop, cached after its first creation.
        /// </summary>
        static Delegate cb_stop;
        static Delegate GetStopHandler ()
        {
            if (cb_stop == null)
                cb_stop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Stop);
            return cb_stop;
        }

        static void n_Stop (IntPtr jnienv, IntPtr native__this)
        {
            NanoHTTPD __this = Java.Lang.Object.GetObject<NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Stop ();
        }

        static IntPtr id_stop;
        /// <summary>
        /// Forwards to Java's stop with no arguments. A managed override that calls base reaches
        /// the Java implementation through the nonvirtual branch.
        /// </summary>
        [Register ("stop", "()V", "GetStopHandler")]
        public virtual void Stop ()
        {
            if (id_stop == IntPtr.Zero)
                id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");
            try {
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_stop);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stop", "()V"));
            } finally {
            }
        }

        /// <summary>
        /// Callback delegate that lets a managed override decide useGzipWhenAccepted for Java.
        /// </summary>
        static Delegate cb_useGzipWhenAccepted_Lorg_nanohttpd_protocols_http_response_Response_;
        static Delegate GetUseGzipWhenAccepted_Lorg_nanohttpd_protocols_http_response_Response_Handler ()
        {
            if (cb_useGzipWhenAccepted_Lorg_nanohttpd_protocols_http_response_Response_ == null)
                cb_useGzipWhenAccepted_Lorg_nanohttpd_protocols_http_response_Response_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_UseGzipWhenAccepted_Lorg_nanohttpd_protocols_http_response_Response_);
            return cb_useGzipWhenAccepted_Lorg_nanohttpd_protocols_http_response_Response_;
        }

        /// <summary>
        /// Wraps the Java Response without taking its reference and returns the override's bool to
        /// Java as the method's result.
        /// </summary>
        static bool n_UseGzipWhenAccepted_Lorg_nanohttpd_protocols_http_response_Response_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            NanoHTTPD __this = Java.Lang.Object.GetObject<NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Org.Nanohttpd.Protocols.Http.Response.Response p0 = Java.Lang.Object.GetObject<Org.Nanohttpd.Protocols.Http.Response.Response> (native_p0, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.UseGzipWhenAccepted (p0);
            return __ret;
        }

        static IntPtr id_useGzipWhenAccepted_Lorg_nanohttpd_protocols_http_response_Response_;
        /// <summary>
        /// Passes the response by its existing handle and returns Java's boolean answer as it is.
        /// </summary>
        [Register ("useGzipWhenAccepted", "(Lorg/nanohttpd/protocols/http/response/Response;)Z", "GetUseGzipWhenAccepted_Lorg_nanohttpd_protocols_http_response_Response_Handler")]
        public virtual unsafe bool UseGzipWhenAccepted (global::Org.Nanohttpd.Protocols.Http.Response.Response p0)
        {
            if (id_useGzipWhenAccepted_Lorg_nanohttpd_protocols_http_response_Response_ == IntPtr.Zero)
                id_useGzipWhenAccepted_Lorg_nanohttpd_protocols_http_response_Response_ = JNIEnv.GetMethodID (class_ref, "useGzipWhenAccepted", "(Lorg/nanohttpd/protocols/http/response/Response;)Z");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod (Handle, id_useGzipWhenAccepted_Lorg_nanohttpd_protocols_http_response_Response_, __args);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "useGzipWhenAccepted", "(Lorg/nanohttpd/protocols/http/response/Response;)Z"), __args);
            } finally {
            }
        }

        static IntPtr id_wasStarted;
        /// <summary>
        /// The empty connector in Register means no callback is provided, and the C# method is not
        /// virtual, so Java's wasStarted is always called directly.
        /// </summary>
        [Register ("wasStarted", "()Z", "")]
        public bool WasStarted ()
        {
            if (id_wasStarted == IntPtr.Zero)
                id_wasStarted = JNIEnv.GetMethodID (class_ref, "wasStarted", "()Z");
            try {
                return JNIEnv.CallBooleanMethod (Handle, id_wasStarted);
            } finally {
            }
        }
    }
}
