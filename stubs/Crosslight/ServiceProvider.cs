// Stand-in: replacement of the app framework's service registry (members the plug-in calls).
using System;

namespace Intersoft.Crosslight
{
    public static class ServiceProvider
    {
        private static readonly InstanceRegistry<Type> Services = new InstanceRegistry<Type>();

        static ServiceProvider()
        {
            AddService<IViewService, DefaultViewService>();
            AddService<IActivatorService, DefaultActivatorService>();
        }

        public static void AddService<TInterface, TImplementation>() where TImplementation : TInterface, new()
        {
            Services.Register<TImplementation>(typeof(TInterface));
        }

        public static T GetService<T>()
        {
            object service = Services.Resolve(typeof(T));
            return service == null ? default(T) : (T)service;
        }
    }
}
