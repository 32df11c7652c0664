using System;
using Android.Runtime;

namespace Org.Nanohttpd.Protocols.Http.Tempfiles
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='org.nanohttpd.protocols.http.tempfiles']/interface[@name='ITempFileManager']"
    [Register ("org/nanohttpd/protocols/http/tempfiles/ITempFileManager", "", "Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFileManagerInvoker")]
    public interface ITempFileManager : IJavaObject, IDisposable {

        // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.tempfiles']/interface[@name='ITempFileManager']/method[@name='clear' and count(parameter)=0]"
        [Register ("clear", "()V", "GetClearHandler:Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFileManagerInvoker, NanoHttpdBinding")]
        void Clear ();

        // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.protocols.http.tempfiles']/interface[@name='ITempFileManager']/method[@name='createTempFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("createTempFile", "(Ljava/lang/String;)Lorg/nanohttpd/protocols/http/tempfiles/ITempFile;", "GetCreateTempFile_Ljava_lang_String_Handler:Org.Nanohttpd.Protocols.Http.Tempfiles.ITempFileManagerInvoker, NanoHttpdBinding")]
        ITempFile CreateTempFile (string p0);

    }
}
