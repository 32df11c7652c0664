// Stand-in: the VM's java.util.Iterator interface (C# replacement reached through the JNI stand-in).
namespace java.util
{
    public interface Iterator
    {
        bool hasNext();

        object next();
    }
}
