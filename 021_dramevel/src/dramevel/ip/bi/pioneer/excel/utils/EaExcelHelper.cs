/*
 * Finds a worksheet by its name or by its PioneerSheetId, either in the workbook of the session's
 * active application or in a workbook passed in. Each lookup copies the sheets into a list, scans
 * them in order and returns the first match. It returns null when nothing matches, and a null or
 * empty key throws ArgumentNullException.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.utils {
    public class EaExcelHelper {
        /// <summary>
        /// Names are compared with string.Equals, which is ordinal and case-sensitive, so "Sheet1"
        /// does not find "sheet1". Only null and "" are rejected; a whitespace-only name is
        /// searched for like any other.
        /// </summary>
        public static IWorksheet GetWorkSheetByName(string sheetName) {
            if (sheetName == null || sheetName.Equals(string.Empty)) {
                throw new ArgumentNullException("sheetName is empty");
            }

            IWorksheet rWorksheet = null;

            List<IWorksheet> _tempWorkSheets = EaSession.Instance.ActiveWbApplication.Workbook.Worksheets.Cast<IWorksheet>().ToList();
            foreach (IWorksheet tempWorksheet in _tempWorkSheets) {
                if (tempWorksheet.Name.Equals(sheetName)) {
                    rWorksheet = tempWorksheet;
                    break;
                }
            }

            return rWorksheet;
        }

        /// <param name="sheetId">
        /// PioneerSheetId of the worksheet to be resolved.
        /// </param>
        /// <returns>
        /// If no Worksheet with given id is found, null is returned. Otherwise the Worksheet object is returned.
        /// </returns>        
        public static IWorksheet GetWorkSheetBySheetId(string sheetId) {
            if (sheetId == null || sheetId.Equals(string.Empty)) {
                throw new ArgumentNullException("sheetName is empty");
            }

            IWorksheet rWorksheet = null;

            // Same scan as the name lookup, keyed by PioneerSheetId; if several sheets share an
            // id, the first in Worksheets order wins.
            List<IWorksheet> _tempWorkSheets = EaSession.Instance.ActiveWbApplication.Workbook.Worksheets.Cast<IWorksheet>().ToList();
            foreach (IWorksheet tempWorkSheet in _tempWorkSheets) {
                if (tempWorkSheet.PioneerSheetId.Equals(sheetId)) {
                    rWorksheet = tempWorkSheet;
                    break;
                }
            }

            return rWorksheet;
        }

        public static IWorksheet GetWorkSheetByName(IWorkbook workbook, string sheetName) {
            // The name is checked before the workbook, so a call with both missing reports the
            // empty name.
            if (IsEmpty(sheetName)) {
                throw new ArgumentNullException("sheetName is empty");
            }
            if (workbook == null) {
                throw new ArgumentNullException("Workbook is null");
            }

            IWorksheet rWorksheet = null;

            List<IWorksheet> _tempWorkSheets = workbook.Worksheets.Cast<IWorksheet>().ToList();
            foreach (IWorksheet tempWorksheet in _tempWorkSheets) {
                if (tempWorksheet.Name.Equals(sheetName)) {
                    rWorksheet = tempWorksheet;
                    break;
                }
            }
            return rWorksheet;
        }

        /// <summary>
        /// True only for null or "", so a string of spaces counts as non-empty.
        /// </summary>
        private static bool IsEmpty(string str) {
            if (str == null || str.Equals(string.Empty)) {
                return true;
            }
            return false;
        }
    }
}
