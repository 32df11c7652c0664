/*
 * Exposes a Java response-status object as two read-only values, a text description and an
 * integer, each tied by Register to its Java getter.
 */
using System;
using Android.Runtime;

namespace Org.Nanohttpd.Protocols.Http.Response
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='org.nanohttpd.protocols.http.response']/interface[@name='IStatus']"
    [Register ("org/nanohttpd/protocols/http/response/IStatus", "", "Org.Nanohttpd.Protocols.Http.Response.IStatusInvoker")]
    public interface IStatus : IJavaObject, IDisposable {

        /// <summary>
        /// Marshalled from java.lang.String to a .NET string.
        /// </summary>
        string Description {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.response']/interface[@name='IStatus']/method[@name='getDescription' and count(parameter)=0]"
            [Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler:Org.Nanohttpd.Protocols.Http.Response.IStatusInvoker, NanoHttpdBinding")]
            get;
        }

        int RequestStatus {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.response']/interface[@name='IStatus']/method[@name='getRequestStatus' and count(parameter)=0]"
            [Register ("getRequestStatus", "()I", "GetGetRequestStatusHandler:Org.Nanohttpd.Protocols.Http.Response.IStatusInvoker, NanoHttpdBinding")]
            get;
        }

    }
}
