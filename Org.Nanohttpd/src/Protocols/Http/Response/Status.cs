/*
 * Exposes a Java HTTP status enum to managed code through JNI, so each constant, its description
 * and its status number are read from the Java side instead of being stored in C#. Each static
 * constant property passes its own cached field id and the Java field name to one helper, which
 * looks up the id on first use and wraps the object it gets back. The two instance properties and
 * Values follow the same lazy pattern with cached method ids. Every lookup goes through class_ref,
 * which finds and caches the Java class handle. No call order is required because each cached id
 * is filled in the first time it is needed.
 */
using System;
using Android.Runtime;

namespace Org.Nanohttpd.Protocols.Http.Response
{
    /// <summary>
    /// Some HTTP response status codes
    /// </summary>
    [Register("org/nanohttpd/protocols/http/response/Status", DoNotGenerateAcw = true)]
    public sealed class Status : Java.Lang.Enum, IStatus
    {
        /// <summary>
        /// JNI type descriptor of the Java enum: an L, the slash-separated class name and a
        /// semicolon. GetStaticFieldID uses it to match fields whose type is this enum, so it must
        /// stay in step with the class path used in class_ref.
        /// </summary>
        private const String StatusSignature = "Lorg/nanohttpd/protocols/http/response/Status;";

        /// <summary>
        /// Cached JNI field ids, one per enum constant. Each starts as IntPtr.Zero and is set by
        /// GetStaticStatus on the first read of its property, after which the lookup is skipped.
        /// </summary>
        private static IntPtr ACCEPTED_jfieldId;
        private static IntPtr BAD_REQUEST_jfieldId;
        private static IntPtr CONFLICT_jfieldId;
        private static IntPtr CREATED_jfieldId;
        private static IntPtr EXPECTATION_FAILED_jfieldId;
        private static IntPtr FORBIDDEN_jfieldId;
        private static IntPtr FOUND_jfieldId;
        private static IntPtr GONE_jfieldId;
        private static IntPtr INTERNAL_ERROR_jfieldId;
        private static IntPtr LENGTH_REQUIRED_jfieldId;
        private static IntPtr METHOD_NOT_ALLOWED_jfieldId;
        private static IntPtr MULTI_STATUS_jfieldId;
        private static IntPtr NOT_ACCEPTABLE_jfieldId;
        private static IntPtr NOT_FOUND_jfieldId;
        private static IntPtr NOT_IMPLEMENTED_jfieldId;
        private static IntPtr NOT_MODIFIED_jfieldId;
        private static IntPtr NO_CONTENT_jfieldId;
        private static IntPtr OK_jfieldId;
        private static IntPtr PARTIAL_CONTENT_jfieldId;
        private static IntPtr PAYLOAD_TOO_LARGE_jfieldId;
        private static IntPtr PRECONDITION_FAILED_jfieldId;
        private static IntPtr RANGE_NOT_SATISFIABLE_jfieldId;
        private static IntPtr REDIRECT_jfieldId;
        private static IntPtr REDIRECT_SEE_OTHER_jfieldId;
        private static IntPtr REQUEST_TIMEOUT_jfieldId;
        private static IntPtr SERVICE_UNAVAILABLE_jfieldId;
        private static IntPtr SWITCH_PROTOCOL_jfieldId;
        private static IntPtr TEMPORARY_REDIRECT_jfieldId;
        private static IntPtr TOO_MANY_REQUESTS_jfieldId;
        private static IntPtr UNAUTHORIZED_jfieldId;
        private static IntPtr UNSUPPORTED_HTTP_VERSION_jfieldId;
        private static IntPtr UNSUPPORTED_MEDIA_TYPE_jfieldId;

        /// <summary>
        /// Set by JNIEnv.FindClass through its ref argument in class_ref, so the class is looked up
        /// once and the handle reused.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Cached method ids for getDescription, getRequestStatus and the static values method,
        /// each looked up on first use in the same way as the field ids.
        /// </summary>
        private static IntPtr id_getDescription;
        private static IntPtr id_getRequestStatus;
        private static IntPtr id_values;

