namespace Solranor.Infrastructure.IoC
{
    /// <summary>
    /// ioc Enhancements
    /// </summary>
    public interface IIoCService
    {
        /// <summary>
        /// resolve instance of type 
        /// </summary>
        /// <typeparam name="TService">type instance to resolve</typeparam>
        /// <returns>TService</returns>
        TService Resolve<TService>();
    }
}
