using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using BaseValueType = dramevel.ip.bi.@base.application.@base.ValueType;

namespace dramevel.ip.bi.formulas
{
    /// <summary>
    /// Represents an instance of the SAPSetData Excel Function.
    /// </summary>
    [Serializable]
    public class EaUdfSetData : EaUdfGetData
    {
        /// <summary>
        /// Internal value which stores the new value of the SAPSetData formula function.
        /// </summary>
        private object _newValue;

        /// <summary>
        /// Used when SAPSetData is supposed to take the new value from a cell reference to the sheet that this object is being used on.
        /// </summary>
        private int _referenceRowIndex;

        /// <summary>
        /// Used when SAPSetData is supposed to take the new value from a cell reference to the sheet that this object is being used on.
        /// </summary>
        private int _referenceColumnIndex;

        /// <summary>
        /// Used when SAPSetData is supposed to take the new value from a cell reference to the sheet that this object is being used on.
        /// </summary>
        private long _referenceSheetInternalId;

        /// <summary>
        /// Indicates if the setOnly option is set.
        /// </summary>
        private bool _setOnly;

        /// <summary>
        /// Indicates if values are passed without the scaling of the data cell.
        /// </summary>
        private bool _noScaling;

        /// <summary>
        /// Indicates if the new value of this formula is a date that needs conversion to an internal Excel Date.
        /// </summary>
        private bool _isExcelDate;

        /// <summary>
        /// Indicates if the new value of this formula is a time that needs conversion to an internal Excel time.
        /// </summary>
        private bool _isExcelTime;

        /// <summary>
        /// Indicates if the formula must be initialized with the new value.
        /// </summary>
        private bool _initValue;

        /// <summary>
        /// The referenced cell.
        /// </summary>
        private IRange _referencedRange;

        /// <summary>
        /// GetData needs to know if this is the first evaluation of SetData.
        /// For consecutive evaluations it exits faster because the value has already been set beforehand.
        /// </summary>
        private bool _firstFunctionCall = true;

        /// <summary>
        /// Used in order to scale values if _noScaling is set.
        /// </summary>
        private int _scalingFactor = 1;

        /// <summary>
        /// Initializes a new instance of the <see cref="EaUdfSetData"/> class.
        /// </summary>
        /// <param name="dpKey">The data provider key.</param>
        /// <param name="newValue">The new value.</param>
        /// <param name="option">The option.</param>
        /// <param name="referenceRowIndex">Index of the reference row.</param>
        /// <param name="referenceColumnIndex">Index of the reference column.</param>
        /// <param name="referenceSheetInternalId">The reference sheet internal id.</param>
        /// <param name="measureKey">The measure key.</param>
        /// <param name="dimensionMembers">The dimension members.</param>
        public EaUdfSetData(string dpKey, object newValue, string option, int referenceRowIndex, int referenceColumnIndex, long referenceSheetInternalId, string measureKey, string[] dimensionMembers)
            : base(dpKey, measureKey, dimensionMembers)
        {
            // needs reinitialisation since base objects must be set
            this.FormulaName = EaUdfBase.FormulaNames.SAPSetData.ToString();
            // The -1 defaults mean no referenced cell; SetNewValue and CalculateValue treat a
            // sheet id of -1 as "value typed in, not taken from a cell".
            this._newValue = new object();
            this._referenceRowIndex = -1;
            this._referenceColumnIndex = -1;
            this._referenceSheetInternalId = -1;
            // Options are parsed before the value, because SetNewValue reads _setOnly to decide
            // whether a referenced cell holding a formula may be used.
            this.InitSetDataParameters(newValue, option, referenceRowIndex, referenceColumnIndex, referenceSheetInternalId);
        }

