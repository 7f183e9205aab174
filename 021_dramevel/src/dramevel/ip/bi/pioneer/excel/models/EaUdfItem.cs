using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.main;
using DrameVel.Cof.Interfaces.Excel.Protection;
using dramevel.ip.bi.pioneer.excel.views;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.models
{
    /// <summary>
    /// This class may be used to PMC
    /// </summary>
    [Serializable]
    public class EaUdfItem : CrModelItem, IEaItem
    {
        #region String Definitions
        /// <summary>
        /// Every formula item key starts with this prefix; GetEaRangeFromUDFKey and
        /// UpdateDescription both depend on it.
        /// </summary>
        public static string ItemKeyPrefix = "_pio_f_";
        #endregion String Definitions

        #region properties

        private string _formulaString;
        protected bool UpdateNecessary { get; set; }
        protected List<EaUdfBase> Formulas { get; set; } = new List<EaUdfBase>();
        #endregion properties

        #region constructor

        /// <summary>
        /// EaUdfItem
        /// </summary>
        /// <param name="parent">parent Model</param>
        /// <param name="key">unique key</param>
        public EaUdfItem(ICrModel parent, string key)
            : base(parent, key)
        {
        }

        #endregion constructor

        #region local methods

        // Description is only a "text" that can be changed from the user
        // In order do know which formula is represented, it gets updated
        // and can't be changed from outside.
        private void UpdateDescription()
        {

            // Only items keyed by CreateUDFKey get their description overwritten; items with other
            // keys keep the description the user gave.
            if (this.Key.StringValue.StartsWith(ItemKeyPrefix))
            {
                this.Description.StringValue = this.FormulaString;
            }
        }
        #endregion local methods

        #region Public API

        /// <summary>
        /// Server-Side formula String
        /// </summary>
        public virtual String FormulaString
        {
            get
            {
                return this._formulaString;
            }
            set
            {
                this._formulaString = value;
                this.UpdateDescription();
            }
        }

        /// <summary>
        /// Client-Side formula string
        /// </summary>
        public string FormulaLocalString { get; set; }

        /// <summary>
        /// number format string
        /// </summary>
        public virtual string NumberFormat { get; set; }

        /// <summary>
        /// Get functions in order to provide them to ExcelNativFormulaEvaluator
        /// </summary>
        /// <returns></returns>
        public EaUdfBase[] GetUdfFunctions()
        {
            // Returns a copy, so callers cannot change the item's formula list.
            return this.Formulas.ToArray();
        }

        /// <summary>
        /// Get size of result arrays
        /// </summary>
        /// <returns></returns>
        public Size? GetResultSize()
        {
            // Null means no result size is known yet, and PrepareRedisplay then keeps the current
            // or requested range.
            if (this.Formulas.Count <= 0)
            {
                // no size available
                return null;
            }
            // set initial size
            Size res = new Size(1, 1);
            // go through functions
            foreach (var item in this.Formulas)
            {
                // get size of function result
                var s = item.GetResultSetSize();
                if (s.HasValue)
                {
                    // The formula whose result covers the largest area wins; for example, 3x2 (6
                    // cells) beats 1x5 (5 cells). On a tie the earlier formula is kept.
                    if (s.Value.Height * s.Value.Width > res.Height * res.Width)
                    {
                        res = s.Value;
                    }
                }
            }
            // At least 1x1 whenever there are formulas, even if none of them reports a size.
            return res;
        }

        /// <summary>
        ///  Method for computing key of an ItemUdf based upon range object
        /// </summary>
        public static string CreateUDFKey(EaRange range)
        {
            string key = null;
            if (range != null)
            {
                // Uses the top-left corner P, so every range that starts at the same cell on the
                // same sheet yields the same key.
                key = CreateUDFKey(range.PioneerSheetId, range.P.Col, range.P.Row);
            }

            return key;
        }
        /// <summary>
        /// Method for computing key of an ItemUdf based upon range object
        /// </summary>
        public static string CreateUDFKey(EaModelWbApplication modelWbApplication, IRange range)
        {
            if (range == null)
            {
                return null;
            }
            string key = null;
            // Returns null when the Excel sheet is unknown to the item manager, and no key is
            // built.
            EaWorksheet worksheet = modelWbApplication.ItemManager.GetEaWorksheetByXlSheet(range.Worksheet);
            if (worksheet != null)
            {
                key = CreateUDFKey(worksheet.PioneerSheetId, range.Column, range.Row);
            }
            return key;
        }


        /// <summary>
        /// Create a new formula item key
        /// </summary>
        public static string CreateUDFKey(EaWorksheet worksheet, int col, int row)
        {
            string key = null;
            if (worksheet != null)
            {
                key = CreateUDFKey(worksheet.PioneerSheetId, col, row);
            }
            return key;
        }

        /// <summary>
        /// Try to retrieve an EaRange from an UDF key string
        /// </summary>
        /// <param name="udfKey"></param>
        public static EaRange GetEaRangeFromUDFKey(string udfKey)
        {
            if (string.IsNullOrEmpty(udfKey)
                || !udfKey.Contains("_")
                || !udfKey.StartsWith(EaUdfItem.ItemKeyPrefix))
            {
                return null;
            }
            string workingString = udfKey.Substring(EaUdfItem.ItemKeyPrefix.Length);

            // Find last part
            int rowSeparator = workingString.LastIndexOf("_", StringComparison.Ordinal);
            // A result of 0 or less means there is no separator after the sheet part, so the key
            // cannot hold both a column and a row.
            if (rowSeparator <= 0)
            {
                return null;
            }

            // find preceding part
            int columnSeparator = workingString.LastIndexOf("_", rowSeparator - 1, StringComparison.Ordinal);
            // The sheet id may itself contain underscores; only the last two separators are
            // treated as delimiters.
            if (columnSeparator < 0)
            {
                return null;
            }
            string sheetId = workingString.Substring(0, columnSeparator); // "PS01x2_123_345" -> "PS01x2"
            string sColumn = workingString.Substring(columnSeparator + 1, rowSeparator - columnSeparator - 1); // "PS01x2_123_345" -> "123"
            string sRow = workingString.Substring(rowSeparator + 1); // "PS01x2_123_345" -> "345"

            int column;
            int row;
            // Both numbers must parse, otherwise the key does not come from CreateUDFKey.
            if (int.TryParse(sColumn, out column) && int.TryParse(sRow, out row))
            {
                // Looks the sheet up only in the active workbook, so keys from other workbooks
                // return null.
                EaWorksheet worksheet = EaSession.Instance.ActiveWbApplication.ItemManager.GetEaWorksheetById(sheetId);
                if (worksheet != null)
                {
                    // Builds a single-cell range in (row, col) order, while the key stores column
                    // before row.
                    return new EaRange(row, column, row, column, worksheet);
                }
            }
            return null;
        }

        /// <summary>
        /// Create a new formula item key
        /// </summary>
        private static string CreateUDFKey(string sheetId, int col, int row)
        {
            string key = null;
            if (sheetId != null)
            {
                // Example: sheet "PS01x2", column 123, row 345 gives "_pio_f_PS01x2_123_345".
                key = EaUdfItem.ItemKeyPrefix + sheetId + "_" + col + "_" + row;
            }
            return key;
        }

        #region IEaItem Members

        /// <summary>
        /// ModelWbApplication
        /// </summary>
        public virtual EaModelWbApplication ModelWbApplication
        {
            get { return (EaModelWbApplication)this.ModelApplication; }
        }

        /// <summary>
        /// EaRange, the range in Excel on which this item is active
        /// </summary>
        public virtual EaRange EaRange { get; set; }

        /// <summary>
        /// EaRangeRequested
        /// </summary>
        public virtual EaRange EaRangeRequested { get; set; }

        /// <summary>
        /// EaRangeRequired
        /// </summary>
        public virtual EaRange EaRangeRequired { get; set; }

        /// <summary>
        /// EaRangeNew
        /// </summary>
        public EaRange EaRangeNew { get; set; }

        /// <summary>
        /// DoIWantToRedisplay
        /// </summary>
        /// <returns></returns>
        public virtual bool DoIWantToRedisplay()
        {
            // Flag that Redisplay clears after a successful write.
            return this.UpdateNecessary;
        }

        /// <summary>
        /// Note: ICrModelItem method
        /// </summary>
        /// <param name="cListDpsForResultSetGet"></param>
        public void GetObjectsForMassCall(List<ICrDataProvider> cListDpsForResultSetGet)
        {
        }

        /// <summary>
        /// PrepareRedisplay
        /// </summary>
        public virtual void PrepareRedisplay()
        {
            // check if something changed in the formulas
            if (!this.UpdateNecessary)
            {
                // Any single formula flagged for recalculation is enough to force a redisplay.
                foreach (var formula in this.Formulas)
                {
                    if (formula.IsFlaggedForRecalculation)
                    {
                        this.UpdateNecessary = true;
                        break;
                    }
                }
            }

            if (this.UpdateNecessary)
            {
                // first init
                if (this.Formulas.Count == 0)
                {
                    // Formulas are empty only before the first write, so the formula must be
                    // written to the sheet before the UDF objects exist.
                    var xlRange = this.EaRange.GetXlRange();
                    // not ready yet -> insert formula
                    if (this.EaRange.Size() > 1)
                    {
                        // Locked returns null when the cells differ in locking, and an array
                        // formula cannot be written then, so only the top-left cell gets the
                        // formula and the user is told.
                        if (xlRange.Locked == null)
                        {
                            xlRange.GetCell(0, 0).Formula = this.FormulaString;
                            var message = new CoMessengerConfig(CoeMessageType.Success, 113007)
                            {
                                Var1 = xlRange.Address,
                                Var2 = xlRange.Worksheet.Name
                            };
                            ((CrSession)EaSession.Instance).Messenger.Add(message);
                        }
                        else
                        {
                            xlRange.FormulaArray = this.FormulaString;
                        }

                    }
                    else
                    {
                        xlRange.Formula = this.FormulaString;
                    }
                    // Caches the formula text before resolving functions, which looks it up by the
                    // same string and sheet.
                    this.ModelWbApplication.FormulaManager.CacheFormulaString(EaRange.Worksheet, EaRange.P.Col, EaRange.P.Row, this.FormulaString);
                    var res = this.ModelWbApplication.FormulaManager.GetUdfFunctionForFormulaString(this.FormulaString, this.EaRange.Worksheet);
                    if (res != null)
                    {
                        this.UpdateNewFunctions(res);
                    }
                }
                else
                {
                    // update request
                    foreach (var formula in this.Formulas)
                    {
                        // Re-evaluates existing formulas so GetResultSize below reflects fresh
                        // result sizes.
                        formula.GetValue();
                    }
                }
            }

            var size = this.GetResultSize();
            if (size.HasValue)
            {
                // A result whose size differs from the occupied range forces a rewrite over the
                // new extent.
                if (size.Value.Height != this.EaRange.GetHeight() || size.Value.Width != this.EaRange.GetWidth())
                {
                    this.UpdateNecessary = true;
                }
                // The required range grows from the requested top-left corner; for example,
                // P=(5,2) with a 3-wide, 4-high result gives Q=(8,6) in (row,col).
                this.EaRangeRequired = this.EaRangeRequested.Clone();
                this.EaRangeRequired.Q.Col = this.EaRangeRequested.P.Col + size.Value.Width - 1;
                this.EaRangeRequired.Q.Row = this.EaRangeRequested.P.Row + size.Value.Height - 1;
            }
            else
            {
                if (this.EaRange != null)
                {
                    this.EaRangeRequired = this.EaRange.Clone();
                }
                else
                {
                    this.EaRangeRequired = this.EaRangeRequested.Clone();
                }
            }
        }

        /// <summary>
        /// ClearRanges
        /// </summary>
        /// <param name="rangeGranted"></param>
        /// <param name="redisplayHelper"></param>
        /// <param name="cuttingEnum"></param>
        public void ClearRanges(EaRange rangeGranted, IEaRedisplayHelper redisplayHelper, EaItemCuttingEnum cuttingEnum)
        {
            // Without a range there is nothing to clear, but the item must still be written once
            // it gets one.
            if (this.EaRange == null)
            {
                this.UpdateNecessary = true;
                return;
            }

            // A granted range that differs from the current one always means a rewrite.
            if (!rangeGranted.IsEqual(this.EaRange))
            {
                this.UpdateNecessary = true;
            }

            if (!this.UpdateNecessary)
            {
                return;
            }

            // can't calling this.RecoverRangeGranted(redisplayHelper, cuttingEnum);
            // into ClearContent because the current formula isn't synched      
            try
            {
                // The old array must be cleared first, or Excel refuses to write a formula over
                // only part of an array.
                this.EaRange.GetXlRange().ClearContents();
            }
            catch (System.Runtime.InteropServices.COMException exception)
            {
                CoLogger.Write("Range '" + this.EaRange.GetAddressInWorkbook() + "' of formula '" + this.FormulaString + "' cannot be cleared. This usually leads to 'You can't change part of an array' messages.", CoLogger.Severity.Critical);
                CoLogger.Write(exception, CoLogger.Severity.Critical);
            }
        }

        /// <summary>
        /// SetRangeGranted
        /// </summary>
        /// <param name="rangeGranted"></param>
        /// <param name="redisplayHelper"></param>
        /// <param name="cuttingEnum"></param>
        public virtual void SetRangeGranted(EaRange rangeGranted, IEaRedisplayHelper redisplayHelper, EaItemCuttingEnum cuttingEnum)
        {
            this.EaRange = rangeGranted;
        }

        /// <summary>
        /// Redisplay
        /// </summary>
        public virtual void Redisplay(IEaRedisplayHelper redisplayHelper)
        {
            // Protected is compared with false so that an unknown (null) protection state also
            // skips the write.
            if (!this.UpdateNecessary || this.EaRange.Worksheet.Protected != false)
            {
                return;
            }
            var XlRange = this.EaRange.GetXlRange();
            if (this.EaRange.Size() > 1)
            {
                // here comes an array formula
                if (XlRange.Locked == null)
                {
                    // no locked range -> it's not an array formula but a range of single formulas instead
                    // so we have to display the formula only in the left, upper most cell range. Otherwise
                    // outstanding elements of the range would whine if they get recalculated.

                    XlRange.GetCell(0, 0).Formula = this.FormulaString;
                    var message = new CoMessengerConfig(CoeMessageType.Success, 113007)
                    {
                        Var1 = XlRange.Address,
                        Var2 = XlRange.Worksheet.Name
                    };
                    ((CrSession)EaSession.Instance).Messenger.Add(message);
                }
                else if (XlRange.ContainsMergedCells())
                {
                    // Excel rejects array formulas over merged cells, so the error is reported
                    // instead of attempting the write.
                    var message = CoLanguageOptions.GetLocalizedText("msg.ApplyArrayFormulaMergedCells", "Cannot apply an array formula to range {0} on sheet {1} because cells are merged", XlRange.Address, XlRange.Worksheet.Name);
                    ((CrSession)EaSession.Instance).Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, message));
                }
                else
                {
                    try
                    {
                        XlRange.FormulaArray = this.FormulaString;
                    }
                    catch (Exception exception)
                    {
                        // CurrentArray names the existing array that blocks the write, telling the
                        // user which cells to clear.
                        var message = CoLanguageOptions.GetLocalizedText("msg.ApplyArrayFormulaException", "Cannot apply an array formula to range '{0}'. Excel blocks the range {1}.", this.EaRange.GetAddressInWorkbook(), XlRange.CurrentArray.Address);
                        ((CrSession)EaSession.Instance).Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, message));
                        ((CrSession)EaSession.Instance).Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, exception));
                    }
                }
            }
            else
            {
                // one cell formula
                if (XlRange.HasArray)
                {
                    // this is for formula cells that are part of an array
                    XlRange.FormulaArray = this.FormulaString;
                }
                else
                {
                    // and here comes a single cell
                    XlRange.Formula = this.FormulaString;
                }
            }
            // finally update FormulaManager
            this.ModelWbApplication.FormulaManager.CacheFormulaString(EaRange.Worksheet, EaRange.P.Col, EaRange.P.Row, this.FormulaString);
            var res = this.ModelWbApplication.FormulaManager.GetUdfFunctionForFormulaString(this.FormulaString, this.EaRange.Worksheet);
            if (res != null)
            {
                this.UpdateNewFunctions(res);
            }
            // Cleared only at the end; an early return above leaves the item pending for the next
            // pass.
            this.UpdateNecessary = false;
        }

        /// <summary>
        /// RedisplaySize
        /// </summary>
        public virtual void RedisplaySize()
        {
        }

        /// <summary>
        /// IsRangeRequiredStillValid
        /// </summary>
        public bool IsRangeRequiredStillValid()
        {
            var isValid = true;
            if (this.EaRangeRequired == null)
            {
                isValid = false;
            }
            else
            {
                var size = this.GetResultSize();
                if (!size.HasValue)
                {
                    // With no known size, any required range counts as valid.
                    return true;
                }

                if (size.Value.Height != this.EaRangeRequired.GetHeight() || size.Value.Width != this.EaRangeRequired.GetWidth())
                {
                    isValid = false;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Adjust the anchor range according to the received sheet change event.
        /// </summary>
        /// <param name="changed">flag to be set in case that a change has been identified.</param>
        /// <param name="xlTarget">the range changed.</param>
        /// <param name="target">the processed range from <paramref name="xlTarget"/>.</param>
        /// <returns>true, if a calculation needs to be done, otherwise false.</returns>
        public virtual bool SyncRange(ref bool changed, IRange xlTarget, EaMultiRange target)
        {
            bool doCalc = false;
            changed = false;


            // Reacts only when the change covers the whole anchor range; partial edits fall
            // through to the insert/delete or default branches.
            if (target != null && target.ContainsComplete(this.EaRange))
            {
                var range = this.EaRange;
                IRange xlRange = range.GetXlRange();
                // HasFormula is null for mixed ranges, which are checked as if they held formulas.
                if ((xlRange.HasFormula == null) || xlRange.HasFormula.Value)
                {
                    if (this.EaRange.Size() > 1)
                    {
                        // FormulaArray is not a string when the range is not one consistent array,
                        // and then no recalculation is triggered.
                        var formulaText = xlRange.FormulaArray as string;
                        if (formulaText == null)
                        {
                            return false;
                        }

                        if (EaUdfBase.DoesFormulaStringContainAoFormula(formulaText))
                        {
                            doCalc = true;
                        }
                    }
                    else
                    {
                        if (EaUdfBase.DoesFormulaStringContainAoFormula((string)xlRange.Formula))
                        {
                            doCalc = true;
                        }
                    }
                }
            }

            else if (this.ModelWbApplication.InsertCellsClicked || this.ModelWbApplication.DeleteCellsClicked)
            {
                // In contrast to the EaItem.SyncRange(IRange xlTarget) behaviour we need to avoid overtaking the new cell's values
                // and formulas on worksheets other than the active sheet. In this case we just do nothing, neither taking the localSheetItem
                // data over, nor syncronize the range.
                // This case should not happen. However error avoiding...
                if (!ReferenceEquals(EaRange.Worksheet, ModelWbApplication.GetActiveSheet()))
                {
                    // Insert or delete actions on other sheets are ignored so this item does not
                    // take over their shifted cells.
                    return false;
                }

                // if formula contents are the same there might be no need for calculation but what about hierachies?
                // just do it.
                if (FormulaString.Equals(EaRange.GetXlRange().Formula))
                {
                    // Recalculate even when the text matches, because dependent display such as
                    // hierarchies may still have shifted.
                    doCalc = true;
                }
            }
            else
            {
                // Return true to enable all anchor items to check whether their ranges are still valid or not.
                doCalc = true;
            }

            return doCalc;
        }

        /// <summary>
        /// ProcessFirstRefresh
        /// </summary>
        public override void ProcessFirstRefresh()
        {
            this.SetUpdateNecessary(true);
        }

        /// <summary>
        /// SetUpdateNecessary
        /// </summary>
        /// <param name="value"></param>
        public void SetUpdateNecessary(bool value)
        {
            this.UpdateNecessary = value;
        }

        /// <summary>
        /// Delete
        /// </summary>
        public override void Delete()
        {
            this.DeleteSpecial(true);
        }

        /// <summary>
        /// DeleteSpecial
        /// </summary>
        /// <param name="includeContent"></param>
        public void DeleteSpecial(bool includeContent)
        {
            if (this.Deleted)
            {
                return;
            }

            // Release runs before the sheet is touched, so a failure while clearing still leaves
            // the item released.
            this.Release();

            if (includeContent && this.EaRange != null)
            {
                IRange xlRange = null;

                // The range may no longer exist in Excel; failure to resolve it only skips
                // clearing the content.
                try
                {
                    xlRange = this.EaRange.GetXlRange();
                }
                catch (Exception)
                {
                }

                if (xlRange != null)
                {
                    String content = EaUtils.GetFormulaFromRange(xlRange);
                    // Clears only when the cell still holds this item's own formula, so user edits
                    // made since are kept.
                    if (this.FormulaString != null && Equals(this.FormulaString, content))
                    {
                        bool oldIgnoreEvents = EaSession.Instance.IgnoreEvents;
                        // Events are suppressed so that clearing the cell does not start
                        // sheet-change handling for an item being deleted; the old flag is
                        // restored even if the write fails.
                        EaSession.Instance.IgnoreEvents = true;
                        try
                        {
                            xlRange.SetValue2("");
                        }
                        finally
                        {
                            EaSession.Instance.IgnoreEvents = oldIgnoreEvents;
                        }
                    }
                }
            }

            base.Delete();
        }

        /// <summary>
        /// returns a multirange with the replication-area for autofit-rows
        /// </summary>
        /// <returns></returns>
        public EaMultiRange GetAutoFitMultiRange()
        {
            return null;
        }

        /// <summary>
        /// WrapTexts
        /// </summary>
        public void WrapTexts()
        {
        }

        /// <summary>
        /// FinalizeRedisplay
        /// </summary>
        public void FinalizeRedisplay()
        {
        }

        /// <summary>
        /// Release
        /// </summary>
        public override void Release()
        {
            if (!this.IsReleased)
            {
                this.IsReleased = true;
            }
        }

        /// <summary>
        /// Handle a WorkSheet change.
        /// </summary>
        /// <param name="xlRange">A range wrapper object refering the EaRange.</param>
        /// <param name="target">The range to be checked about the Range intersection.</param>
        /// <param name="lockUnlockInfo">The LockUnlockInfo wrapper- a helper structure to define whether 
        /// the sheetChange handling has to disable or reenable the final calling sheet protection afterwards.</param>
        /// <returns>true if changed is occured. False, otherwise.</returns>

        public virtual bool HandleSheetChange(IRange xlRange, EaMultiRange target, ILockUnlockInfo lockUnlockInfo)
        {
            return false;
        }

        /// <summary>
        /// Updates the formula collection
        /// </summary>
        /// <param name="newFormula"></param>
        internal virtual void UpdateNewFunctions(EaUdfBase[] newFormula)
        {
            // A null or empty result keeps the existing formulas rather than leaving the item with
            // none.
            if (newFormula == null || newFormula.Length == 0)
            {
                return;
            }
            // Replaces the whole list; the new functions are taken over by reference.
            this.Formulas.Clear();
            foreach (EaUdfBase udf in newFormula)
            {
                this.Formulas.Add(udf);
            }

        }

        #endregion IEaItem Members


        #endregion Public API

    }
}
