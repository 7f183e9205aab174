using System;
using DrameVel.Cof.CoreExt.UI.Configuration.Helpers;
using DrameVel.Cof.CoreExt.UI.Configuration.Models;
using DrameVel.Cof.CoreExt.UI.Configuration.ViewModels;
using DrameVel.Cof.Interfaces.Configuration;
using Xunit;

namespace Program.Tests.CoreExt
{
    public class ConfigurationBrowserTests
    {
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

            changedWrap.ValueUntyped = true;
            Assert.True(changedWrap.IsDirty);
            browser.OkCommand.Execute(null);

            Assert.True(changed.Value);
            Assert.False(changedWrap.IsDirty);
            Assert.Equal(3, untouched.Value);
            Assert.True(browser.DialogResult);
        }

        [Fact]
        public void EnumSettingTakesTheChosenName()
        {
            var setting = ConfigurationGlobals.Factory.CreateConfigurationSetting("BrowserDay", DayOfWeek.Monday, "CoreExtTests", true, ConfigurationLevel.Local);
            var wrap = new SettingEnumWrap(new EnumSettingChange(setting, typeof(DayOfWeek)), false, null);
            Assert.Contains("Friday", wrap.AllEnumValues);

            wrap.CurrentEnumValue = "Friday";
            wrap.SaveValue();
            Assert.Equal(DayOfWeek.Friday, setting.Value);
        }
    }
}
