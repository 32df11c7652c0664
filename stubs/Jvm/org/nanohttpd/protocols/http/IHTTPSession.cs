// Stand-in: Java side of NanoHTTPD's IHTTPSession interface, one request as seen by serve (C# replacement reached through the JNI stand-in).
using System.Collections.Generic;
using System.IO;
using org.nanohttpd.protocols.http.content;
using org.nanohttpd.protocols.http.request;

namespace org.nanohttpd.protocols.http
{
    public interface IHTTPSession
    {
        void execute();

        CookieHandler getCookies();

        IDictionary<string, string> getHeaders();

        Stream getInputStream();

        Method getMethod();

        IDictionary<string, IList<string>> getParameters();

        IDictionary<string, string> getParms();

        IDictionary<string, string> getPostData();

        string getQueryParameterString();

        string getRemoteHostName();

        string getRemoteIpAddress();

        string getUri();

        void parseBody();

        void parseBody(IDictionary<string, string> files);
    }
}