        /// <summary>
        /// Processes the arguments and call SetData.
        /// Method call is necessary because some parameters are needed in order to calculate the DpKey.
        /// Thus SetData must be called later in order to have these parameters set.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        /// <param name="option">The option.</param>
        /// <param name="referenceRowIndex">Index of the reference row.</param>
        /// <param name="referenceColumnIndex">Index of the reference column.</param>
        /// <param name="referenceSheetInternalId">The reference sheet internal id.</param>
        public void UpdateNewValue(
            object newValue, string option, int referenceRowIndex, int referenceColumnIndex, long referenceSheetInternalId)
        {
            // The reference indices must be stored before SetNewValue runs, since a value of true
            // is resolved against this cell position.
            this._referenceRowIndex = referenceRowIndex;
            this._referenceColumnIndex = referenceColumnIndex;
            this._referenceSheetInternalId = referenceSheetInternalId;

            // Both calls must run even if the first reports a change, so the options and the value
            // are always updated together; evaluation order is not short-circuited here.
            bool optionChanged = this.SetOptions(option);
            bool newValueChanged = this.SetNewValue(newValue);

            if (optionChanged || newValueChanged)
            {
                // The flag is only raised, never cleared here, so an unchanged call leaves an
                // earlier pending recalculation in place.
                this.IsFlaggedForRecalculation = true;
            }
        }

        /// <summary>
        /// Calculates the value to be shown in Excel on the grid cell
        /// where the formula get invoked.
        /// </summary>
        public override void CalculateValue()
        {
            // Without setOnly, a referenced cell that holds a formula cannot be both source and
            // target, so the function returns #REF! instead of writing.
            this.InitValue();

            if (!this._setOnly && this._referencedRange != null && this._referencedRange.HasFormula == true)
            {
                this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidCellRef);
                this.CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrRef);
                return;
            }

            ICharacteristicMember member = null;
            Dictionary<string, ICharacteristicMember> rsRow = null;

            bool invisibleDummyCell = false;

            ICrDataProvider dataProvider;

