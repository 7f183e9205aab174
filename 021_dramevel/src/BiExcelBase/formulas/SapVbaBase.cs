/*
 * Shared base for the formula classes: its SetLastError forwards a function name, an error number
 * and up to three parameters to the session's exception helper.
 */
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.excel.main;

namespace BiExcelBase.formulas
{
	public class SapVbaBase
	{
		protected static void SetLastError(string function, CrExceptionHelper.ApiErrorNumber errorNumber, string param1 = "", string param2 = "", string param3 = "")
		{
			EaSession.Instance.ExceptionHelperCr.SetLastError(function, errorNumber, param1, param2, param3);
		}
	}
}
