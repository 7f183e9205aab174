/*
 * Holds four constant string keys for plugin states: a worksheet, a data source, an active data
 * source and an inactive data source. Because they are const, their values are compiled into each
 * caller.
 */
namespace dramevel.ip.bi.pioneer.common.ApplicationBuilder
{
	/// <summary>
	/// Summary description for ContextMenuEnablementConstants.
	/// </summary>
	public class ContextMenuEnablementConstants
	{
		public const string WorksheetId			= "Sap.Cof.PluginState.AO.Worksheet";
		public const string DataSourceId		= "Sap.Cof.PluginState.AO.DataSource";
		public const string ActiveDataSourceId	= "Sap.Cof.PluginState.AO.ActiveDataSource";
		public const string InactiveDataSourceId = "Sap.Cof.PluginState.AO.InactiveDataSource";

	}
}