            // When no data provider is found, nothing is written and CurrentValue keeps whatever
            // InitValue set.
            if (this.InitDataProvider(out dataProvider))
            {
                this.InitInternalField(dataProvider, out member, out rsRow, out invisibleDummyCell);

                // if invisibleDummyCell is true, do not set value, cell will be shifted
                if (!invisibleDummyCell)
                {
                    EaModelWbApplication model = this.GetModelWbApplication();
                    // The data cell is looked up by the row members computed in InitInternalField;
                    // null means the member combination is not in the result set.
                    IRsDataCell dataCell = dataProvider.CrQueryView.GetCreateResultSetCache().GetDataCell(rsRow);

                    bool valueIsLocked = false;
                    // Locking is only checked when the cell supports it; a locked cell is treated
                    // like a cell without data entry and yields #VALUE!.
                    if (dataCell != null && dataCell.supportsValueLocking())
                    {
                        // if the cell is locked and data entry is enabled, member input will not be allowed, thus evaluation is not done
                        valueIsLocked = dataCell.isValueLocked();
                    }

                    // The rsrow must be found and dataentry must be enabled in order to set the value.
                    if (dataCell != null && !valueIsLocked && (dataCell as IRsDataEntry).isDataEntryEnabled())
                    {
                        // stores the old value of the cell
                        object oldValue = CrBicsResultSetHelper.GetCellValue(dataCell, true);

                        // A string-typed data cell needs text; a value taken from a referenced
                        // cell is reread through its displayed text, and a typed value is
                        // converted with ToString.
                        if (dataCell.getDataCell().getBaseValueType() == BaseValueType.STRING && !(this._newValue is string))
                        {
                            // for string-typed data cells, certain conversions are not allowed (excluding prior propagation from active cells with ref formula)
                            if (this._referenceSheetInternalId != -1)
                            {
                                this.SetNewValue(true, forceAsString: true);
                            }
                            else
                            {
                                this.SetNewValue(this._newValue, forceAsString: true);
                            }
                        }

                        // convert to numeric value if necessary
                        if (dataCell.getValueException() == ResultSet.ValueException.ZERO || 
                            dataCell.getValueException() == ResultSet.ValueException.NULL)
                        {
                            // For a ZERO or NULL cell, a numeric string such as "12.5" becomes the
                            // double 12.5, and oldValue is replaced by the raw cell value so the
                            // comparison below uses numbers on both sides.
                            double result;
                            if (dataCell.getDataCell().getBaseValueType() != BaseValueType.STRING && 
                                this._newValue is string && double.TryParse((string)this._newValue, out result))
                            {
                                oldValue = dataCell.getValue();
                                this._newValue = result;
                            }
                        }

                        if (this._noScaling)
                        {
                            // With noScaling the cell's scaling exponent becomes a multiplier:
                            // exponent 3 gives 10^3 = 1000, so a stored 2.5 shows as 2500 and an
                            // entered 2500 is written back as 2.5.
                            int scalingFactor = dataCell.getScalingFactor();
                            this._scalingFactor = (int)Math.Pow(10, scalingFactor);
                        }
                        else
                        {
                            // Without noScaling the factor is reset to 1, so an earlier noScaling
                            // evaluation leaves no stale multiplier.
                            this._scalingFactor = 1;
                        }

                        // initValue applies only on the first call; later evaluations fall through
                        // to the normal compare-and-write path.
                        if (this._initValue && this._firstFunctionCall)
                        {
                            // When initializing the value, we do not want to send a new value, but read back the stored value
                            // to show it in the EaCustomFunction. Note that the value used to initialize CurrentValue is the
                            // one obtained by BICS, so it is scaled already (thus, we do not need to multiply).
                            if (oldValue is double)
                            {
                                this.CurrentValue = (double)oldValue * this._scalingFactor;
                            }
                            else
                            {
                                this.CurrentValue = oldValue;
                            }
                        }
                        else if (!this.AreEqual(oldValue, this._newValue, this._scalingFactor))
                        {
                            // When the old value and the new value differ, then set the new value to storage.

                            if (this._firstFunctionCall || !model.FormulaManager.IsCurrentlyRefreshingFormulas)
                            {
                                // In either cases, when we are refreshing and this value has changed, we want to let it pass on to the SetMemberValue method,
                                // because it is a real user data entry, and not a change triggered propagation or plain worksheet refresh.
                                /////////////////////////////////
                                // Change cell's value.
                                /////////////////////////////////

                                object newValue = this._newValue;
                                // The displayed value is in sheet units, so it is divided by the
                                // factor before it is sent, e.g. 2500 / 1000 = 2.5.
                                if (newValue != null && newValue is double)
                                {
                                    newValue = ((double)newValue) / this._scalingFactor;
                                }

                                CrChangeResult changeResult =
                                    CrBicsResultSetHelper.SetCellValue(dataProvider.CrQueryView, dataCell, true, newValue);

                                // A rejected syntax or disallowed change turns the cell into
                                // #VALUE! instead of showing a value that was not stored.
                                if (!changeResult.SyntaxOk || !changeResult.ValueChangeAllowed)
                                {
                                    this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                                    this.CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                                }
                                else
                                {
                                    // On success the unscaled sheet value is shown, not the
                                    // divided value sent to the data source.
                                    this.CurrentValue = this._newValue;
                                }
                            }
                            else
                            {
                                // Otherwise, we simply do nothing, because we are in a locked value pass (which is taking too long to redo currently)

                                // NOTE: When relative propagation of value changes occur, the old value has been replaced and may
                                //       have formatting applied. As a result, there is no way how we could know that a user actually
                                //       entered the new value, instead of it being applied via relative propagation. This could lead
                                //       to loss of user input, as in the next refresh produced from a different reason but without
                                //       using locked value layer, the cell will display the old distorted value, and not what the user
                                //       actually entered. This probability is rather low however, since relative changes would not
                                //       likely happen as frequently due to delays when performing a bulk update.

                                if (oldValue is double)
                                {
                                    this.CurrentValue = (double)oldValue * this._scalingFactor;
                                }
                                else
                                {
                                    this.CurrentValue = oldValue;
                                }

                                // Now also store the local result.
                                /////////////////////////////////////
                                if (!this._setOnly && this._referencedRange != null)
                                {
                                    // The stored value is queued so the referenced input cell can
                                    // later be brought back in line with what the data source
                                    // holds.
                                    model.FormulaManager.ReferencedValuesToBeUpdated.Add(this._referencedRange, this.CurrentValue);
                                }
                            }
                        }
                        else
                        {
                            if (oldValue is double)
                            {
                                this.CurrentValue = (double)oldValue * this._scalingFactor;
                            }
                            else
                            {
                                this.CurrentValue = oldValue;
                            }
                        }

                        // Cleared only when a data cell was found and processed, so a failed first
                        // evaluation still counts as the first call next time.
                        this._firstFunctionCall = false;
                    }
                    else
                    {
                        // The formula's member could not be found in the result set/dataentry is not enabled.
                        this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                        this.CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                    }
                }
                else
                {
                    this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                    this.CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                }
            }
        }

        /// <summary>
        /// Determines whether the specified value is equal to the current value. This method is intended to work with
        /// values obtained from SAPGetData and the value coming from the new value parameter.
        /// </summary>
        /// <param name="currentValue">The current value of a cell.</param>
        /// <param name="newValue">The new value to be replaced on the cell.</param>
        /// <param name="scalingFactor">A scaling factor of values.</param>
        /// <returns>
        ///   <c>true</c> if currentValue equals newValue; otherwise, <c>false</c>.
        /// </returns>
        private bool AreEqual(object currentValue, object newValue, int scalingFactor = 1)
        {
            // if both parameters are double then there is a risk of the floating point issue.
            // use constant epsilon to validate the double floating issue.
            if (currentValue is double && newValue is double)
            {
                // double.Epsilon is the smallest positive double, so in practice this is an exact
                // match after scaling; 2500 / 1000 equals 2.5, but values that differ only by
                // rounding count as different.
                return Math.Abs((double)currentValue - ((double)newValue / scalingFactor)) < double.Epsilon;
            }
            else if (currentValue is string && newValue is string) // String comparison
            {
                return currentValue.Equals(newValue);
            }
            // Mixed types, nulls and any type other than double or string are always treated as
            // different, which leads to a write.
            return false;
        }

        /// <summary>
        /// Parses the given parameters.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        /// <param name="option">The option.</param>
        /// <param name="referenceRowIndex">Index of the reference row.</param>
        /// <param name="referenceColumnIndex">Index of the reference column.</param>
        /// <param name="referenceSheetInternalId">The reference sheet internal id.</param>
        private void InitSetDataParameters(
            object newValue, string option, int referenceRowIndex, int referenceColumnIndex, long referenceSheetInternalId)
        {
            this._referenceRowIndex = referenceRowIndex;
            this._referenceColumnIndex = referenceColumnIndex;
            this._referenceSheetInternalId = referenceSheetInternalId;

            this.SetOptions(option);
            this.SetNewValue(newValue);
        }

        /// <summary>
        /// Configures the class by the options parameter.
        /// </summary>
        /// <param name="options">
        /// Valid options are setOnly, noScaling, excelDate, excelTime and initValue, separated by semicolons.
        /// </param>
        /// <returns>true if option applied in any way, otherwise false (if ignored)</returns>
        private bool SetOptions(string options)
        {
            // Null is rejected, but an empty string is valid and resets every option to false.
            if (options == null)
            {
                throw new ArgumentNullException("options");
            }
            bool changed = false;

            // Set all options to false if the options parameter is empty.
            if (string.IsNullOrEmpty(options))
            {
                if (this._setOnly || this._noScaling || this._isExcelDate || this._isExcelTime || this._initValue)
                {
                    changed = true;
                }

                this._setOnly = false;
                this._noScaling = false;
                this._isExcelDate = false;
                this._isExcelTime = false;
                this._initValue = false;
            }

            // Unknown or blank entries are ignored and options are only ever turned on here, so
            // "setOnly;;foo" sets just setOnly; matching ignores case and surrounding spaces.
            string[] splitOptions = options.Split(new char[] { ';' });

            for (int i = 0, l = splitOptions.Length; i < l; i++)
            {
                string currentOption = splitOptions[i].Trim();

                if (!string.IsNullOrEmpty(currentOption))
                {
                    switch (currentOption.ToLowerInvariant())
                    {
                        case "setonly":
                            if (!this._setOnly)
                            {
                                changed = true;
                            }

                            this._setOnly = true;
                            break;
                        case "noscaling":
                            if (!this._noScaling)
                            {
                                changed = true;
                            }

                            this._noScaling = true;
                            break;
                        case "exceldate":
                            if (!this._isExcelDate)
                            {
                                changed = true;
                            }

                            this._isExcelDate = true;
                            break;
                        case "exceltime":
                            if (!this._isExcelTime)
                            {
                                changed = true;
                            }

                            this._isExcelTime = true;
                            break;
                        case "initvalue":
                            if (!this._initValue)
                            {
                                changed = true;
                            }

                            this._initValue = true;
                            break;
                        // else ignore
                    }
                }
            }

            // True only if some option went from off to on, or an empty string cleared at least
            // one option.
            return changed;
        }

        /// <summary>
        /// Translates the new value depending on several conditions.
        /// </summary>
        /// <param name="newValue">The new value to be set.</param>
        /// <param name="forceAsString">if set to <c>true</c> [force display as string].</param>
        /// <returns>true if newValue is different from the formerly set new value</returns>
        private bool SetNewValue(object newValue, bool forceAsString = false)
        {
            object oldValue = this._newValue;

            EaModelWbApplication model = this.GetModelWbApplication();

            // A value of true together with a sheet id marks a cell reference; the real value is
            // read from that cell instead.
            if (newValue is bool && newValue.Equals(true) && this._referenceSheetInternalId != -1)
            {
                EaWorksheet worksheet = model.ItemManager.GetEaWorksheetByInternalId(this._referenceSheetInternalId);

                EaCell cell = new EaCell(this._referenceRowIndex, this._referenceColumnIndex, worksheet);
                this._referencedRange = cell.GetCell();

                // Without setOnly a formula in the referenced cell is left untouched and the
                // previous new value is kept.
                if (!this._setOnly && this._referencedRange != null && this._referencedRange.HasFormula == true)
                {
                    // formula must not be re-written / overwritten
                    return false;
                }

                if (this._referencedRange == null)
                {
                    // out of index
                    return false;
                }
                
                // Text is read when a string is forced or the current result is already a string,
                // so string cells receive the displayed text.
                if (forceAsString || this.CurrentValue is string)
                {
                    try
                    {
                        this._newValue = this._referencedRange.Text; // on some locales, text gets modified automatically to reflect decimal separator, which does no harm however and cannot be overridden
                    }
                    catch (COMException exc)
                    {
                        CoLogger.Write(
                            "SAPSetData cannot retrieve text from referenced cell " +
                            this._referencedRange.Worksheet.Name + "!" + this._referencedRange.Address, exc);
                    }
                }
                else
                {
                    try
                    {
                        this._newValue = this._referencedRange.Value2;
                    }
                    catch (COMException exc)
                    {
                        CoLogger.Write(
                            "SAPSetData cannot retrieve value from referenced cell " +
                            this._referencedRange.Worksheet.Name + "!" + this._referencedRange.Address, exc);

                        // If Value2 fails, the displayed text is converted to a number instead; a
                        // conversion failure other than COMException is not caught here.
                        try
                        {
                            // value2 might be too fancy for some EXCEL implementations so try text and then convert it to numeric value
                            this._newValue = Convert.ToDouble(this._referencedRange.Text);
                        }
                        catch (COMException exc2)
                        {
                            CoLogger.Write(
                                "SAPSetData cannot retrieve or convert text from referenced cell " +
                                this._referencedRange.Worksheet.Name + "!" + this._referencedRange.Address, exc2);
                        }
                    }
                }
            }
            else
            {
                this._referencedRange = null;
                // A typed value clears any earlier cell reference; with forceAsString a null value
                // throws here.
                this._newValue = forceAsString ? newValue.ToString() : newValue;
            }

            // Compare values to see if the formula changed, and we need to recalculate
            // While referenced cells are being updated, changes are not reported
            bool initialValueChanged = !this.AreEqual(oldValue, this._newValue);
            bool valueChanged = !this.AreEqual(this.CurrentValue, this._newValue);

            // Changes made while referenced cells are being written back are never reported, so
            // that write-back does not set off another recalculation.
            return (initialValueChanged || valueChanged) && !model.FormulaManager.IsCurrentlyUpdatingReferencedCells;
        }
    }
}
