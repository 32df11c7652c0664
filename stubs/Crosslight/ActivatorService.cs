// Stand-in: replacement of the app framework's activator service (instance factory) and its default.
using System;
using System.Collections.Generic;
using Intersoft.Crosslight.RestClient;

namespace Intersoft.Crosslight
{
    public interface IActivatorService
    {
        T CreateInstance<T>();
    }

    public class DefaultActivatorService : IActivatorService
    {
        private static readonly Dictionary<Type, Type> Mappings = new Dictionary<Type, Type>
        {
            { typeof(IRestClient), typeof(JsonRestClient) }
        };

        public T CreateInstance<T>()
        {
            Type target;
            if (!Mappings.TryGetValue(typeof(T), out target))
            {
                target = typeof(T);
            }

            return (T)Activator.CreateInstance(target);
        }
    }
}
