/*
 * Shows a modal error dialog telling the user that a formula name already exists as a structure
 * member.
 */
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.errorDialogs;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.office;

namespace dramevel.ip.bi.pioneer.controls.formula
{
    internal class CnFormulaErrorDialogService
    {
        public static void ShowDialogInvalidFormulaName(string iInvalidName)
        {
            // The DPI context block and the dialog are both disposed when the using scope ends,
            // after the modal dialog closes.
            using (new DefaultWinFormsDpiContextBlock((IDpiUtils)null))
            using (var dialog = new CnBaseErrorDialog())
            {
                dialog.ClientSize = new System.Drawing.Size(342, 73);
                // The text comes from the localization key, with the English sentence as fallback
                // and the name as argument.
                dialog.Message = CoLanguageOptions.GetLocalizedText("msg.err.structureMemberExists",
                    "Structure member " + iInvalidName + " already exists.", iInvalidName);
                dialog.Name = "CnFormulaNameInvalid";
                dialog.Text = "Invalid Calculation Name";
                dialog.TextKey = "tit.err.invalidCalculationName";
                // The dialog is owned by the window behind the session application's Hwnd.
                dialog.ShowDialog(new CrWin32Window(new System.IntPtr(CnSession.Instance.OfficeApplication.Hwnd)));
            }
        }
    }
}
