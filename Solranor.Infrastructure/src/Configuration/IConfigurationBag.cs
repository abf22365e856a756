/*
 * Declares a string-keyed settings contract: read, write and test properties, and look up
 * connection strings by key.
 */
namespace Solranor.Infrastructure.Configuration
{
    public interface IConfigurationBag
    {
        string GetPropertyValue(string propertyKey);
        string GetConnectionString(string key);
        void SetPropertyValue(string propertyKey, string propertyValue);
        bool ContainsPropertyKey(string propertyKey);
    }
}
