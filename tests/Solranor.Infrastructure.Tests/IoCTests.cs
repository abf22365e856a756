/*
 * Checks that the shared provider hands out a new event-log logger on each resolve. It also checks
 * that a subclass of the Unity base keeps the lifetimes of registrations made both before and
 * after its Initialize call.
 */
using Solranor.Infrastructure.Implementations.Logging;
using Solranor.Infrastructure.IoC;
using Solranor.Infrastructure.Logging;
using Xunit;

namespace Solranor.Infrastructure.Tests
{
    /// <summary>
    /// Joins the non-parallel collection because resolving a logger adds to the process-wide trace
    /// listeners.
    /// </summary>
    [Collection("Trace listeners")]
    public class IoCTests
    {
        public interface IClock { }
        public class Clock : IClock { }
        public interface IStore { }
        public class Store : IStore { }

        private class CallerContainer : IoCUnityBase
        {
            public CallerContainer()
            {
                // This is registered before Initialize and resolved afterwards, so the singleton
                // assert checks that Initialize does not replace it.
                RegisterSingleton<IClock, Clock>();
                Initialize();
                RegisterType<IStore, Store>();
            }
        }

        [Fact]
        public void ProviderResolvesANewEventLogLoggerEachCall()
        {
            var first = IoCProvider.Current.Resolve<ILogger>();

            Assert.IsType<BaseLoggerEventLog>(first);
            Assert.NotSame(first, IoCProvider.Current.Resolve<ILogger>());
        }

        [Fact]
        public void SubclassRegistrationsKeepTheirLifetimesAcrossInitialize()
        {
            var container = new CallerContainer();

            Assert.Same(container.Resolve<IClock>(), container.Resolve<IClock>());
            Assert.NotSame(container.Resolve<IStore>(), container.Resolve<IStore>());
            Assert.IsType<BaseLoggerEventLog>(container.Resolve<ILogger>());
        }
    }
}
