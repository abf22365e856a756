/*
 * Checks the app-settings bag against the test host's own config file. The tests cover reading a
 * known setting and connection string, null or empty keys, unknown names, and writing a setting
 * back to the file. Each test gets a fresh bag through the field initializer.
 */
using System;
using System.Configuration;
using Solranor.Infrastructure.Configuration;
using Solranor.Infrastructure.Implementations.Configuration;
using Xunit;

namespace Solranor.Infrastructure.Tests
{
    public class ConfigurationTests
    {
        private readonly IConfigurationBag _bag = new AppSettingsBag();

        [Fact]
        public void ReadsSettingsAndConnectionStringsOfTheConfigFile()
        {
            // Relies on the test project's config file holding Greeting=Hello and a connection
            // string named Main.
            Assert.Equal("Hello", _bag.GetPropertyValue("Greeting"));
            Assert.True(_bag.ContainsPropertyKey("Greeting"));
            Assert.Equal("Data Source=main.db", _bag.GetConnectionString("Main"));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("")]
        public void EmptyKeyGivesNullOrFalse(string key)
        {
            Assert.Null(_bag.GetPropertyValue(key));
            Assert.False(_bag.ContainsPropertyKey(key));
            Assert.Null(_bag.GetConnectionString(key));
        }

        [Fact]
        public void UnknownNamesGiveNullOrFalse()
        {
            Assert.Null(_bag.GetPropertyValue("NoSuchKey"));
            Assert.False(_bag.ContainsPropertyKey("NoSuchKey"));
            Assert.Null(_bag.GetConnectionString("NoSuchName"));
        }

        [Fact]
        public void SetPropertyValueWritesTheConfigFileAndIgnoresANullValue()
        {
            // A fresh GUID each run stops a value left in the file by an earlier run from passing
            // the check.
            var value = Guid.NewGuid().ToString();

            _bag.SetPropertyValue("Written", value);
            _bag.SetPropertyValue("Written", null);

            // Reopening the exe configuration reads what was saved to disk, so the assert sees
            // that the first value survived the null write.
            var settings = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings;
            Assert.Equal(value, settings["Written"].Value);
        }
    }
}
