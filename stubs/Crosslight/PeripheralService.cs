// Stand-in: replacement of the app framework's peripheral service base and its named adapter container.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Intersoft.Crosslight.Services.Connectivity.Peripheral.Android
{
    public class PeripheralAdapterContainer
    {
        private sealed class AdapterEntry
        {
            public Type ImplementationType;
            public Func<object> Factory;
            public object Instance;
        }

        private readonly object syncRoot = new object();
        private readonly Dictionary<string, AdapterEntry> entries = new Dictionary<string, AdapterEntry>();

        internal void Register<TImplementation>(string name) where TImplementation : new()
        {
            lock (syncRoot)
            {
                AdapterEntry existing;
                if (entries.TryGetValue(name, out existing) && existing.ImplementationType == typeof(TImplementation))
                {
                    return;
                }

                entries[name] = new AdapterEntry
                {
                    ImplementationType = typeof(TImplementation),
                    Factory = () => new TImplementation()
                };
            }
        }

        public T Resolve<T>(string name)
        {
            lock (syncRoot)
            {
                AdapterEntry entry;
                if (name == null || !entries.TryGetValue(name, out entry))
                {
                    return default(T);
                }

                if (entry.Instance == null)
                {
                    entry.Instance = entry.Factory();
                }

                return entry.Instance is T ? (T)entry.Instance : default(T);
            }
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
