using System;
using Unity;
using Unity.Lifetime;

namespace Workforce.LorlaTor.Services
{
    /// <summary>
    /// The program's one Unity container: the program fills it through Configure at start-up and
    /// its parts take their services from it with Resolve.
    /// </summary>
    public static class IoC
    {
        private static readonly IUnityContainer container = new UnityContainer();

        public static T Resolve<T>()
        {
            return container.Resolve<T>();
        }

        public static class Configure
        {
            public static IUnityContainer Instance()
            {
                return container;
            }

            public static void RegisterType(Type from, Type to, ITypeLifetimeManager lifetimeManager)
            {
                container.RegisterType(from, to, lifetimeManager);
            }

            public static void RegisterInstance<T>(T instance)
            {
                container.RegisterInstance<T>(instance);
            }

            public static void RegisterInstance(Type type, string name, object instance)
            {
                container.RegisterInstance(type, name, instance);
            }
        }
    }
}
