/*
 * Shows the fit-table dialog for a table item and records the user's choice. The caller fills
 * TableItemInfo and MaxRows, and the row limit offered is capped at 75. After execution, MaxRows,
 * InsertTableType and DeleteSlides hold what the dialog returned. Cancelling leaves cutData as the
 * insert type and gives a false result.
 */
using System;
using System.Windows;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.powerpoint.controls.FitTable;
using dramevel.ip.bi.pioneer.powerpoint.controls.FitTable.ViewModels;
using dramevel.ip.bi.pioneer.powerpoint.utils;
using dramevel.ip.bi.pioneer.powerpoint.items;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.powerpoint.commands;
using Bichart = dramevel.ip.bi.pioneer.powerpoint.items.PaDpChartItem;

using Bitable = dramevel.ip.bi.pioneer.powerpoint.items.PaDpTableItem;

using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
    [Serializable]
    class PaCommandShowFitTableDialog : CoCommandBase
    {
        /// <summary>
        /// Row count supplied by the caller before execution. After an OK it is replaced with the
        /// number of data lines chosen in the dialog.
        /// </summary>
        int mMaxRows;

        /// <summary>
        /// NonSerialized, so it must be set through TableItemInfo before every execution of a
        /// deserialized copy.
        /// </summary>
        [NonSerialized]
        PaConstants.TableItemInfo mTableItemInfo;

        PaConstants.PaInsertTableType mInsertTableType;

        /// <summary>
        /// Upper bound for the number of lines offered by the dialog, whatever MaxRows says.
        /// </summary>
        const int cMaxLinesLimit = 75;

        public PaConstants.TableItemInfo TableItemInfo
        {
            set { mTableItemInfo = value; }
        }

        private bool mCancelButtonDisabled;

        public bool CancelButtonDisabled
        {
            get { return mCancelButtonDisabled; }
            set { mCancelButtonDisabled = value; }
        }
        /// <summary>
        /// property to get maximum rows in table, to determine numeric limit in showMaxPages slider
        /// </summary>
        public int MaxRows
        {
            get { return mMaxRows; }
            set { mMaxRows = value; }
        }
        /// <summary>
        /// get selected info how to proceed
        /// </summary>
        public PaConstants.PaInsertTableType InsertTableType
        {
            get { return mInsertTableType; }
        }


        /// <summary>
        /// Written only on OK, so a cancelled dialog leaves the value from an earlier run.
        /// </summary>
        private bool mDeleteSlides; 

        public bool DeleteSlides
        {
            get { return mDeleteSlides; }
        }


         

        protected override void Init()

        {
            Init(PaConstants.COMMAND_SHOW_SPLIT_DIALOG, 0, "Fit Table");
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            this.IsContextDependent = false;
            this.IsForcingExecution = true; // needed for some reasons, as transaction is abort if no selection was maked
            base.Enabled = true;
            base.Visible = true;
            // Runs as an inner command that does not depend on the selection context.
            this.IsInnerCommand = true;
        }

        public PaCommandShowFitTableDialog(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {

        }

        public PaCommandShowFitTableDialog(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        protected override bool ExecuteCommand()
        {
            int maxLines = 0;
            if (MaxRows > 0)
            {
                // Takes the smaller of the limit and MaxRows: 40 rows gives 40, and 200 rows gives
                // 75. A MaxRows of zero or less falls back to 75.
                maxLines = cMaxLinesLimit < MaxRows ? cMaxLinesLimit : MaxRows;
            }
            else
            {
                maxLines = cMaxLinesLimit;
            }
            // MaxRows is checked by plugin, but also used for limits and default of OnLineViewModel
            // only numbers below MaxRows are shown and MaxRows ist the default value
            PaFitTableDialogViewModel ViewModel = new PaFitTableDialogViewModel(mTableItemInfo, maxLines, mCancelButtonDisabled);
            PaFitTableDialog dlg = new PaFitTableDialog();
            dlg.DataContext = ViewModel;
            bool? res = dlg.ShowDialog();
            // Defaults are written before the dialog result is checked, so a closed or cancelled
            // dialog yields cutData and false.
            this.mInsertTableType = PaConstants.PaInsertTableType.cutData;
            this.ExecutionResult = false;
            // Only an explicit true result counts as OK; false or null keep the defaults above.
            if (res.HasValue && res.Value)
            {
                mMaxRows = ViewModel.LinesOfData;
                this.mInsertTableType = ViewModel.InsertTableType;
                this.mDeleteSlides = ViewModel.DeleteSlides;
                this.ExecutionResult = true;
            }
            dlg.Dispose();
            return this.ExecutionResult;
        }
    }
}
