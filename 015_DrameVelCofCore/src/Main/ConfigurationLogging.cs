/*
 * Logs configuration settings whose values differ from their defaults, in two ways.
 * InitializeConfigurationLogging subscribes a handler to SettingRequested on the main factory and,
 * if present, the tracing factory. That handler writes one debug line the first time a setting is
 * read with a non-default value. LogAllSettingsWithNonDefaultValues instead reads every setting
 * through the meta info service and writes the non-default ones in one block, timing both the read
 * and the write.
 */
using DrameVel.Cof.Core.Configuration;
using DrameVel.Cof.Core.Configuration.Tools;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Configuration.Tools;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace DrameVel.Cof.Core.Main
{
    public class ConfigurationLogging
    {
        public ConfigurationLogging()
        {
        }

        /// <summary>
        /// initialize the logging for the configuration
        /// </summary>
        public void InitializeConfigurationLogging()
        {
            if (ConfigurationGlobals.Factory == null)
            {
                return;
            }
            // The main factory is subscribed before the tracing factory is checked, so a null
            // tracing factory still leaves main-factory logging in place; calling this method
            // twice subscribes the handler twice.
            ConfigurationGlobals.Factory.SettingRequested += this.Factory_SettingRequested;
            if (ConfigurationGlobals.FactoryForTracing == null)
            {
                return;
            }
            ConfigurationGlobals.FactoryForTracing.SettingRequested += this.Factory_SettingRequested;
        }

        #region Logging
        /// <summary>
        /// logging the finaly read setting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Factory_SettingRequested(object sender, ConfigurationRequestedEventArgs e)
        {
            // Only the first request for a setting is logged, so repeated reads add no lines.
            if (e.RequestedTime != RequestedTime.Firstly)
            {
                return;
            }
            // Values created from the default and values equal to the default are both skipped;
            // object.Equals also handles null on either side. Example: default 10 and read value
            // 25 log "Value: '10' -> '25'".
            if (e.ReadInformation.IsCreatedFromDefault)
            {
                return;
            }

            if (object.Equals(e.ReadInformation.DefaultValue, e.ReadInformation.SettingValue))
            {
                return;
            }

            TraceLog.Debug(FrameworkLogCategory.Default, "SETTING deviating from default value -> Name: " + e.ReadInformation.SettingName + ", " + string.Format("Value: '{0}' -> '{1}'", e.ReadInformation.DefaultValue, e.ReadInformation.SettingValue));
        }

        /// <summary>
        /// Logging all settings with non default values.
        /// </summary>
        public void LogAllSettingsWithNonDefaultValues()
        {
            // Resolved through the global application object; UseCofInfrastructureToInitialize is
            // set before any settings are read.
            var metaInfoService = Framework.FrameworkGlobals.CofOfficeApplication.ServiceContainer.GetService<IMetaInfoService>() as IMetaInfoService;
            metaInfoService.UseCofInfrastructureToInitialize = true;
            TraceLog.Debug(FrameworkLogCategory.Default, "== Start reading settings to get non defaults == ");
            Stopwatch watch = new Stopwatch();
            watch.Start();

            // The result of this first read over all settings is discarded; only the second read,
            // limited to registered or published settings, feeds the list.
            metaInfoService.ReadAllSettings(SettingPublicity.All, true, SettingUiVisibility.All);
            // Keeps every setting not created from its default, even one whose value equals the
            // default, unlike the event handler. Where is lazy, so the filter runs in the foreach
            // below and its cost falls into the second stopwatch.
            var settingsNonDefaultValues = metaInfoService.ReadAllSettings(SettingPublicity.RegisteredOrPublishedOnly, true, SettingUiVisibility.All).ConvertAll<ISettingGenericValueIndependentData>(x => x).Where(x => !x.ReadInformation.IsCreatedFromDefault);

            watch.Stop();
            TraceLog.Debug(FrameworkLogCategory.Default, "== Finished reading settings, milliseconds spent: {0}  .. == ", Math.Round(watch.Elapsed.TotalMilliseconds, 0));

            TraceLog.Debug(FrameworkLogCategory.Default, "== All settings deviating from default below");
            // StartNew gives a fresh measurement for the write phase.
            watch = Stopwatch.StartNew();
            StringBuilder result = new StringBuilder();
            foreach (var curNonDefaultValueSetting in settingsNonDefaultValues)
            {
                result.Append(System.Environment.NewLine);
                result.Append(string.Format("         Name: {0}, Value: {1} ", curNonDefaultValueSetting.Name, curNonDefaultValueSetting.ReadInformation.SettingValue));
            }
            // All entries go into one log call, each on its own new line; with no matches an empty
            // message is written.
            TraceLog.Debug(FrameworkLogCategory.Default, result.ToString());
            watch.Stop();
            TraceLog.Debug(FrameworkLogCategory.Default, "== Finished write settings deviating from default, milliseconds spent: {0}  .. ", Math.Round(watch.Elapsed.TotalMilliseconds, 0));
        }
        #endregion
    }
}
