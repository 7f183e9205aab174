/*
 * Suspends Excel event firing and screen redraw around a block of work and restores them
 * afterwards: the init call hands back the current EnableEvents value through its out parameter
 * and then turns both off, and the finalize call turns redraw back on and restores the saved event
 * setting.
 */
using Microsoft.Office.Interop.Excel;

namespace dramevel.ip.bi.pioneer.addins.ppt
{
    public static class PaInteropUtils
    {
        public static void AccessExcelProcessInit(Microsoft.Office.Interop.Excel.Application iExcelApplication, out bool? cEnableExcelEvents)
        {
            if (iExcelApplication == null)
            {
                // A null saved value makes the finalize call leave Excel untouched.
                cEnableExcelEvents = null;
                return;
            }
            cEnableExcelEvents = iExcelApplication.EnableEvents;
            iExcelApplication.EnableEvents = false;
            iExcelApplication.ScreenUpdating = false;
        }

        public static void AccessExcelProcessFinalize(Microsoft.Office.Interop.Excel.Application iExcelApplication, bool? iEnableExcelEvents)
        {
            if (iExcelApplication != null && iEnableExcelEvents != null)
            {
                iExcelApplication.ScreenUpdating = true;
                iExcelApplication.EnableEvents = (bool)iEnableExcelEvents;
            }
        }

    }//class PaInteropUtils
}//namespace dramevel.ip.bi.pioneer.addins.ppt
