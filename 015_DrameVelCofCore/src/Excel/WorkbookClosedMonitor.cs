using System;
using Microsoft.Office.Interop.Excel;

namespace DrameVel.Cof.Core.Excel
{
    /// <summary>
    /// Tells when a workbook is really closed. Excel only reports that a close is about to happen,
    /// and the close can still be cancelled in the save prompt: a workbook that got the before-close
    /// event and is then deactivated is gone, one that is activated again stays open.
    /// </summary>
    public class WorkbookClosedMonitor
    {
        /// <summary>
        /// Id of the workbook whose close is pending, or null.
        /// </summary>
        private string _closingWorkbookId;

        /// <summary>
        /// Raised once a workbook is closed.
        /// </summary>
        public event EventHandler<WorkbookClosedEventArgs> WorkbookClosed;

        public void WorkbookBeforeClose(Workbook workbook, ref bool cancel)
        {
            if (!cancel)
            {
                _closingWorkbookId = WorkbookCache.GetWorkbookId(workbook, false);
            }
        }

        public void WorkbookActivate(Workbook workbook)
        {
            _closingWorkbookId = null;
        }

        public void WorkbookDeactivate(Workbook workbook)
        {
            var id = _closingWorkbookId;
            if (id == null || id != WorkbookCache.GetWorkbookId(workbook, false))
            {
                return;
            }
            _closingWorkbookId = null;
            WorkbookClosed?.Invoke(this, new WorkbookClosedEventArgs(id));
        }

        /// <summary>
        /// The id of the closed workbook.
        /// </summary>
        public class WorkbookClosedEventArgs : EventArgs
        {
            public WorkbookClosedEventArgs(string workbookId)
            {
                WorkbookId = workbookId;
            }

            public string WorkbookId { get; }
        }
    }
}
