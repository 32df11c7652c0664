/*
 * Declares the .NET face of a Java HTTP session object. Each member is tied by a Register
 * attribute to a Java method name and JNI signature. The third Register argument names a handler
 * getter on IHTTPSessionInvoker in the NanoHttpdBinding assembly, which the runtime uses to route
 * calls between the two sides. Every property is a getter only, and Execute and both ParseBody
 * overloads return void. Java maps, strings and input streams surface as IDictionary, string and
 * System.IO.Stream.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Org.Nanohttpd.Protocols.Http
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='org.nanohttpd.protocols.http']/interface[@name='IHTTPSession']"
    [Register ("org/nanohttpd/protocols/http/IHTTPSession", "", "Org.Nanohttpd.Protocols.Http.IHTTPSessionInvoker")]
    public interface IHTTPSession : IJavaObject, IDisposable {

        /// <summary>
        /// Returns the bound CookieHandler class from the content package, not a marshalled
        /// collection, so cookie access goes through that object's own members.
        /// </summary>
        Org.Nanohttpd.Protocols.Http.Content.CookieHandler Cookies {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http']/interface[@name='IHTTPSession']/method[@name='getCookies' and count(parameter)=0]"
            [Register ("getCookies", "()Lorg/nanohttpd/protocols/http/content/CookieHandler;", "GetGetCookiesHandler:Org.Nanohttpd.Protocols.Http.IHTTPSessionInvoker, NanoHttpdBinding")]
            get;
        }

        /// <summary>
        /// The JNI signature returns a raw java.util.Map, which the binding types as string to
        /// string, so each header name yields one value.
        /// </summary>
        IDictionary<string,string> Headers {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http']/interface[@name='IHTTPSession']/method[@name='getHeaders' and count(parameter)=0]"
            [Register ("getHeaders", "()Ljava/util/Map;", "GetGetHeadersHandler:Org.Nanohttpd.Protocols.Http.IHTTPSessionInvoker, NanoHttpdBinding")]
            get;
        }

        /// <summary>
        /// Java's getInputStream returns java.io.InputStream per the signature, and callers see it
        /// as a System.IO.Stream.
        /// </summary>
        global::System.IO.Stream InputStream {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http']/interface[@name='IHTTPSession']/method[@name='getInputStream' and count(parameter)=0]"
            [Register ("getInputStream", "()Ljava/io/InputStream;", "GetGetInputStreamHandler:Org.Nanohttpd.Protocols.Http.IHTTPSessionInvoker, NanoHttpdBinding")]
            get;
        }

        /// <summary>
        /// Returns the bound Method type from the request package rather than a raw string.
        /// </summary>
        Org.Nanohttpd.Protocols.Http.Request.Method Method {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http']/interface[@name='IHTTPSession']/method[@name='getMethod' and count(parameter)=0]"
            [Register ("getMethod", "()Lorg/nanohttpd/protocols/http/request/Method;", "GetGetMethodHandler:Org.Nanohttpd.Protocols.Http.IHTTPSessionInvoker, NanoHttpdBinding")]
            get;
        }

        /// <summary>
        /// Has the same raw Map signature as Headers, Parms and PostData, but is typed with a list
        /// per key, so one key can map to several strings where Parms holds one.
        /// </summary>
        IDictionary<string,IList<string>> Parameters {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http']/interface[@name='IHTTPSession']/method[@name='getParameters' and count(parameter)=0]"
            [Register ("getParameters", "()Ljava/util/Map;", "GetGetParametersHandler:Org.Nanohttpd.Protocols.Http.IHTTPSessionInvoker, NanoHttpdBinding")]
            get;
        }

        /// <summary>
        /// Shares getParameters' raw Map signature but is typed with a single string per key.
        /// </summary>
        IDictionary<string,string> Parms {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http']/interface[@name='IHTTPSession']/method[@name='getParms' and count(parameter)=0]"
            [Register ("getParms", "()Ljava/util/Map;", "GetGetParmsHandler:Org.Nanohttpd.Protocols.Http.IHTTPSessionInvoker, NanoHttpdBinding")]
            get;
        }

        /// <summary>
        /// Also a raw java.util.Map typed string to string. Its entries are whatever the Java
        /// object returns, not anything fixed by this declaration.
        /// </summary>
        IDictionary<string,string> PostData {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http']/interface[@name='IHTTPSession']/method[@name='getPostData' and count(parameter)=0]"
            [Register ("getPostData", "()Ljava/util/Map;", "GetGetPostDataHandler:Org.Nanohttpd.Protocols.Http.IHTTPSessionInvoker, NanoHttpdBinding")]
            get;
        }

        /// <summary>
        /// Marshalled from java.lang.String as one undivided value, unlike the keyed maps above.
        /// </summary>
        string QueryParameterString {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http']/interface[@name='IHTTPSession']/method[@name='getQueryParameterString' and count(parameter)=0]"
            [Register ("getQueryParameterString", "()Ljava/lang/String;", "GetGetQueryParameterStringHandler:Org.Nanohttpd.Protocols.Http.IHTTPSessionInvoker, NanoHttpdBinding")]
            get;
        }

        /// <summary>
        /// This and RemoteIpAddress both come back as plain java.lang.String, so the .NET side does
        /// no address parsing.
        /// </summary>
        string RemoteHostName {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http']/interface[@name='IHTTPSession']/method[@name='getRemoteHostName' and count(parameter)=0]"
            [Register ("getRemoteHostName", "()Ljava/lang/String;", "GetGetRemoteHostNameHandler:Org.Nanohttpd.Protocols.Http.IHTTPSessionInvoker, NanoHttpdBinding")]
            get;
        }

        /// <summary>
        /// This is a separate Java getter from getRemoteHostName, and the two values are not
        /// derived from each other here.
        /// </summary>
        string RemoteIpAddress {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http']/interface[@name='IHTTPSession']/method[@name='getRemoteIpAddress' and count(parameter)=0]"
            [Register ("getRemoteIpAddress", "()Ljava/lang/String;", "GetGetRemoteIpAddressHandler:Org.Nanohttpd.Protocols.Http.IHTTPSessionInvoker, NanoHttpdBinding")]
            get;
        }

        /// <summary>
        /// The ()Ljava/lang/String; signature makes this a plain string, not a System.Uri.
        /// </summary>
        string Uri {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http']/interface[@name='IHTTPSession']/method[@name='getUri' and count(parameter)=0]"
            [Register ("getUri", "()Ljava/lang/String;", "GetGetUriHandler:Org.Nanohttpd.Protocols.Http.IHTTPSessionInvoker, NanoHttpdBinding")]
            get;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http']/interface[@name='IHTTPSession']/method[@name='execute' and count(parameter)=0]"
        [Register ("execute", "()V", "GetExecuteHandler:Org.Nanohttpd.Protocols.Http.IHTTPSessionInvoker, NanoHttpdBinding")]
        void Execute ();

        // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http']/interface[@name='IHTTPSession']/method[@name='parseBody' and count(parameter)=0]"
        [Register ("parseBody", "()V", "GetParseBodyHandler:Org.Nanohttpd.Protocols.Http.IHTTPSessionInvoker, NanoHttpdBinding")]
        void ParseBody ();

        // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http']/interface[@name='IHTTPSession']/method[@name='parseBody' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
        [Register ("parseBody", "(Ljava/util/Map;)V", "GetParseBody_Ljava_util_Map_Handler:Org.Nanohttpd.Protocols.Http.IHTTPSessionInvoker, NanoHttpdBinding")]
        void ParseBody (IDictionary<string,string> p0);

    }
}
