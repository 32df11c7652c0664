// Stand-in: replacement of the app framework's service-initializer and application-host contracts.
namespace Intersoft.Crosslight
{
    public interface IApplicationHost
    {
    }

    public interface IServiceInitializer
    {
        void InitializeServices(IApplicationHost host);
    }
}
