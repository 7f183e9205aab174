/*
 * Checks the advanced configuration browser's view model and its setting wraps against real
 * settings made through ConfigurationGlobals. The constructor calls CoreStart.Run, whose static
 * constructor sets up logging, configuration and texts once per process before the first test
 * needs them. One test checks that OK writes only the changed wrap and closes with a true
 * DialogResult; another checks that the meta information service finds settings in Framework and
 * BiCore; the last saves an enum setting by name.
 */
using System;
using System.Linq;
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Interfaces.Configuration.Tools;
using DrameVel.Cof.CoreExt.UI.Configuration.Helpers;
using DrameVel.Cof.CoreExt.UI.Configuration.Models;
using DrameVel.Cof.CoreExt.UI.Configuration.ViewModels;
using DrameVel.Cof.Interfaces.Configuration;
using Xunit;

namespace Program.Tests.CoreExt
{
    public class ConfigurationBrowserTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, but CoreStart's setup runs only on the first
        /// call.
        /// </summary>
        public ConfigurationBrowserTests()
        {
            CoreStart.Run();
        }

        [Fact]
        public void OkSavesTheChangedSettingsOfTheBrowser()
        {
            var changed = ConfigurationGlobals.Factory.CreateConfigurationSetting("BrowserFlag", false, "CoreExtTests", true, ConfigurationLevel.Local);
            var untouched = ConfigurationGlobals.Factory.CreateConfigurationSetting("BrowserCount", 3, "CoreExtTests", true, ConfigurationLevel.Local);
            var browser = new AdvancedConfigurationBrowserViewModel(null);
            var changedWrap = new SettingBoolWrap(changed, false, null);
            browser.TypedSettingsAll.Add(changedWrap);
            browser.TypedSettingsAll.Add(new SettingIntWrap(untouched, false, null));

            // Setting ValueUntyped only marks the wrap dirty; the setting keeps false until OK
            // saves it.
            changedWrap.ValueUntyped = true;
            Assert.True(changedWrap.IsDirty);
            browser.OkCommand.Execute(null);

            Assert.True(changed.Value);
            Assert.False(changedWrap.IsDirty);
            // The untouched wrap was never dirty, so its setting still holds 3.
            Assert.Equal(3, untouched.Value);
            Assert.True(browser.DialogResult);
        }

        /// <summary>
        /// The browser lists the settings that Core's meta information service finds in the
        /// assemblies it is told to search, beside Core and in the plug-ins' folders.
        /// </summary>
        [Fact]
        public void TheBrowsersSettingsIncludeThoseOfTheFrameworkAndOfTheAnalysisCore()
        {
            using (var container = new CofServiceContainer())
            {
                var settings = container.GetService<IMetaInfoService>().ReadAllSettings(SettingPublicity.All, false);

                var assemblies = settings.Select(s => s.ContainingType.Assembly.GetName().Name).ToList();
                Assert.Contains("Framework", assemblies);
                Assert.Contains("BiCore", assemblies);
            }
        }

        [Fact]
        public void EnumSettingTakesTheChosenName()
        {
            var setting = ConfigurationGlobals.Factory.CreateConfigurationSetting("BrowserDay", DayOfWeek.Monday, "CoreExtTests", true, ConfigurationLevel.Local);
            // The wrap offers the enum's member names as strings.
            var wrap = new SettingEnumWrap(new EnumSettingChange(setting, typeof(DayOfWeek)), false, null);
            Assert.Contains("Friday", wrap.AllEnumValues);

            wrap.CurrentEnumValue = "Friday";
            // SaveValue writes the chosen name, parsed back to DayOfWeek, into the setting.
            wrap.SaveValue();
            Assert.Equal(DayOfWeek.Friday, setting.Value);
        }
    }
}
