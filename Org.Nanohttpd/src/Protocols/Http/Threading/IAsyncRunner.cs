using System;
using Android.Runtime;

namespace Org.Nanohttpd.Protocols.Http.Threading
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='org.nanohttpd.protocols.http.threading']/interface[@name='IAsyncRunner']"
    [Register ("org/nanohttpd/protocols/http/threading/IAsyncRunner", "", "Org.Nanohttpd.Protocols.Http.Threading.IAsyncRunnerInvoker")]
    public interface IAsyncRunner : IJavaObject, IDisposable {

        // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.threading']/interface[@name='IAsyncRunner']/method[@name='closeAll' and count(parameter)=0]"
        [Register ("closeAll", "()V", "GetCloseAllHandler:Org.Nanohttpd.Protocols.Http.Threading.IAsyncRunnerInvoker, NanoHttpdBinding")]
        void CloseAll ();

        // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.threading']/interface[@name='IAsyncRunner']/method[@name='closed' and count(parameter)=1 and parameter[1][@type='org.nanohttpd.protocols.http.ClientHandler']]"
        [Register ("closed", "(Lorg/nanohttpd/protocols/http/ClientHandler;)V", "GetClosed_Lorg_nanohttpd_protocols_http_ClientHandler_Handler:Org.Nanohttpd.Protocols.Http.Threading.IAsyncRunnerInvoker, NanoHttpdBinding")]
        void Closed (ClientHandler p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.threading']/interface[@name='IAsyncRunner']/method[@name='exec' and count(parameter)=1 and parameter[1][@type='org.nanohttpd.protocols.http.ClientHandler']]"
        [Register ("exec", "(Lorg/nanohttpd/protocols/http/ClientHandler;)V", "GetExec_Lorg_nanohttpd_protocols_http_ClientHandler_Handler:Org.Nanohttpd.Protocols.Http.Threading.IAsyncRunnerInvoker, NanoHttpdBinding")]
        void Exec (ClientHandler p0);

    }
}
