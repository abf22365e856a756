/*
 * Gives string access to the executable's appSettings and connection strings through
 * ConfigurationManager, returning null or false for a null or empty key. Writes go to the
 * executable's own configuration file, then refresh the cached section so later reads see the new
 * value.
 */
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

            return ConfigurationManager.AppSettings[propertyKey];
        }

        public string GetConnectionString(string key)
        {
            if (string.IsNullOrEmpty(key))
                return null;

            // The null-conditional returns null when no connection string has that name.
            return ConfigurationManager.ConnectionStrings[key]?.ConnectionString;
        }

        public void SetPropertyValue(string propertyKey, string propertyValue)
        {
            // A null value is ignored, so this method cannot remove a setting.
            if(string.IsNullOrEmpty(propertyKey) || propertyValue == null)
                return;

            var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Removing first makes the new value replace any existing one for the key.
            configuration.AppSettings.Settings.Remove(propertyKey);
            configuration.AppSettings.Settings.Add(propertyKey, propertyValue);
            configuration.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        public bool ContainsPropertyKey(string propertyKey)
        {
            if (string.IsNullOrEmpty(propertyKey))
                return false;

            // A key present with an empty value still counts, since only a missing key yields
            // null.
            return ConfigurationManager.AppSettings[propertyKey] != null;
        }
    }
}
