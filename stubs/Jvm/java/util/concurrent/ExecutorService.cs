// Stand-in: the VM's java.util.concurrent.ExecutorService interface (C# replacement reached through the JNI stand-in).
namespace java.util.concurrent
{
    public interface ExecutorService
    {
        void submit(java.lang.Runnable task);
    }
}
