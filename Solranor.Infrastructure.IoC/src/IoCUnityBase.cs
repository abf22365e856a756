/*
 * Hides a Unity container behind IIoCService: the constructor creates the container and maps
 * ILogger to BaseLoggerEventLog, and Resolve asks whichever container the field currently holds.
 * Subclasses add mappings through the protected helpers; after Initialize, registrations go to a
 * child container while the parent's mappings still resolve.
 */
using Unity;
using Unity.Lifetime;
using Solranor.Infrastructure.Implementations.Logging;
using Solranor.Infrastructure.Logging;

namespace Solranor.Infrastructure.IoC
{
    /// <summary>
    /// Ioc enhancements default implementations based on unity
    /// </summary>
    public class IoCUnityBase : IIoCService
    {
        private IUnityContainer _unityContainer;

        public IoCUnityBase()
        {
            UnityContainer = new UnityContainer();

            RegisterType<ILogger, BaseLoggerEventLog>();
        }

        protected IUnityContainer UnityContainer
        {
            get { return _unityContainer; }
            set { _unityContainer = value; }
        }

        public TService Resolve<TService>()
        {
            return _unityContainer.Resolve<TService>();
        }

        protected void Initialize()
        {
            // The field now holds only the child, so the parent is reached only through it.
            _unityContainer = _unityContainer.CreateChildContainer();
        }

        protected void RegisterType<TFrom, TTo>() where TTo : TFrom
        {
            // Transient: each Resolve builds a new instance.
            _unityContainer.RegisterType<TFrom, TTo>(new TransientLifetimeManager());
        }

        protected void RegisterSingleton<TFrom, TTo>() where TTo : TFrom
        {
            // One shared instance per registering container.
            _unityContainer.RegisterType<TFrom, TTo>(new ContainerControlledLifetimeManager());
        }
    }
}
