using System.Collections.Generic;
using DrameVel.Cof.Interfaces.Configuration.Tools;

namespace DrameVel.Cof.Interfaces.Configuration
{
    /// <summary>
    /// Interface used for part of tools <see cref="IConfigurationRemappable"/>. It is available only in concrete configuration factories, so need to get 
    /// an instance of <see cref="IConfigurationFactory"/> from <see cref="ConfigurationGlobals"/>.Factory and check it.
    /// </summary>
    public interface IMetaInfoService
    {
        /// <summary>
        ///   Return list of all visible typed settings.
        /// </summary>
        /// <param name="settingPublicity">The setting publicity.</param>
        /// <param name="isLazy">if set to <c>true</c> method returns settings without accessing concrete configuration factory, that means that all values will be default values.</param>
        /// <param name="uiVisibility">The setting ui visibility. Used visibility from UI configuration UI.</param>
        /// <returns></returns>
        List<ISettingGenericValueIndependentData> ReadAllSettings(SettingPublicity settingPublicity, bool isLazy, SettingUiVisibility uiVisibility = SettingUiVisibility.All);
        /// <summary>
        /// Controls whether the host's infrastructure is used to initialize the settings that
        /// ReadAllSettings reads.
        /// </summary>
        bool UseCofInfrastructureToInitialize { get; set; }
    }
}
