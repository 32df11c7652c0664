/*
 * Exposes a Java temp-file object through a name getter, Delete and Open, each bound by Register
 * to a Java method. Open's JNI signature returns java.io.OutputStream, yet the .NET type is the
 * general System.IO.Stream, so the result is a stream meant for writing.
 */
using System;
using Android.Runtime;

namespace Org.Nanohttpd.Protocols.Http.Tempfiles
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='org.nanohttpd.protocols.http.tempfiles']/interface[@name='ITempFile']"
    [Register ("org/nanohttpd/protocols/http/tempfiles/ITempFile", "", "Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFileInvoker")]
    public interface ITempFile : IJavaObject, IDisposable {

        /// <summary>
        /// Read-only and marshalled from java.lang.String. The interface has no setter, so the name
        /// comes only from the Java side.
        /// </summary>
        string Name {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.tempfiles']/interface[@name='ITempFile']/method[@name='getName' and count(parameter)=0]"
            [Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler:Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFileInvoker, NanoHttpdBinding")]
            get;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.tempfiles']/interface[@name='ITempFile']/method[@name='delete' and count(parameter)=0]"
        [Register ("delete", "()V", "GetDeleteHandler:Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFileInvoker, NanoHttpdBinding")]
        void Delete ();

        // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.tempfiles']/interface[@name='ITempFile']/method[@name='open' and count(parameter)=0]"
        [Register ("open", "()Ljava/io/OutputStream;", "GetOpenHandler:Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFileInvoker, NanoHttpdBinding")]
        global::System.IO.Stream Open ();

    }
}
