/*
 * When a workbook window is activated, decides whether all commands should be disabled. The
 * handler looks up the workbook by its window handle and works out whether it is embedded or a
 * resources workbook. It then sets the global CoCommandBase.DisableAllCommands flag to match.
 * Embedded-state results are cached in WorkbookCache by workbook full name, so later activations
 * skip the check.
 */
using System;
using System.IO;
using DrameVel.Cof.Core.Excel;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.excel.Configuration;
using DrameVel.Cof.Framework.Extensions.Excel;
using Microsoft.Office.Interop.Excel;
using File = System.IO.File;
using dramevel.ip.bi.pioneer.common.models;

namespace BiExcelBase.main.xlcallback.Subclassing
{
    internal class WorkbookWindowActivatedEventHandler : IWorkbookWindowActivatedEventHandler
    {
        private readonly WorkbookWindowHandleCache _workbookWindowHandleCache;

        public WorkbookWindowActivatedEventHandler(WorkbookWindowHandleCache workbookWindowHandleCache)
        {
            _workbookWindowHandleCache = workbookWindowHandleCache;
        }

        public void HandleWindowActivatedEvent(IntPtr windowHandle)
        {
            var workbook = _workbookWindowHandleCache.GetWorkbook(windowHandle);
            // An unknown handle is logged and ignored, so the command state from the previous
            // activation stays in force.
            if (workbook == null)
            {
                CoLogger.Write($"{nameof(WorkbookWindowActivatedEventHandler)}: workbook not found for handle {windowHandle}",
                               CoLogger.Severity.Information);
                return;
            }
            var (isEmbedded, isResources) = IsWorkbookEmbedded(workbook);

            CoLogger.Write($"{nameof(WorkbookWindowActivatedEventHandler)}: {nameof(workbook.FullName)} = {workbook.FullName} - {windowHandle}",
                           CoLogger.Severity.Information);
            
            // A resources workbook always disables commands. An embedded one disables them only
            // when automated Office support is off. For example, an embedded, non-resources
            // workbook with SupportAutomatedOffice true enables commands.
            if (isResources || (isEmbedded && !UtilitiesConfiguration.Instance.SupportAutomatedOffice.Value))
            {
                DisableCommands();
            }
            else
            {
                EnableCommands();
            }
        }

        private void EnableCommands()
        {
            // The flag is written and logged only when it changes, so repeated activations of
            // similar windows do not fill the log.
            if (!CoCommandBase.DisableAllCommands)
            {
                return;
            }
            CoCommandBase.DisableAllCommands = false;
            CoLogger.Write($"{nameof(WorkbookWindowActivatedEventHandler)}: Enabling all commands.", CoLogger.Severity.Information);
        }

        private void DisableCommands()
        {
            if (CoCommandBase.DisableAllCommands)
            {
                return;
            }
            CoCommandBase.DisableAllCommands = true;
            CoLogger.Write($"{nameof(WorkbookWindowActivatedEventHandler)}: Disabling all commands.", CoLogger.Severity.Information);
        }

        /// <summary>
        /// The second element of IsEmbedded() is stored as the isInplace argument and read back by
        /// the caller as isResources.
        /// </summary>
        private (bool isEmbedded, bool isResources) IsWorkbookEmbedded(Workbook workbook)
        {
            var cofWorkbook = WorkbookCache.GetCofWorkbook(workbook);
            if (cofWorkbook == null)
            {
                // Without a cof workbook there is nothing to hang a cache on, so the value is
                // worked out on every activation.
                return workbook.IsEmbedded();
            }
            if (WorkbookCache.HasEmbeddedInfo(cofWorkbook))
            {
                return WorkbookCache.GetEmbeddedInfo(cofWorkbook);
            }
            var embeddedInfo = workbook.IsEmbedded();
            // The cache is keyed by FullName, so after a rename or a save under another name the
            // check runs again.
            WorkbookCache.SetEmbeddedInfo(workbook.FullName, embeddedInfo.isEmbedded, embeddedInfo.isInplace);
            return embeddedInfo;
        }
    }
}
