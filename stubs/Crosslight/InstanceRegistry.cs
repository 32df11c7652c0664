// Stand-in helper: one instance per key, made on first use; the service registry and the adapter container keep theirs here.
using System;
using System.Collections.Generic;

namespace Intersoft.Crosslight
{
    internal sealed class InstanceRegistry<TKey>
    {
        private sealed class Entry
        {
            public Type ImplementationType;
            public Lazy<object> Instance;
        }

        private readonly Dictionary<TKey, Entry> entries = new Dictionary<TKey, Entry>();

        /// <summary>Registering the same implementation again keeps the instance already made.</summary>
        public void Register<TImplementation>(TKey key) where TImplementation : new()
        {
            lock (entries)
            {
                Entry existing;
                if (entries.TryGetValue(key, out existing) && existing.ImplementationType == typeof(TImplementation))
                {
                    return;
                }

                entries[key] = new Entry
                {
                    ImplementationType = typeof(TImplementation),
                    Instance = new Lazy<object>(() => new TImplementation())
                };
            }
        }

        public object Resolve(TKey key)
        {
            Entry entry;
            lock (entries)
            {
                if (key == null || !entries.TryGetValue(key, out entry))
                {
                    return null;
                }
            }

            return entry.Instance.Value;
        }
    }
}
