namespace Solranor.Infrastructure.IoC
{

    /// <summary>
    ///     Ioc not dependent on a particular IoC framework
    /// </summary>
    public sealed class IoCProvider
    {
        public static IIoCService Current => IocBase;

        /// <summary>
        /// Created once when the type is first used, so every caller of Current shares one
        /// container and its registrations.
        /// </summary>
        private static readonly IoCUnityBase IocBase = new IoCUnityBase();

    }
}
