// Stand-in: the VM's javax.net.ssl.SSLServerSocketFactory, an empty placeholder type (C# replacement reached through the JNI stand-in).
namespace javax.net.ssl
{
    /// <summary>Nothing here can create one; it exists so that makeSecure has its parameter type.</summary>
    public abstract class SSLServerSocketFactory
    {
        public SSLServerSocketFactory()
        {
        }
    }
}
