namespace dramevel.ip.bi.pioneer.excel.utils
{
    using dramevel.ip.bi.@base.application.@base;
    using dramevel.ip.bi.pioneer.common.Configuration;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.selector.uiState;

    /// <summary>
    /// Helper class to set member access mode to CrCharacteristics for native Excel application
    /// </summary>
    public class EaAccessModeHelper
    {
        /// <summary>
        /// Gets the setting from plugin config and applies to characteristic
        /// </summary>
        /// <param name="iQvCharacteristic">query view characteristic</param>
        public static void SetMemberAccessMode(ICrCharacteristic iQvCharacteristic)
        {
            // The characteristic's member access modes are read once here and scanned below; an
            // empty list leaves every found flag false, so the choice falls through to view
            // settings or the characteristic default.
            dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic iQueryViewCharacteristic = iQvCharacteristic.Characteristic;

            string sCharName = ((IObject)iQueryViewCharacteristic).getName();
            IUnmodifiableList lModes = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)iQueryViewCharacteristic).getMemberAccessModes();

            string sMaName = null;
            bool bIsDefaultValueSetting = false;

            /* InfoProvider needs to be special handled, in NTD, the "InfoProvider characteristic" is a special char with member access of book value,
              * However, InfoProvider should be always treat as dimension table.
              */
            if (sCharName == "0INFOPROV")
            {
                /* InfoProvider always use Dimension table becasue it has no master data, booked values and planng values.*/
                sMaName = "DIMENSION_TABLE";

            }
            else
            {
                // 1. Get setting from plugin config, meaning the default Input Ready Cells value help member access mode set in the plugin configuration.
                string sConfigByPluginSetting = GetMemberAccessModeNameFromSetting(iQueryViewCharacteristic, out bIsDefaultValueSetting);


                bool bFoundConfigedMa = false;
                bool bFoundPlanningMa = false;
                bool bFoundMasterDataMa = false;
                // Check whether the setting from plugin configuration is in the 
                // member access modes of the current characteristic.
                java.util.Iterator iterator = ((java.lang.Iterable)lModes).iterator();
                while (iterator.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode ma = iterator.next() as dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode;
                    // The configured name is compared first, and the loop stops as soon as it
                    // matches, so the P and MASTER_DATA flags may stay false even when those modes
                    // appear later; that is harmless because a configured match wins the choice
                    // anyway.
                    if (ma.getName().Equals(sConfigByPluginSetting))
                    {
                        bFoundConfigedMa = true;
                        break;
                    }
                    if (ma.getName().Equals("P"))
                    {
                        bFoundPlanningMa = true;
                    }
                    if (ma.getName().Equals("MASTER_DATA"))
                    {
                        bFoundMasterDataMa = true;
                    }
                }

                // Otherwise, check whether the value has been set in the view settings for char
                string sMANameByViewSetting = GetAccessModeFromViewSettings(iQvCharacteristic);


                // MASTER_DATA is the fallback when nothing earlier applies but a MASTER_DATA mode
                // exists. The branch that reads the characteristic default is reached only when
                // neither P nor MASTER_DATA was found.
                sMaName = "MASTER_DATA";

                // choose the first available member access mode in the sequence of: 
                // setting in plugin configuraiton; 
                // setting in view settings; 
                // P; 
                // M;
                // default
                if (bFoundConfigedMa)
                {
                    sMaName = sConfigByPluginSetting;
                }
                else if (!string.IsNullOrEmpty(sMANameByViewSetting))
                {
                    // A view-settings value is used without checking it against the
                    // characteristic's modes. If it names no available mode, the accessor overload
                    // below finds no match, returns false, and the previous mode stays in place.
                    sMaName = sMANameByViewSetting;
                }
                else if (bFoundPlanningMa)
                {
                    sMaName = "P";
                }
                else if (!bFoundMasterDataMa)
                {
                    sMaName = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)iQueryViewCharacteristic).getDefaultMemberAccessMode().getName();
                }
            }

            // The hierarchy gets the same mode name as the characteristic, so value help over a
            // hierarchy lists members the same way as over a flat list.
            if (sMaName != null)
            {
                SetMemberAccessMode((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)iQueryViewCharacteristic, sMaName);
                if (iQueryViewCharacteristic.isHierarchyAssigned())
                {
                    SetMemberAccessMode((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)iQueryViewCharacteristic.getHierarchy(), sMaName);
                }
            }
            // The new-line access mode is enabled only when the plugin setting was DEFAULT or
            // QUERY. This happens even when another source won the choice above.
            if (bIsDefaultValueSetting)
            {
                SetNewLineAccessMode(iQueryViewCharacteristic);
            }
        }

        /// <summary>
        /// Sets the member access mode for a IInfoObjectMemberAccessor.
        /// </summary>
        /// <param name="memberAccessor">The new memory accesor.</param>
        /// <param name="value">A value.</param>
        /// <returns>boolean</returns>
        public static bool SetMemberAccessMode(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor memberAccessor, string value)
        {
            // Returns false without changing anything when the accessor, the name or its mode list
            // is null, or when no mode has exactly this name. The comparison is ordinal and
            // case-sensitive.
            if (memberAccessor == null)
            {
                return false;
            }
            if (value == null)
            {
                return false;
            }
            IUnmodifiableList modes = memberAccessor.getMemberAccessModes();
            if (!(modes != null))
            {
                return false;
            }
            java.util.Iterator iterator = ((java.lang.Iterable)modes).iterator();
            while (iterator.hasNext())
            {
                dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode mode = iterator.next() as dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode;
                if (value.Equals(mode.getName()))
                {
                    memberAccessor.setMemberAccessMode(mode);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// [New Line member] Sets the newLineAccessMode for a quey view characteristic if it is support..
        /// </summary>
        /// <param name="iQvcharacteristic">The query view characteristic.</param>
        /// <returns>boolean</returns>
        private static bool SetNewLineAccessMode(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic iQvcharacteristic)
        {
            if (iQvcharacteristic == null)
            {
                return false;
            }
            // Only planning-capable query view characteristics have a new-line access mode; any
            // other type returns false.
            var qvCharacteristicMemberPlanning = iQvcharacteristic as dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicMemberPlanning;
            if (qvCharacteristicMemberPlanning == null)
            {
                return false;
            }
            if (!qvCharacteristicMemberPlanning.isNewLineAccessModeSupported())
            {
                return false;
            }
            qvCharacteristicMemberPlanning.setNewLineAccessModeEnabled(true);

            return true;

        }

        /// <summary>
        /// Gets the default member accesss mode from settings.
        /// </summary>
        /// <param name="iCharacteristic">The characteristic.</param>
        /// <param name="oIsDefault">Is default: output when it's from configuration, else as default refers to "QUERY"</param>
        /// <returns>String the default member access mode</returns>
        private static string GetMemberAccessModeNameFromSetting(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic iCharacteristic, out bool oIsDefault)
        {
            string sMaName = string.Empty;
            oIsDefault = false;
            // With no setting, the empty string is returned; it matches no mode name, so the
            // plugin setting then takes no part in the choice.
            var typedSetting = new PlanningConfiguration().InputReadyCellsValueHelpMemberAccessMode;
            if (typedSetting == null)
            {
                return sMaName;
            }

            // The setting is upper-cased, so any casing works. Short and long aliases map to the
            // same mode name, for example "q" and "Booked_Values" both give "BOOKED_VALUES". Any
            // other value passes through upper-cased as a literal mode name.
            string sValue = typedSetting.Value.ToUpper();
            switch (sValue)
            {
                case "DEFAULT":
                case "QUERY":
                    sMaName = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)iCharacteristic).getDefaultMemberAccessMode().getName();
                    oIsDefault = true;
                    break;
                case "M":
                case "MASTER_DATA":
                    sMaName = "MASTER_DATA";
                    break;
                case "Q":
                case "BOOKED_VALUES":
                    sMaName = "BOOKED_VALUES";
                    break;
                case "D":
                case "DIMENSION_TABLE":
                    sMaName = "DIMENSION_TABLE";
                    break;
                case "P":
                case "PLANNING":
                    sMaName = "P";
                    break;
                default:
                    sMaName = sValue;
                    break;
            }
            return sMaName;
        }

        /// <summary>
        /// Retrieves the value of relevant column (CharmembAccMod) from CRDatasourceViewSetting
        /// </summary>
        /// <param name="characteristic">characteristic</param>
        /// <returns>retrieved view settings name</returns>
        private static string GetAccessModeFromViewSettings(ICrCharacteristic characteristic)
        {
            // An empty string means "not set" to the caller, which skips this source when the
            // result is null or empty.
            if (characteristic == null)
            {
                return string.Empty;
            }

            CrSelectorViewSettings viewSettings = CrSelectorViewSettingsPersistency.LoadViewSettings(characteristic);
            if (viewSettings == null)
            {
                return string.Empty;
            }

            return viewSettings.MemberAccessModeName;
        }
    }
}
