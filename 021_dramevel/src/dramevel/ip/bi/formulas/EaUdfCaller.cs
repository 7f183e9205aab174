/*
 * Resolves which workbook model and which worksheet cell a UDF call belongs to. A caller is built
 * either from the Excel range that called the function or from an internal sheet id plus a column
 * and row. Each constructor fixes the workbook application up front, in _wbApp. The Range
 * property, GetUDFKey and IsEaWorksheetAvailable then resolve the cell, the key or the sheet
 * against that application. Both the cell range and the UDF key are cached once they resolve to
 * non-null. If no application was found, GetModelWbApplication falls back to the session's active
 * workbook application.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.xl;
using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Interfaces.Excel;
using Microsoft.Office.Interop.Excel;
using Range = dramevel.ip.bi.pioneer.excel.xl.IRange;

namespace dramevel.ip.bi.formulas
{
    public class EaUdfCaller
    {
        /// <summary>
        /// Cached cell, either passed in by the range constructor or resolved lazily by the Range
        /// getter.
        /// </summary>
        private Range _range;

        private readonly long _sheetId;
        private readonly int _column;
        private readonly int _row;

        private readonly EaModelWbApplication _wbApp;
        /// <summary>
        /// Cached result of GetUDFKey; it stays null until a key is successfully built, so a failed
        /// attempt is retried on the next call.
        /// </summary>
        private string _udfKey;

        public Range Range
        {
            get
            {
                if (_range != null)
                {
                    return _range;
                }
                // Only reached for sheet-id callers: the cell is looked up through the worksheet
                // with this id in _wbApp, and null is returned without caching while that sheet is
                // unknown.
                var eaSheet = GetEaWorksheet(_wbApp);
                if (eaSheet == null)
                {
                    return null;
                }
                _range = eaSheet.Worksheet.GetCells().GetCell(_column, _row);
                return _range;
            }
        }

        /// <summary>
        /// Ctor to use when caller is a range
        /// </summary>
        /// <param name="caller">Caller of the UDF</param>
        public EaUdfCaller(Range caller)
        {
            _range = caller;
            _wbApp = EaSession.Instance.ActiveWbApplication;
            // In precalculation mode the constructor stops here, so _wbApp stays the active
            // application and no workbook lookup or registration happens.
            if (EaSession.Instance.PrecalculationMode)
            {
                return;
            }
            Workbook lActiveWorkbook = caller.Worksheet.Parent.Workbook;
            ICofWorkbook lCofWorkbook = WorkbookCache.GetCofWorkbook(lActiveWorkbook, false);
            // When the first lookup finds nothing, a second call with true is tried. Only if that
            // also fails is the error logged and the constructor left with _wbApp as the active
            // application.
            if (lCofWorkbook == null)
            {
                lCofWorkbook = WorkbookCache.GetCofWorkbook(lActiveWorkbook, true);
                if (lCofWorkbook == null)
                {
                    CoLogger.Write("EaUdfCaller cannot create EaModelWbApplication during saving", CoLogger.Severity.Error);
                    return;
                }
                CoLogger.Write("EaUdfCaller is creating new EaModelWbApplication", CoLogger.Severity.Verbose);
                var lModel = new EaModelWbApplication(lCofWorkbook, null);
                EaSession.Instance.AddWorkbook(lCofWorkbook, lModel);
            }
            // The lookup writes straight into _wbApp through the out argument, replacing the
            // active-application value assigned above.
            if (!EaSession.Instance.WorkbookApplications.TryGetValue(lCofWorkbook, out _wbApp))
            {
                CoLogger.Write("EaUdfCaller cannot find correct EaModelWbApplication", CoLogger.Severity.Error);
            }
        }

        /// <summary>
        /// Ctor to use when caller is located in a sheet
        /// </summary>
        /// <param name="sheetId">EaId of the sheet</param>
        /// <param name="column">Reference column</param>
        /// <param name="row">Reference row</param>
        public EaUdfCaller(long sheetId, int column, int row)
        {
            _sheetId = sheetId;
            _column = column;
            _row = row;
            _wbApp = EaSession.Instance.ActiveWbApplication;
            // A sheet id that the active application doesn't know triggers a search of every
            // registered application. The first one whose item manager knows the id wins.
            if (GetEaWorksheet(_wbApp) == null)
            {
                CoLogger.Write($"EaUdfCaller cannot find EaWorksheet in ActiveWbApplication {_wbApp?.Workbook?.Name}; checking remaining EaModelWbApplications", CoLogger.Severity.Verbose);
                // search the other workbook applications for a matching sheet (i.e. find the Workbook that calls the Udf in the "wrong" Excel instance)
                _wbApp = EaSession.Instance.WorkbookApplications.Values.FirstOrDefault(x => GetEaWorksheet(x) != null);
                if (_wbApp == null)
                {
                    CoLogger.Write("EaModelWbApplication not found!", CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Default ctor for serialization
        /// </summary>
        protected EaUdfCaller() { }

        public EaModelWbApplication GetModelWbApplication()
        {
            if (_wbApp == null && CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write("EaModelWbApplication is null, using ActiveWbApplication " + EaSession.Instance.ActiveWbApplication?.Workbook?.Name + " as fallback", CoLogger.Severity.Verbose);
            }
            // Null-coalescing fallback: every later caller gets the active application when no
            // specific one was resolved.
            return _wbApp ?? EaSession.Instance.ActiveWbApplication;
        }

        [SuppressMessage("Sonar", "S3776:Cognitive complexity", Justification = "keep it like this")]
        public string GetUDFKey()
        {
            if (_udfKey != null)
            {
                return _udfKey;
            }
            // Range callers build the key from the cell. If that yields null, the sheets are
            // re-adapted from Excel (empty list, true) and the key is built once more, returning
            // whatever that second attempt gives.
            if (_range != null)
            {
                _udfKey = EaUdfItem.CreateUDFKey(GetModelWbApplication(), _range);
                if (_udfKey != null)
                {
                    return _udfKey;
                }
                GetModelWbApplication().AdaptSheetsFromExcel(new List<EaWorksheet>(), true);
                _udfKey = EaUdfItem.CreateUDFKey(GetModelWbApplication(), _range);
                return _udfKey;
            }
            var workbookApp = GetModelWbApplication();
            var worksheet = GetEaWorksheet(workbookApp);
            // Same retry pattern for sheet-id callers: an unknown sheet causes one re-adaptation
            // from Excel, and if the sheet is still missing the key stays null.
            if (worksheet == null)
            {
                GetModelWbApplication().AdaptSheetsFromExcel(new List<EaWorksheet>(), true);
                worksheet = GetEaWorksheet(workbookApp);
                if (worksheet != null)
                {
                    _udfKey = EaUdfItem.CreateUDFKey(worksheet, _column, _row);
                }
            }
            else
            {
                _udfKey = EaUdfItem.CreateUDFKey(worksheet, _column, _row);
            }
            return _udfKey;
        }

        public EaWorksheet GetEaWorksheet(EaModelWbApplication modelWbApplication)
        {
            // Null-conditional chain, so a null application or item manager gives null instead of
            // throwing.
            return modelWbApplication?.ItemManager?.GetEaWorksheetByInternalId(_sheetId);
        }

        public bool IsEaWorksheetAvailable()
        {
            return GetEaWorksheet(_wbApp) != null;
        }
    }
}
