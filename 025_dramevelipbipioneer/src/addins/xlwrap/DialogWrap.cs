/*
 * Exposes an Excel built-in dialog through the add-in's own IDialog interface. Show runs the Excel
 * call through the session-wide office accessor instead of calling the COM object directly.
 */
using System.Runtime.InteropServices;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.addins.xlwrap {
    public class DialogWrap : dramevel.ip.bi.pioneer.excel.xl.IDialog {

        private Microsoft.Office.Interop.Excel.Dialog mDialog;

        public DialogWrap(Microsoft.Office.Interop.Excel.Dialog iDialog) {
            mDialog = iDialog;
        }

        /// <summary>
        /// Forwards up to six caller arguments in order and fills every remaining positional slot
        /// of Excel's Show with Type.Missing, so those arguments count as not supplied. The Excel
        /// call runs inside AccessXlReturn, which hands Excel's bool result back to the caller.
        /// </summary>
        public bool Show([Optional] object arg1, [Optional] object arg2, [Optional] object arg3, [Optional] object arg4, [Optional] object arg5, [Optional] object arg6) {
            return GetOfficeAccessor().AccessXlReturn<bool>(delegate {
                return mDialog.Show(arg1, arg2, arg3, arg4, arg5, arg6, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
            });
        }

        /// <summary>
        /// Looks up the accessor on the CrSession singleton on every call rather than caching it in
        /// the wrapper.
        /// </summary>
        private dramevel.ip.bi.pioneer.core.office.CrOfficeAccessor GetOfficeAccessor() {
            return CrSession.Instance.OfficeAccessor;
        }
    }
}
