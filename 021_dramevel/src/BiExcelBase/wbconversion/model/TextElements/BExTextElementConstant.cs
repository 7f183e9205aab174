/*
 * Named constants; AUTHOR is 500 and each following member is one higher.
 */
namespace BiExcelBase.wbconversion.model.TextElements
{
	internal enum BExTextElementConstant
	{
		AUTHOR = 500,
		MODUSER,
		INFOCUBE,
		VIEWNAME,
		REPTNAME,
		VIEWTXT,
		REPTXTLG,
		SRDATE,
		MODTIME,
		SYUSER,
		SYUZEIT,
		ROLLUPTIME,
		ROLLUP_DATE,
		ROLLUP_TIME,
		ROLLUPTIME_FROM,
		ROLLUPTIME_TO
	}
}
