// Stand-in: replacement of the app framework's peripheral service base and its named adapter container.
using System.Threading.Tasks;

namespace Intersoft.Crosslight.Services.Connectivity.Peripheral.Android
{
    public class PeripheralAdapterContainer
    {
        private readonly InstanceRegistry<string> adapters = new InstanceRegistry<string>();

        internal void Register<TImplementation>(string name) where TImplementation : new()
        {
            adapters.Register<TImplementation>(name);
        }

        public T Resolve<T>(string name)
        {
            object adapter = adapters.Resolve(name);
            return adapter is T ? (T)adapter : default(T);
        }
    }

    public abstract class PeripheralService
    {
        private static readonly PeripheralAdapterContainer container = new PeripheralAdapterContainer();

        public static PeripheralAdapterContainer Container
        {
            get { return container; }
        }

        public static void RegisterAdapter<TInterface, TImplementation>(string name) where TImplementation : TInterface, new()
        {
            container.Register<TImplementation>(name);
        }

        protected abstract IPeripheralAdapter ResolveAdapter(PeripheralDevice device);

        public virtual Task<bool> ConnectAsync(PeripheralDevice device)
        {
            IPeripheralAdapter adapter = ResolveAdapter(device);
            if (adapter == null)
            {
                return Task.FromResult(false);
            }

            return adapter.ConnectAsync(device);
        }

        public virtual Task<bool> DisconnectAsync(PeripheralDevice device)
        {
            IPeripheralAdapter adapter = ResolveAdapter(device);
            if (adapter == null)
            {
                return Task.FromResult(false);
            }

            return adapter.DisconnectAsync(device);
        }
    }
}
