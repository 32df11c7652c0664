// Stand-in: Java side of NanoHTTPD's response Status enum (C# replacement reached through the JNI stand-in).
using System;

namespace org.nanohttpd.protocols.http.response
{
    /// <summary>HTTP status codes with their reason phrases, shaped like a Java enum.</summary>
    public sealed class Status : IStatus
    {
        public static readonly Status ACCEPTED = new Status("ACCEPTED", 202, "Accepted");
        public static readonly Status BAD_REQUEST = new Status("BAD_REQUEST", 400, "Bad Request");
        public static readonly Status CONFLICT = new Status("CONFLICT", 409, "Conflict");
        public static readonly Status CREATED = new Status("CREATED", 201, "Created");
        public static readonly Status EXPECTATION_FAILED = new Status("EXPECTATION_FAILED", 417, "Expectation Failed");
        public static readonly Status FORBIDDEN = new Status("FORBIDDEN", 403, "Forbidden");
        public static readonly Status FOUND = new Status("FOUND", 302, "Found");
        public static readonly Status GONE = new Status("GONE", 410, "Gone");
        public static readonly Status INTERNAL_ERROR = new Status("INTERNAL_ERROR", 500, "Internal Server Error");
        public static readonly Status LENGTH_REQUIRED = new Status("LENGTH_REQUIRED", 411, "Length Required");
        public static readonly Status METHOD_NOT_ALLOWED = new Status("METHOD_NOT_ALLOWED", 405, "Method Not Allowed");
        public static readonly Status MULTI_STATUS = new Status("MULTI_STATUS", 207, "Multi-Status");
        public static readonly Status NOT_ACCEPTABLE = new Status("NOT_ACCEPTABLE", 406, "Not Acceptable");
        public static readonly Status NOT_FOUND = new Status("NOT_FOUND", 404, "Not Found");
        public static readonly Status NOT_IMPLEMENTED = new Status("NOT_IMPLEMENTED", 501, "Not Implemented");
        public static readonly Status NOT_MODIFIED = new Status("NOT_MODIFIED", 304, "Not Modified");
        public static readonly Status NO_CONTENT = new Status("NO_CONTENT", 204, "No Content");
        public static readonly Status OK = new Status("OK", 200, "OK");
        public static readonly Status PARTIAL_CONTENT = new Status("PARTIAL_CONTENT", 206, "Partial Content");
        public static readonly Status PAYLOAD_TOO_LARGE = new Status("PAYLOAD_TOO_LARGE", 413, "Payload Too Large");
        public static readonly Status PRECONDITION_FAILED = new Status("PRECONDITION_FAILED", 412, "Precondition Failed");
        public static readonly Status RANGE_NOT_SATISFIABLE = new Status("RANGE_NOT_SATISFIABLE", 416, "Range Not Satisfiable");
        public static readonly Status REDIRECT = new Status("REDIRECT", 301, "Moved Permanently");
        public static readonly Status REDIRECT_SEE_OTHER = new Status("REDIRECT_SEE_OTHER", 303, "See Other");
        public static readonly Status REQUEST_TIMEOUT = new Status("REQUEST_TIMEOUT", 408, "Request Timeout");
        public static readonly Status SERVICE_UNAVAILABLE = new Status("SERVICE_UNAVAILABLE", 503, "Service Unavailable");
        public static readonly Status SWITCH_PROTOCOL = new Status("SWITCH_PROTOCOL", 101, "Switching Protocols");
        public static readonly Status TEMPORARY_REDIRECT = new Status("TEMPORARY_REDIRECT", 307, "Temporary Redirect");
        public static readonly Status TOO_MANY_REQUESTS = new Status("TOO_MANY_REQUESTS", 429, "Too Many Requests");
        public static readonly Status UNAUTHORIZED = new Status("UNAUTHORIZED", 401, "Unauthorized");
        public static readonly Status UNSUPPORTED_HTTP_VERSION = new Status("UNSUPPORTED_HTTP_VERSION", 505, "HTTP Version Not Supported");
        public static readonly Status UNSUPPORTED_MEDIA_TYPE = new Status("UNSUPPORTED_MEDIA_TYPE", 415, "Unsupported Media Type");

        private static readonly Status[] all =
        {
            ACCEPTED, BAD_REQUEST, CONFLICT, CREATED, EXPECTATION_FAILED, FORBIDDEN, FOUND, GONE,
            INTERNAL_ERROR, LENGTH_REQUIRED, METHOD_NOT_ALLOWED, MULTI_STATUS, NOT_ACCEPTABLE, NOT_FOUND,
            NOT_IMPLEMENTED, NOT_MODIFIED, NO_CONTENT, OK, PARTIAL_CONTENT, PAYLOAD_TOO_LARGE,
            PRECONDITION_FAILED, RANGE_NOT_SATISFIABLE, REDIRECT, REDIRECT_SEE_OTHER, REQUEST_TIMEOUT,
            SERVICE_UNAVAILABLE, SWITCH_PROTOCOL, TEMPORARY_REDIRECT, TOO_MANY_REQUESTS, UNAUTHORIZED,
            UNSUPPORTED_HTTP_VERSION, UNSUPPORTED_MEDIA_TYPE,
        };

        private readonly string constantName;
        private readonly int requestStatus;
        private readonly string description;

        private Status(string name, int requestStatus, string description)
        {
            constantName = name;
            this.requestStatus = requestStatus;
            this.description = description;
        }

        /// <summary>All constants in declaration order (a new array each call).</summary>
        public static Status[] values()
        {
            return (Status[])all.Clone();
        }

        /// <summary>
        /// Gives the phrase alone, such as "Not Found" for NOT_FOUND, unlike NanoHTTPD, whose
        /// getDescription returns code and phrase together, "404 Not Found".
        /// </summary>
        public string getDescription()
        {
            return description;
        }

        public int getRequestStatus()
        {
            return requestStatus;
        }

        public override string ToString()
        {
            return constantName;
        }
    }
}
