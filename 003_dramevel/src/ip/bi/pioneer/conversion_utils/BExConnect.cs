/*
 * Static access point to the shared Excel application object; the active workbook name is always
 * reported as an empty string.
 */
using dramevel.bi.et.analyzer.addin;

namespace dramevel.ip.bi.pioneer.conversion_utils
{
	/// <summary>
	/// Summary description for BExConnect.
	/// </summary>
	public class BExConnect
	{
		public BExConnect()
		{
		}
		#region BEx API Props

		public static BExExcelApplication ExcelApplication
		{
			get
			{
				return BExExcelApplication.Instance;
			}
		}

		public static string ActiveWorkbookName
		{
			get
			{
				return "";
			}
		}
		#endregion

	}
}
