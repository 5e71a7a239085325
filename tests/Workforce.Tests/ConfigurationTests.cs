/*
 * Checks the RENDALOR configuration classes: typed reads and defaults from BaseConfiguration,
 * prefix subsets that write back to their parent, and registry settings that survive reopening.
 */
using System;
using System.Linq;
using Microsoft.Win32;
using RENDALOR.Configuration;
using Xunit;

namespace Workforce.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void BaseConfigurationReadsTypedValuesAndSplitsLists()
        {
            IConfiguration config = new BaseConfiguration();
            config.SetProperty("StartDay", DayOfWeek.Wednesday);
            config.SetProperty("Cycle", "14");
            config.SetProperty("Enabled", "True");
            // A comma-separated value reads back as a list, so GetString gives only its first
            // item, "a@x".
            config.SetProperty("Recipients", "a@x, b@y");

            Assert.Equal(DayOfWeek.Wednesday, config.GetValue<DayOfWeek>("StartDay"));
            Assert.Equal(14, config.GetInt("Cycle"));
            Assert.True(config.GetBoolean("Enabled"));
            Assert.Equal("a@x", config.GetString("Recipients"));
            Assert.Equal(7, config.GetInt("Missing", 7));
            // Without a default, a missing key throws. "True" cannot become an int, so that read
            // throws a conversion error.
            Assert.Throws<NoSuchElementException>(() => config.GetInt("Missing"));
            Assert.Throws<ConversionException>(() => config.GetInt("Enabled"));
        }

        [Fact]
        public void SubsetSeesOnlyPrefixedKeysAndWritesThrough()
        {
            BaseConfiguration config = new BaseConfiguration();
            config.SetProperty("grid.Width", 10);
            // gridx shares the prefix but lacks the dot, so the subset leaves it out, and keys
            // inside the subset lose the "grid." part.
            config.SetProperty("gridx", 1);
            IConfiguration subset = config.Subset("grid");

            Assert.Equal(new[] { "Width" }, subset.GetKeys().ToArray());
            subset.SetProperty("Height", 20);
            Assert.Equal(20, config.GetInt("grid.Height"));
        }

        [Fact]
        public void RegistryConfigurationKeepsFormSettings()
        {
            // A fresh key under the current user keeps runs apart and is deleted at the end.
            string path = @"Software\WorkforceTests\" + Guid.NewGuid().ToString("N");
            IConfiguration settings = new RegistryConfiguration(Registry.CurrentUser, path);
            settings.SetProperty("Width", 800);
            settings.SetProperty("Maximised", true);

            IConfiguration reopened = new RegistryConfiguration(Registry.CurrentUser, path);
            Assert.Equal(800, reopened.GetInt("Width", 0));
            Assert.True(reopened.GetBoolean("Maximised", false));
            Registry.CurrentUser.DeleteSubKeyTree(path);
        }
    }
}
