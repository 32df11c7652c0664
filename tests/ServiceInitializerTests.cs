/*
 * Checks that initializing services with a null argument registers a NanoHTTPD socket service, and
 * that repeated lookups return that same instance. It also checks that a socket adapter is
 * registered under the DefaultSocket key.
 */
using Intersoft.Crosslight;
using Intersoft.Crosslight.Services.Connectivity;
using Intersoft.Crosslight.Services.Connectivity.Peripheral;
using Intersoft.Crosslight.Services.Connectivity.Peripheral.Android;
using Intersoft.Crosslight.Services.Connectivity.Peripheral.NanoHttpd.Android;
using Xunit;

namespace BackEnd.Tests
{
    public class ServiceInitializerTests
    {
        [Fact]
        public void InitializeServicesRegistersTheSocketServiceAndItsAdapter()
        {
            // No context object is passed, and initialization is expected to succeed anyway.
            new ServiceInitializer().InitializeServices(null);

            var service = ServiceProvider.GetService<ISocketService>();
            Assert.IsType<NanoHttpdSocketService>(service);
            Assert.Same(service, ServiceProvider.GetService<ISocketService>());
            Assert.IsType<NanoHttpdSocketAdapter>(PeripheralService.Container.Resolve<IPeripheralAdapter>("DefaultSocket"));
        }
    }
}
