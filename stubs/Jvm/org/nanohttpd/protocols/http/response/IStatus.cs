// Stand-in: Java side of NanoHTTPD's response IStatus interface (C# replacement reached through the JNI stand-in).
namespace org.nanohttpd.protocols.http.response
{
    public interface IStatus
    {
        /// <summary>The reason phrase, e.g. "Not Found".</summary>
        string getDescription();

        /// <summary>The numeric status code, e.g. 404.</summary>
        int getRequestStatus();
    }
}
