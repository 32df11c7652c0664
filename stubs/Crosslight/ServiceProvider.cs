// Stand-in: replacement of the app framework's service registry (members the plug-in calls).
using System;
using System.Collections.Generic;

namespace Intersoft.Crosslight
{
    public static class ServiceProvider
    {
        private sealed class ServiceEntry
        {
            public Type ImplementationType;
            public Func<object> Factory;
            public object Instance;
        }

        private static readonly object SyncRoot = new object();
        private static readonly Dictionary<Type, ServiceEntry> Entries = new Dictionary<Type, ServiceEntry>();

        static ServiceProvider()
        {
            AddService<IViewService, DefaultViewService>();
            AddService<IActivatorService, DefaultActivatorService>();
        }

        public static void AddService<TInterface, TImplementation>() where TImplementation : TInterface, new()
        {
            lock (SyncRoot)
            {
                ServiceEntry existing;
                if (Entries.TryGetValue(typeof(TInterface), out existing) && existing.ImplementationType == typeof(TImplementation))
                {
                    return;
                }

                Entries[typeof(TInterface)] = new ServiceEntry
                {
                    ImplementationType = typeof(TImplementation),
                    Factory = () => new TImplementation()
                };
            }
        }

        public static T GetService<T>()
        {
            lock (SyncRoot)
            {
                ServiceEntry entry;
                if (!Entries.TryGetValue(typeof(T), out entry))
                {
                    return default(T);
                }

                if (entry.Instance == null)
                {
                    entry.Instance = entry.Factory();
                }

                return (T)entry.Instance;
            }
        }
    }
}
