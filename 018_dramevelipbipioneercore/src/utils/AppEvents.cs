/*
 * Names of application-level events, such as workbook switch and clear.
 */
namespace dramevel.ip.bi.pioneer.core.utils
{
	public enum AppEvents
	{
		BeforeApplicationDelete,
		WorkbookSwitch,
		Clear,
	}
}
