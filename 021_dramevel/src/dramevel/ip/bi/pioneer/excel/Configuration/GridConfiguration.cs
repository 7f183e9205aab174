/*
 * Declares the grid settings as typed settings, each built by ConfigurationGlobals.Factory from
 * its property name, a default value, the string "Ao", a flag and the Roaming level. Every member
 * is an expression-bodied property, so each read calls the factory again instead of returning a
 * stored setting object.
 */
using DrameVel.Cof.Interfaces.Configuration;

//
//	Namespace dramevel.ip.bi.pioneer.excel.Configuration
//
namespace dramevel.ip.bi.pioneer.excel.Configuration
{
    [Configuration]
    public class GridConfiguration
    {
        /// <summary>
        /// The key comes from nameof, so renaming the property also changes the name passed to the
        /// factory; the second argument is the default, false here.
        /// </summary>
        public ITypedSetting<bool> P4OCommandsInEmptyCellContextMenu => ConfigurationGlobals.Factory.CreateConfigurationSetting(
            nameof(P4OCommandsInEmptyCellContextMenu), false, "Ao", false, ConfigurationLevel.Roaming);

        public ITypedSetting<bool> ExcelCommandsInGridContextMenu => ConfigurationGlobals.Factory.CreateConfigurationSetting(
            nameof(ExcelCommandsInGridContextMenu), false, "Ao", false, ConfigurationLevel.Roaming);

        /// <summary>
        /// Unlike the two settings above, this one passes true as the fourth argument, as do
        /// NrOfSingleCellsInContext and EnableDoubleClick; all other settings in this class pass
        /// false.
        /// </summary>
        public ITypedSetting<bool> ShowCutCopyPasteInGridContextMenu => ConfigurationGlobals.Factory.CreateConfigurationSetting(
            nameof(ShowCutCopyPasteInGridContextMenu), false, "Ao", true, ConfigurationLevel.Roaming);

        /// <summary>
        /// Defaults to true, like EvaluateStyleIncludesForSapBorder, SwitchExcelEnableEvents and
        /// EnableDoubleClick; every other bool setting here defaults to false.
        /// </summary>
        public ITypedSetting<bool> DragOnBorderOnly => ConfigurationGlobals.Factory.CreateConfigurationSetting(
            nameof(DragOnBorderOnly), true, "Ao", false, ConfigurationLevel.Roaming);

        public ITypedSetting<bool> EvaluateStyleIncludesForSapBorder => ConfigurationGlobals.Factory.CreateConfigurationSetting(
            nameof(EvaluateStyleIncludesForSapBorder), true, "Ao", false, ConfigurationLevel.Roaming);

        /// <summary>
        /// One of only two integer settings, next to ExcelInteropRetryInterval; its default is 100.
        /// </summary>
        public ITypedSetting<int> NrOfSingleCellsInContext => ConfigurationGlobals.Factory.CreateConfigurationSetting(
            nameof(NrOfSingleCellsInContext), 100, "Ao", true, ConfigurationLevel.Roaming);

        public ITypedSetting<bool> SwitchExcelEnableEvents => ConfigurationGlobals.Factory.CreateConfigurationSetting(
            nameof(SwitchExcelEnableEvents), true, "Ao", false, ConfigurationLevel.Roaming);

        public ITypedSetting<bool> KeepFormatOfComments => ConfigurationGlobals.Factory.CreateConfigurationSetting(
            nameof(KeepFormatOfComments), false, "Ao", false, ConfigurationLevel.Roaming);

        public ITypedSetting<bool> PreserveHiddenLinesAndColumnsWhenRefreshingGrid => ConfigurationGlobals.Factory.CreateConfigurationSetting(
            nameof(PreserveHiddenLinesAndColumnsWhenRefreshingGrid), false, "Ao", false, ConfigurationLevel.Roaming);

        public ITypedSetting<bool> HierarchyIconDebug => ConfigurationGlobals.Factory.CreateConfigurationSetting(
            nameof(HierarchyIconDebug), false, "Ao", false, ConfigurationLevel.Roaming);

        /// <summary>
        ///		The time interval between retries when a call to the Excel Interop fails with "COM message filtered" because Excel is still busy. 
        /// </summary>
        public ITypedSetting<int> ExcelInteropRetryInterval => ConfigurationGlobals.Factory.CreateConfigurationSetting(
            nameof(ExcelInteropRetryInterval), 10, "Ao", false, ConfigurationLevel.Roaming);


        /// <summary>
        /// configuration where we allow/prohibit the excel cell double-click-event to change the selection.
        /// </summary>
        public ITypedSetting<bool> EnableDoubleClick => ConfigurationGlobals.Factory.CreateConfigurationSetting(
            nameof(EnableDoubleClick), true, "Ao", true, ConfigurationLevel.Roaming);
    }
}
