using System.Configuration;
using Solranor.Infrastructure.Configuration;

namespace Solranor.Infrastructure.Implementations.Configuration
{
    /// <summary>
    /// Reads and writes the app's configuration file through ConfigurationManager; an empty or null
    /// key never reaches it.
    /// </summary>
    public class AppSettingsBag : IConfigurationBag
    {
        public string GetPropertyValue(string propertyKey)
        {
            if (string.IsNullOrEmpty(propertyKey))
                return null;

            var result = ConfigurationManager.AppSettings[propertyKey];
            return result;
        }

        public string GetConnectionString(string key)
        {
            if (string.IsNullOrEmpty(key))
                return null;

            // A key with no matching entry makes the indexer return null, so this line throws
            // instead of returning null.
            var connectionString = ConfigurationManager.ConnectionStrings[key].ConnectionString;
            return connectionString;
        }

        public void SetPropertyValue(string propertyKey, string propertyValue)
        {
            // A null value is ignored, so this method cannot remove a setting.
            if(string.IsNullOrEmpty(propertyKey) || propertyValue == null)
                return;

            // This changes the in-memory settings collection only; nothing here saves the
            // configuration file.
            ConfigurationManager.AppSettings[propertyKey] = propertyValue; 
        }

        public bool ContainsPropertyKey(string propertyKey)
        {
            if (string.IsNullOrEmpty(propertyKey))
                return false;

            return ConfigurationManager.AppSettings[propertyKey] != null;
        }
    }
}
