using dramevel.ip.bi.pioneer.controls.settings;
using System;
using dramevel.ip.bi.pioneer.excel.main;

namespace dramevel.ip.bi.pioneer.excel.controls
{
    public class EaUserPreferencesDialog : CnUserPreferencesDialog
    {
        #region constructor
        /// <summary>
        /// Creates equivalent http-settings and workbook-conversion control.
        /// </summary>
        public EaUserPreferencesDialog(bool iShowWorkbookConversionSettings)
            : base(iShowWorkbookConversionSettings)
        {
            // The button belongs to the base dialog. This subclass attaches the workbook file
            // picker to it.
            this.mBtnSelectDefaultWorkbook.Click += new EventHandler(mBtnSelectDefaultWorkbook_Click);
        }

        private void mBtnSelectDefaultWorkbook_Click(object sender, EventArgs e)
        {
            var lApp = EaSession.Instance.XlApplication;
            // filename provide the possibility to specify a default file
            string lFilename = null;

            // Get the user selection of file
#region filters
                // 1.) .xls and .xlt
                lFilename = "Excel Workbook and Template, *.xl??";
#endregion
            // The filter is a "description, pattern" pair, and index 1 selects that first filter.
            // An empty result is treated as no selection and keeps the current location.
            lFilename = lApp.GetOpenFilename(lFilename, 1);
            if (!string.IsNullOrEmpty(lFilename))
            {
                this.mtbxDefaultWorkbookLocation.Text = lFilename;
            }
        }
        #endregion
    }
}
