/*
 * Registers NanoHttpdSocketService as the ISocketService, which the connection code casts to when
 * it reads timeouts and type resolvers. Also registers the NanoHttpd socket adapter under the name
 * "DefaultSocket".
 */
namespace Intersoft.Crosslight.Services.Connectivity.Peripheral.NanoHttpd.Android
{
    public class ServiceInitializer : IServiceInitializer
    {
        public void InitializeServices(IApplicationHost host)
        {
#pragma warning disable CS0618 // Type or member is obsolete
            ServiceProvider.AddService<ISocketService, NanoHttpdSocketService>();
#pragma warning restore CS0618 // Type or member is obsolete
            Intersoft.Crosslight.Services.Connectivity.Peripheral.Android.PeripheralService.RegisterAdapter<IPeripheralAdapter, NanoHttpdSocketAdapter>("DefaultSocket");
        }
    }
}
