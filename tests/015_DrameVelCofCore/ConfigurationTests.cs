/*
 * Tests config-file settings in a fresh temporary folder with a fresh file prefix for each test:
 * xUnit builds a new instance per test, the constructor creates the folder and Dispose deletes it.
 * Each helper points a new configuration factory's three folder paths at that folder and creates a
 * setting. A second factory over the same folder then acts as a new start of the program, reading
 * what the first wrote. One test swaps the global factory and restores it in a finally block.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using DrameVel.Cof.Core.Configuration;
using DrameVel.Cof.Core.Configuration.Tools;
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Configuration.Tools;
using Xunit;

namespace Program.Tests.Core
{
    public class ConfigurationTests : IDisposable
    {
        /// <summary>
        /// A new Guid in the name keeps the folders of different tests apart in the shared temp
        /// path.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "CoreConfigurationTests" + Guid.NewGuid().ToString("N"));
        private readonly string _prefix = "Test" + Guid.NewGuid().ToString("N");

        public ConfigurationTests()
        {
            new LoggingInitialization().SetupLogging("Test");
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Default 900 under the test's prefix at the roaming level; all three folder paths go to
        /// the temp folder, so no real user file is read or written.
        /// </summary>
        private ITypedSetting<int> WindowWidth(ConfigurationFactoryConfigFiles factory)
        {
            factory.SetAppDataConfigFolderPath(_folder);
            factory.SetLocalAppDataConfigFolderPath(_folder);
            factory.SetProgramDataConfigFolderPath(_folder);
            return factory.CreateConfigurationSetting("WindowWidth", 900, _prefix, true, ConfigurationLevel.Roaming);
        }

        [Fact]
        public void ASettingWrittenThroughTheConfigurationServiceIsReadBackFromItsFile()
        {
            var setting = WindowWidth(new Factory());

            // A write reaches the file only after this call; the test without it shows the value
            // is dropped.
            setting.UpdateConfigurationLevelToReadFrom(ConfigurationLevel.Roaming);
            setting.Value = 1200;
            var readAgain = WindowWidth(new Factory());

            Assert.Equal(1200, readAgain.Value);
            Assert.Equal(900, readAgain.DefaultValue);
            // IsCreatedFromDefault is false because the value came from the file checked below,
            // the prefix plus _user_roaming.config.
            Assert.False(readAgain.ReadInformation.IsCreatedFromDefault);
            Assert.True(File.Exists(Path.Combine(_folder, _prefix + "_user_roaming.config")));
        }

        [Fact]
        public void AFractionalSettingIsReadBackUnderACommaDecimalCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes 1.5 as 1,5, so the value must read back whatever the thread's culture
            // is; the previous culture is restored in finally for the tests that follow.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var setting = Ratio(new Factory());
                setting.UpdateConfigurationLevelToReadFrom(ConfigurationLevel.Roaming);

                setting.Value = 1.5;
                Assert.Equal(1.5, Ratio(new Factory()).Value);

                setting.UpdateConfigurationLevelToReadFrom(ConfigurationLevel.Roaming);
                // A second write over the now existing file is checked with another fraction.
                setting.Value = 3.25;
                Assert.Equal(3.25, Ratio(new Factory()).Value);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        private ITypedSetting<double> Ratio(ConfigurationFactoryConfigFiles factory)
        {
            factory.SetAppDataConfigFolderPath(_folder);
            factory.SetLocalAppDataConfigFolderPath(_folder);
            factory.SetProgramDataConfigFolderPath(_folder);
            return factory.CreateConfigurationSetting("Ratio", 0.5, _prefix, true, ConfigurationLevel.Roaming);
        }

        [Fact]
        public void AValueOfASettingThatWasNeverRegisteredIsNotWritten()
        {
            var setting = WindowWidth(new Factory());

            setting.Value = 1200;

            // A fresh factory still reads the default 900, so the 1200 set above never reached a
            // file.
            Assert.Equal(900, WindowWidth(new Factory()).Value);
        }

        [Fact]
        public void ASettingThatNoFileHoldsHasItsDefaultAndNoSource()
        {
            var setting = WindowWidth(new Factory());

            Assert.Equal(900, setting.Value);
            Assert.True(setting.ReadInformation.IsCreatedFromDefault);
            // With no file holding the setting, the read information names no source location.
            Assert.Equal(Registration.NoFile, setting.ReadInformation.LocationLoadedFrom);
        }

        [Fact]
        public void TheSettingsListedForTheUserAreSplitByTheirVisibility()
        {
            new ConfigurationInitialisation().SetupConfiguration();
            var service = new MetaInfoService();

            var all = service.ReadAllSettings(SettingPublicity.All, false);
            var visible = service.ReadAllSettings(SettingPublicity.All, true, SettingUiVisibility.VisiblesOnly);
            var hidden = service.ReadAllSettings(SettingPublicity.All, true, SettingUiVisibility.InvisiblesOnly);

            Assert.Contains(all, setting => setting.Name == "AppBuilderWindowWidth");
            // The visible and hidden lists together hold as many settings as the full list, and
            // the two checks below keep them apart.
            Assert.Equal(all.Count, visible.Count + hidden.Count);
            Assert.All(visible, setting => Assert.True(setting.ReadInformation.IsSettingVisibleInConfigurationUi));
            Assert.All(hidden, setting => Assert.False(setting.ReadInformation.IsSettingVisibleInConfigurationUi));
        }

        [Fact]
        public void AMissingConfiguredUserProfileDirectoryIsCreatedAndListedLast()
        {
            // The global factory is kept so the finally block can put it back for other tests.
            var factory = ConfigurationGlobals.Factory;
            var userDirectory = Path.Combine(_folder, "User Interface");
            try
            {
                var settings = new Factory();
                settings.SetAppDataConfigFolderPath(_folder);
                settings.SetLocalAppDataConfigFolderPath(_folder);
                settings.SetProgramDataConfigFolderPath(_folder);
                ConfigurationGlobals.Factory = settings;
                var setting = AppBuilderConfiguration.AppBuilderUserProfileDirectory;
                setting.UpdateConfigurationLevelToReadFrom(ConfigurationLevel.Roaming);
                // The directory does not exist yet; it is only named here, under the test's temp
                // folder.
                setting.Value = userDirectory;

                // Reading the paths creates the configured directory and places it at the end of
                // the list.
                var paths = AppBuilderConfiguration.AppBuilderUserProfilePaths;

                Assert.Equal(userDirectory, paths[paths.Count - 1]);
                Assert.True(Directory.Exists(userDirectory));
            }
            finally
            {
                ConfigurationGlobals.Factory = factory;
            }
        }

        /// <summary>
        /// A second instance of the configuration service, as a new start of the program has.
        /// </summary>
        private class Factory : ConfigurationFactoryConfigFiles
        {
        }
    }
}
