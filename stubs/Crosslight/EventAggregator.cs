// Stand-in: replacement of the app framework's event aggregator (publish/subscribe by event type).
using System;
using System.Collections.Generic;

namespace Intersoft.Crosslight
{
    public class EventAggregator
    {
        private readonly object syncRoot = new object();
        private readonly Dictionary<Type, List<Delegate>> handlers = new Dictionary<Type, List<Delegate>>();

        public static EventAggregator Default { get; } = new EventAggregator();

        public void Subscribe<TEvent, TArgs>(Action<TArgs> handler)
        {
            lock (syncRoot)
            {
                List<Delegate> list;
                if (!handlers.TryGetValue(typeof(TEvent), out list))
                {
                    list = new List<Delegate>();
                    handlers[typeof(TEvent)] = list;
                }

                list.Add(handler);
            }
        }

        public void Publish<TEvent, TArgs>(TArgs args)
        {
            Delegate[] snapshot;
            lock (syncRoot)
            {
                List<Delegate> list;
                if (!handlers.TryGetValue(typeof(TEvent), out list))
                {
                    return;
                }

                snapshot = list.ToArray();
            }

            foreach (Delegate handler in snapshot)
            {
                Action<TArgs> action = handler as Action<TArgs>;
                if (action != null)
                {
                    action(args);
                }
            }
        }
    }
}
