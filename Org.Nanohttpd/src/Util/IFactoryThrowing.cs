using System;
using Android.Runtime;

namespace Org.Nanohttpd.Util
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='org.nanohttpd.util']/interface[@name='IFactoryThrowing']"
    [Register ("org/nanohttpd/util/IFactoryThrowing", "", "Org.Nanohttpd.Util.IFactoryThrowingInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] {"T","E extends java.lang.Throwable"})]
    public interface IFactoryThrowing : IJavaObject, IDisposable {

        // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.util']/interface[@name='IFactoryThrowing']/method[@name='create' and count(parameter)=0]"
        [Register ("create", "()Ljava/lang/Object;", "GetCreateHandler:Org.Nanohttpd.Util.IFactoryThrowingInvoker, NanoHttpdBinding")]
        Java.Lang.Object Create ();

    }
}
