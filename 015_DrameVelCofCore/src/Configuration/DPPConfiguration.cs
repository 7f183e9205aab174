/*
 * Exposes two integer settings under the "Cof" prefix, each built by the shared configuration
 * factory whenever its getter is read: the shown flag defaults to 0 at roaming user level, and the
 * enforce flag defaults to 1 at machine level.
 */
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.Configuration;

namespace DrameVel.Cof.Core.Configuration
{
    [DrameVel.Cof.Interfaces.Configuration.Configuration]
    public class DPPConfiguration
    {
        public ITypedSetting<int> DPPPopup_shown
        {
            get
            {
                // nameof keeps the stored key equal to the property name, so renaming the property
                // changes which key is looked up.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting<int>(
                    nameof(DPPPopup_shown),
                    0,
                    "Cof",
                    true,
                    DrameVel.Cof.Interfaces.Configuration.ConfigurationLevel.Roaming
                );
            }
        }

        public ITypedSetting<int> DPPPopup_enforce
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting<int>(
                    nameof(DPPPopup_enforce),
                    1,
                    "Cof",
                    true,
                    DrameVel.Cof.Interfaces.Configuration.ConfigurationLevel.Machine
                );
            }
        }
    }
}
