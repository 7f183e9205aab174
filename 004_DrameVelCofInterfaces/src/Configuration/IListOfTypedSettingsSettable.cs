using System.Collections.Generic;

namespace DrameVel.Cof.Interfaces.Configuration
{
    /// <summary>
    /// Part of tools <see cref="IConfigurationRemappable"/>
    /// </summary>
    public interface IListOfTypedSettingsSettable
    {
        /// <summary>
        /// Method for assigning a list of settings to be used by the configuration factory to produce a configuration document.
        /// </summary>
        /// <param name="listOfSettings">The list of settings.</param>
        void SetListTypedSettings(List<ISettingGenericValueIndependentData> listOfSettings);
    }
}
