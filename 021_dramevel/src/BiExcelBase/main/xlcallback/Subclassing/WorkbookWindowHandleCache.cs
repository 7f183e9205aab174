/*
 * Resolves a window handle to an Excel Workbook and remembers the matching workbook Id per handle.
 * GetWorkbook first looks in the dictionary and drops any entry whose Id WorkbookCache no longer
 * resolves. It then scans WorkbookCache.CofWorkbooks for the first entry whose Excel7Hwnd equals
 * the handle and whose Workbook resolves, and caches that Id when it is non-empty.
 */
using System;
using System.Collections.Generic;
using DrameVel.Cof.Framework.Utilities.PInvoke.Adapter;
using DrameVel.Cof.Interfaces.Excel;
using Microsoft.Office.Interop.Excel;
using DrameVel.Cof.Core.Excel;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.Interfaces.Logging;

namespace BiExcelBase.main.xlcallback.Subclassing
{
    internal class WorkbookWindowHandleCache
    {
        private readonly IWindowsApi _windowsApi;
        private readonly IExcelSession _session;
        /// <summary>
        /// Maps a window handle to a workbook Id; only matches that resolved and have a non-empty
        /// Id are stored.
        /// </summary>
        private readonly Dictionary<IntPtr, string> _windowHandleDictionary = new Dictionary<IntPtr, string>();

        public WorkbookWindowHandleCache(IWindowsApi windowsApi, IExcelSession session)
        {
            _windowsApi = windowsApi ?? throw new ArgumentNullException("windowsApi");
            _session = session ?? throw new ArgumentNullException("session");
        }

        /// <summary>
        /// Returns null when neither the cache nor the scan yields a Workbook.
        /// </summary>
        public Workbook GetWorkbook(IntPtr windowHandle)
        {
            Workbook xlWorkbook = null;

            // First try the cache
            if (_windowHandleDictionary.TryGetValue(windowHandle, out string workbookId))
            {
                xlWorkbook = WorkbookCache.GetXlWorkbookById(workbookId);
                if (xlWorkbook != null)
                {
                    return xlWorkbook;
                }
                else
                {
                    // Workbook may be in the process of opening
                    // We may get an orphaned entry here
                    // Remove the entry 
                    CoLogger.Write($"{nameof(WorkbookWindowHandleCache)}: Found orphaned entry for {windowHandle} with Id {workbookId}", CoLogger.Severity.Verbose);
                    // Removing the stale entry here keeps the Add below from meeting a duplicate
                    // key for this handle.
                    _windowHandleDictionary.Remove(windowHandle);
                }
            }

            // No entry in the cache, try to find the workbook

            workbookId = null;

            foreach (var cofWorkbook in WorkbookCache.CofWorkbooks)
            {
                if (cofWorkbook.Excel7Hwnd != windowHandle)
                    continue;

                xlWorkbook = WorkbookCache.GetXlWorkbookByCofWorkbook(cofWorkbook);

                // A handle match whose Workbook does not resolve is skipped, and the scan goes on
                // to later entries.
                if (xlWorkbook == null)
                {
                    continue;
                }

                workbookId = cofWorkbook.Id;
                
                break;
            }

            // Add Id to the table
            if (!string.IsNullOrEmpty(workbookId))
            {
                CoLogger.Write($"{nameof(WorkbookWindowHandleCache)}: Adding entry for {windowHandle}: {workbookId}",
                    CoLogger.Severity.Verbose);
                _windowHandleDictionary.Add(windowHandle, workbookId);
            }
            else
            {
                // Was not able to match workbook id
                CoLogger.Write($"{nameof(WorkbookWindowHandleCache)}: No match found for {windowHandle}",
                    CoLogger.Severity.Verbose);
            }

            return xlWorkbook;
        }
    }
}
