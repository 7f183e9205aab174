/*
 * Maps a system type to its typed search-object-type setting from the open-dialog configuration
 * singleton. System types outside the table get a default setting instead.
 */
namespace BiControls.OpenDialogs.Helpers {
    using System.Collections.Generic;

    using BiControls.Configuration;

    using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;

    using DrameVel.Cof.Interfaces.Configuration;

    internal class ConfigurationMapper {
        private ITypedSetting<SearchObjectType> _defaultConfiguration;

        /// <summary>
        /// Holds five entries, filled once by the static constructor, so the settings are read from
        /// the singleton only at type initialization.
        /// </summary>
        private static readonly IDictionary<SystemType, ITypedSetting<SearchObjectType>> ConfigMap;

        static ConfigurationMapper() {
            ConfigMap = new Dictionary<SystemType, ITypedSetting<SearchObjectType>> {
                {SystemType.BW_SYSTEM, OpenDialogConfiguration.Instance.SearchObjectTypeBw},
                {SystemType.S4HC, OpenDialogConfiguration.Instance.SearchObjectTypeS4Hc},
                {SystemType.HANA_SYSTEM, OpenDialogConfiguration.Instance.SearchObjectTypeHana},
                {SystemType.BOC, OpenDialogConfiguration.Instance.SearchObjectTypeSac},
                {SystemType.HANA_LEGACY, OpenDialogConfiguration.Instance.SearchObjectTypeHanaLegacy}
            };
        }

        internal ITypedSetting<SearchObjectType> MapSystemType(SystemType systemType) {
            if (!ConfigMap.TryGetValue(systemType, out var result)) {
                // Any system type without an entry lands here.
                return DefaultConfiguration();
            }

            return result;
        }

        private ITypedSetting<SearchObjectType> DefaultConfiguration() {
            // The default setting is read on the first miss and cached in this instance, so later
            // misses reuse it.
            return _defaultConfiguration ?? (_defaultConfiguration = OpenDialogConfiguration.Instance.SearchObjectTypeDefault);
        }
    }
}
