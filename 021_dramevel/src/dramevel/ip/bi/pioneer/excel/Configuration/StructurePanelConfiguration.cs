using DrameVel.Cof.Interfaces.Configuration;

//
// Namespace dramevel.ip.bi.pioneer.excel.Configuration
//
namespace dramevel.ip.bi.pioneer.excel.Configuration
{
    [Configuration]
    public class StructurePanelConfiguration
    {
        #region Singleton

        /// <summary>
        /// Created eagerly once per process, and shared through Instance.
        /// </summary>
        private static StructurePanelConfiguration _instance = new StructurePanelConfiguration();

        public static StructurePanelConfiguration Instance
        {
            get
            {
                return _instance;
            }
        }

        #endregion Singleton

        /// <summary>
        /// A backwards compatibility configuration item for formulas in the structure panel.
        /// </summary>
        public ITypedSetting<bool> AllFormulaInStructurePanel => ConfigurationGlobals.Factory.CreateConfigurationSetting(
            nameof(AllFormulaInStructurePanel), false, "Ao", false, ConfigurationLevel.Roaming);

        /// <summary>
        /// Configuration setting to select the Planobject property view
        /// </summary>
        public ITypedSetting<bool> UseWpfPlanObjectPropertiesControl => ConfigurationGlobals.Factory.CreateConfigurationSetting(
            nameof(UseWpfPlanObjectPropertiesControl), true, "Ao", false, ConfigurationLevel.Roaming);
    }
}
