// Stand-in: the VM's java.lang.Runnable interface (C# replacement reached through the JNI stand-in).
namespace java.lang
{
    public interface Runnable
    {
        void run();
    }
}