        /// <summary>
        /// Wraps an existing Java reference, and transfer tells the base class how to treat that
        /// reference. The binding runtime relies on this constructor shape to create wrappers for
        /// Java objects.
        /// </summary>
        internal Status(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Reads one of the static enum constants of the Java class, caching its field id.
        /// </summary>
        private static Status GetStaticStatus(ref IntPtr fieldId, String fieldName)
        {
            // For example, the first read of Ok finds OK_jfieldId at zero, looks up the field
            // named OK and stores its id through the ref parameter. Later reads skip straight to
            // the field fetch.
            if (fieldId == IntPtr.Zero)
                fieldId = JNIEnv.GetStaticFieldID(class_ref, fieldName, StatusSignature);
            // The field value is fetched again on every call. Only the id is cached, not the
            // resulting object.
            IntPtr handle = JNIEnv.GetStaticObjectField(class_ref, fieldId);
            // TransferLocalRef hands the local reference to the returned wrapper, so it is not
            // left open in the current JNI frame.
            return Java.Lang.Object.GetObject<Status>(handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("ACCEPTED")]
        public static Status Accepted
        {
            // Each constant property passes its own cache field by ref together with the exact
            // Java field name. If a field were paired with the wrong name, another constant's id
            // would be cached under it and returned from then on.
            get { return GetStaticStatus(ref ACCEPTED_jfieldId, "ACCEPTED"); }
        }

        [Register("BAD_REQUEST")]
        public static Status BadRequest
        {
            get { return GetStaticStatus(ref BAD_REQUEST_jfieldId, "BAD_REQUEST"); }
        }

        [Register("CONFLICT")]
        public static Status Conflict
        {
            get { return GetStaticStatus(ref CONFLICT_jfieldId, "CONFLICT"); }
        }

        [Register("CREATED")]
        public static Status Created
        {
            get { return GetStaticStatus(ref CREATED_jfieldId, "CREATED"); }
        }

        [Register("EXPECTATION_FAILED")]
        public static Status ExpectationFailed
        {
            get { return GetStaticStatus(ref EXPECTATION_FAILED_jfieldId, "EXPECTATION_FAILED"); }
        }

        [Register("FORBIDDEN")]
        public static Status Forbidden
        {
            get { return GetStaticStatus(ref FORBIDDEN_jfieldId, "FORBIDDEN"); }
        }

        /// <summary>
        /// Many applications mistakenly send back a 302 HTTP response code when they mean to send a 303.
        /// For this reason, most modern Web clients will treat a 302 response as if it were a 303 response and issue a GET request for the redirected page.
        /// </summary>
        [Register("FOUND")]
        public static Status Found
        {
            get { return GetStaticStatus(ref FOUND_jfieldId, "FOUND"); }
        }

        [Register("GONE")]
        public static Status Gone
        {
            get { return GetStaticStatus(ref GONE_jfieldId, "GONE"); }
        }

        [Register("INTERNAL_ERROR")]
        public static Status InternalError
        {
            get { return GetStaticStatus(ref INTERNAL_ERROR_jfieldId, "INTERNAL_ERROR"); }
        }

        [Register("LENGTH_REQUIRED")]
        public static Status LengthRequired
        {
            get { return GetStaticStatus(ref LENGTH_REQUIRED_jfieldId, "LENGTH_REQUIRED"); }
        }

        [Register("METHOD_NOT_ALLOWED")]
        public static Status MethodNotAllowed
        {
            get { return GetStaticStatus(ref METHOD_NOT_ALLOWED_jfieldId, "METHOD_NOT_ALLOWED"); }
        }

        [Register("MULTI_STATUS")]
        public static Status MultiStatus
        {
            get { return GetStaticStatus(ref MULTI_STATUS_jfieldId, "MULTI_STATUS"); }
        }

        [Register("NOT_ACCEPTABLE")]
        public static Status NotAcceptable
        {
            get { return GetStaticStatus(ref NOT_ACCEPTABLE_jfieldId, "NOT_ACCEPTABLE"); }
        }

        [Register("NOT_FOUND")]
        public static Status NotFound
        {
            get { return GetStaticStatus(ref NOT_FOUND_jfieldId, "NOT_FOUND"); }
        }

        [Register("NOT_IMPLEMENTED")]
        public static Status NotImplemented
        {
            get { return GetStaticStatus(ref NOT_IMPLEMENTED_jfieldId, "NOT_IMPLEMENTED"); }
        }

        [Register("NOT_MODIFIED")]
        public static Status NotModified
        {
            get { return GetStaticStatus(ref NOT_MODIFIED_jfieldId, "NOT_MODIFIED"); }
        }

        [Register("NO_CONTENT")]
        public static Status NoContent
        {
            get { return GetStaticStatus(ref NO_CONTENT_jfieldId, "NO_CONTENT"); }
        }

        [Register("OK")]
        public static Status Ok
        {
            get { return GetStaticStatus(ref OK_jfieldId, "OK"); }
        }

        [Register("PARTIAL_CONTENT")]
        public static Status PartialContent
        {
            get { return GetStaticStatus(ref PARTIAL_CONTENT_jfieldId, "PARTIAL_CONTENT"); }
        }

        [Register("PAYLOAD_TOO_LARGE")]
        public static Status PayloadTooLarge
        {
            get { return GetStaticStatus(ref PAYLOAD_TOO_LARGE_jfieldId, "PAYLOAD_TOO_LARGE"); }
        }

        [Register("PRECONDITION_FAILED")]
        public static Status PreconditionFailed
        {
            get { return GetStaticStatus(ref PRECONDITION_FAILED_jfieldId, "PRECONDITION_FAILED"); }
        }

        [Register("RANGE_NOT_SATISFIABLE")]
        public static Status RangeNotSatisfiable
        {
            get { return GetStaticStatus(ref RANGE_NOT_SATISFIABLE_jfieldId, "RANGE_NOT_SATISFIABLE"); }
        }

        [Register("REDIRECT")]
        public static Status Redirect
        {
            get { return GetStaticStatus(ref REDIRECT_jfieldId, "REDIRECT"); }
        }

        [Register("REDIRECT_SEE_OTHER")]
        public static Status RedirectSeeOther
        {
            get { return GetStaticStatus(ref REDIRECT_SEE_OTHER_jfieldId, "REDIRECT_SEE_OTHER"); }
        }

        [Register("REQUEST_TIMEOUT")]
        public static Status RequestTimeout
        {
            get { return GetStaticStatus(ref REQUEST_TIMEOUT_jfieldId, "REQUEST_TIMEOUT"); }
        }

        [Register("SERVICE_UNAVAILABLE")]
        public static Status ServiceUnavailable
        {
            get { return GetStaticStatus(ref SERVICE_UNAVAILABLE_jfieldId, "SERVICE_UNAVAILABLE"); }
        }

        [Register("SWITCH_PROTOCOL")]
        public static Status SwitchProtocol
        {
            get { return GetStaticStatus(ref SWITCH_PROTOCOL_jfieldId, "SWITCH_PROTOCOL"); }
        }

        [Register("TEMPORARY_REDIRECT")]
        public static Status TemporaryRedirect
        {
            get { return GetStaticStatus(ref TEMPORARY_REDIRECT_jfieldId, "TEMPORARY_REDIRECT"); }
        }

        [Register("TOO_MANY_REQUESTS")]
        public static Status TooManyRequests
        {
            get { return GetStaticStatus(ref TOO_MANY_REQUESTS_jfieldId, "TOO_MANY_REQUESTS"); }
        }

        [Register("UNAUTHORIZED")]
        public static Status Unauthorized
        {
            get { return GetStaticStatus(ref UNAUTHORIZED_jfieldId, "UNAUTHORIZED"); }
        }

        [Register("UNSUPPORTED_HTTP_VERSION")]
        public static Status UnsupportedHttpVersion
        {
            // These name strings must match the Java constants exactly, including underscores, or
            // the field lookup fails on the first read of that property.
            get { return GetStaticStatus(ref UNSUPPORTED_HTTP_VERSION_jfieldId, "UNSUPPORTED_HTTP_VERSION"); }
        }

        [Register("UNSUPPORTED_MEDIA_TYPE")]
        public static Status UnsupportedMediaType
        {
            get { return GetStaticStatus(ref UNSUPPORTED_MEDIA_TYPE_jfieldId, "UNSUPPORTED_MEDIA_TYPE"); }
        }

        internal static IntPtr class_ref
        {
            // FindClass looks up the class by its slash-separated name and stores the handle in
            // java_class_handle, reusing it once it is set. Every field, method and static call in
            // this class goes through here.
            get { return JNIEnv.FindClass("org/nanohttpd/protocols/http/response/Status", ref java_class_handle); }
        }

        /// <summary>
        /// Together with ThresholdType, reports this binding's Java class and managed type to the
        /// Java.Lang.Object base class.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(Status); }
        }

        public string Description
        {
            // The Register attribute ties this getter to the Java method and its descriptor, where
            // the empty parentheses mean no arguments and the Ljava/lang/String; part means a
            // string result.
            [Register("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
            get
            {
                if (id_getDescription == IntPtr.Zero)
                    id_getDescription = JNIEnv.GetMethodID(class_ref, "getDescription", "()Ljava/lang/String;");
                // Calls the Java getter on the object behind this wrapper's Handle, using the
                // cached method id.
                IntPtr result = JNIEnv.CallObjectMethod(Handle, id_getDescription);
                // GetString converts the Java string to a managed string, and TransferLocalRef
                // makes it release the local reference afterwards.
                return JNIEnv.GetString(result, JniHandleOwnership.TransferLocalRef);
            }
        }

        public int RequestStatus
        {
            [Register("getRequestStatus", "()I", "GetGetRequestStatusHandler")]
            get
            {
                if (id_getRequestStatus == IntPtr.Zero)
                    id_getRequestStatus = JNIEnv.GetMethodID(class_ref, "getRequestStatus", "()I");
                return JNIEnv.CallIntMethod(Handle, id_getRequestStatus);
            }
        }

        [Register("values", "()[Lorg/nanohttpd/protocols/http/response/Status;", "")]
        public static Status[] Values()
        {
            // The static values method that Java generates for every enum returns the constants in
            // declaration order, and a fresh array on each call.
            if (id_values == IntPtr.Zero)
                id_values = JNIEnv.GetStaticMethodID(class_ref, "values", "()[Lorg/nanohttpd/protocols/http/response/Status;");
            IntPtr array = JNIEnv.CallStaticObjectMethod(class_ref, id_values);
            // GetArray builds a managed array of Status wrappers from the Java array, taking over
            // its local reference. The cast holds because typeof(Status) sets the element type.
            return (Status[])JNIEnv.GetArray(array, JniHandleOwnership.TransferLocalRef, typeof(Status));
        }
    }
}
