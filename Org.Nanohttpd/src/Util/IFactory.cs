using System;
using Android.Runtime;

namespace Org.Nanohttpd.Util
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='org.nanohttpd.util']/interface[@name='IFactory']"
    [Register ("org/nanohttpd/util/IFactory", "", "Org.Nanohttpd.Util.IFactoryInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
    public interface IFactory : IJavaObject, IDisposable {

        // Metadata.xml XPath method reference: path="/api/package[@name='org.nanohttpd.util']/interface[@name='IFactory']/method[@name='create' and count(parameter)=0]"
        [Register ("create", "()Ljava/lang/Object;", "GetCreateHandler:Org.Nanohttpd.Util.IFactoryInvoker, NanoHttpdBinding")]
        Java.Lang.Object Create ();

    }
}
