using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Serialization;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using IRange = dramevel.ip.bi.pioneer.excel.xl.IRange;
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.settingsService;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.views;
using dramevel.ip.bi.pioneer.excel.xl;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Excel.Protection;
using DrameVel.Cof.Interfaces.Logging;
using BIXL = dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.models
{
    /// <summary>
    /// EaFddItem class.
    /// Reflects an a filter drop items in an excel area.
    /// </summary>
    public class EaFddItem : EaUdfItem
    {
        public class EventArgs : CoEventArgs
        {
            public EaFddItem FddItem { get; set; }
            public EventType Type { get; set; }

            public EventArgs(EventType type, EaFddItem fddItem)
            {
                Type = type;
                FddItem = fddItem;
            }
        }

        [XmlRoot("EaFddItemEventType", Namespace = "EaFddItem")]
        public enum EventType
        {
            /// <summary>
            /// the formula string has been changed
            /// </summary>
            FormulaStringChanged
        }

        /// <summary>
        /// The name range prefix.
        /// </summary>
        public const string NameRangePrefix = "SAPFdd";

        /// <summary>
        /// indicates that the method OnAction (=the callback which handels the click on the filter icon) is executed
        /// </summary>
        private static bool _isInOnActionExecution;

        /// <summary>
        /// Indicates that EaFddItem has registered for ContextChanged.
        /// </summary>
        private bool _contextChangeRegistered;

        /// <summary>
        /// The cell where the alignment is set to left when the filter icon is rendered.
        /// </summary>
        private IRange _nextCell;

        #region Properties

        /// <summary> Sets if the value of the cell was changed into a non valid string
        /// which leads to change the formula with an error string
        /// </summary>
        public string LastInvalidStringValue { get; set; }

        /// <summary>
        /// Remembers the value of the cell to be able to decide if the cells should be deleted or not.
        /// </summary>
        public string OldValue { get; set; }

        /// <summary>
        /// Gets or sets the formula String.
        /// </summary>
        public override string FormulaString
        {
            set
            {
                base.FormulaString = value;
                OnModelChangedEvent(new EventArgs(EventType.FormulaStringChanged, this));
            }
        }

        /// <summary>
        /// Gets or sets the UdfFunction.
        /// </summary>
        public EaUdfSetFilterByDropDownBox UdfFunction { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the formula is created via the SAP Formula Extension.
        /// </summary>
        public bool IsSAPFormulaStyleApplied { get; set; }
        #endregion

        #region Constructor to create/read filter component items

        /// <summary>
        /// Initializes a new instance of the EaFddItem class.
        /// </summary>
        /// <param name="parent">parent model object</param>
        /// <param name="key">default key</param>
        public EaFddItem(ICrModel parent, string key)
            : base(parent, key)
        {
        }
        #endregion

        /// <summary>
        /// Indicates whether this instance can change the SetFilter-Formula string.
        /// In other words, returns true if this is used in a "Filter By {dimension}" context.
        /// </summary>
        /// <returns><c>true</c>, if the SetFilter-Formula String can be changed, <c>false</c> otherwise</returns>
        public bool CanChangeFormulaString()
        {
            if (UdfFunction == null)
            {
                return false;
            }

            EaUdfSetFilterByDropDownBox udfSetFilterFunction = UdfFunction;
            string[] parameters = ParseParameter(FormulaString);

            if (parameters == null || parameters.Length < 2)
            {
                return false;
            }

            // Parameters keep their surrounding quotes after parsing, so each comparison wraps the
            // expected value in double quotes.
            if (!(parameters[0].Equals("\"" + udfSetFilterFunction.mDpKey.DpKey + "\"")))
            {
                return false;
            }

            if (!(parameters[1].Equals("\"" + udfSetFilterFunction.mDimensionTechnicalName.StringValue + "\"")))
            {
                return false;
            }

            // The formula is only changeable while its parameters still match the values held by
            // UdfFunction. A missing third parameter counts as a match only if the target data
            // source is empty, and a fourth parameter is compared only when it is present.
            if (parameters.Length > 2)
            {
                if (!(parameters[2].Equals("\"" + udfSetFilterFunction.mTargetDps.StringValue + "\"")))
                {
                    return false;
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(udfSetFilterFunction.mTargetDps.StringValue))
                {
                    return false;
                }
            }

            if (parameters.Length > 3)
            {
                if (!(parameters[3].Equals("\"" + udfSetFilterFunction.mSelectionTypeString.StringValue + "\"")))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Changes the SetFilter-Formula to use a different target DataProvider.
        /// </summary>
        /// <param name="targetDp">the new target DataProvider.</param>
        /// <returns><c>true</c> if the formula could be changed, <c>false</c> otherwise.</returns>
        public bool ChangeFormulaString(string targetDp)
        {
            if (!CanChangeFormulaString())
            {
                return false;
            }

            if (targetDp == null)
            {
                return false;
            }

            string[] parameters = ParseParameter(FormulaString);
            StringBuilder sb = new StringBuilder();

            // The formula is rebuilt from the original first two parameters with the new target
            // inserted as the third. A fourth parameter, the selection type, is copied verbatim
            // when present, and anything after it is dropped.
            sb.Append("=" + EaUdfBase.FormulaNames.SAPSetFilterComponent.ToString() + "(" + parameters[0] + ", " + parameters[1] + ", \"" + targetDp + "\"");

            if (parameters.Length > 3)
            {
                // Because + binds tighter than ??, the ?? applies to the whole concatenated
                // string, which is never null.
                sb.Append(", " + parameters[3] ?? "");
            }

            sb.Append(")");

            FormulaString = sb.ToString();
            // Switching the number format to General and back around the formula write keeps the
            // user's format on the cell while the formula is entered.
            string numberFormat = PassFormulaToRange();
            RestoreNumberFormat(numberFormat);

            // The item is flagged so that the next redisplay re-evaluates the changed formula.
            SetUpdateNecessary(true);

            return true;
        }

        /// <summary>
        /// Handles changes in the excel area occupied by this instance. Returns true if the
        /// excel value was removed (value === null) and this instance was removed from the model.
        /// </summary>
        /// <param name="excelRange">The range where the change happened</param>
        /// <param name="target">The changed area</param>
        /// <param name="lockUnlockInfo">used to unlock the worksheet</param>
        /// <returns>true if the cell contains a string value</returns>
        public override bool HandleSheetChange(IRange excelRange, EaMultiRange target, ILockUnlockInfo lockUnlockInfo)
        {
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write("EaFddItem.HandleSheetChange Start", CoLogger.Severity.Verbose);
            }

            IRange cell = excelRange;
            // A change covering several cells is narrowed to the part that overlaps this item's
            // own range. Anything other than exactly one cell is ignored.
            if (cell.Count != 1)
            {
                cell = cell.Application.Intersect(cell, EaRange.GetXlRange());
                if (cell.Count != 1)
                {
                    return false;
                }
            }

            // A null HasFormula means the result is mixed. Both that case and a cell that still
            // holds a formula are skipped: only a typed constant replaces the filter value.
            if ((cell.HasFormula == null) || ((bool)cell.HasFormula))
            {
                return false;
            }

            object textObj = cell.Text;
            string text = null;
            
            if (textObj != null)
            {
                text = textObj.ToString();
            }
            
            if (UdfFunction != null)
            {
                // A typed value is turned into a value-help command only while the filter function
                // is not in an error state. The command is run as an inner command, keyed by this
                // item.
                if (!(UdfFunction.GetValue() is EaExcelErrValue))
                {
                    EaCommandSetFddValueUsingValueHelp valueHelpCommand = (EaCommandSetFddValueUsingValueHelp)EaSession.Instance.GetStaticCommandById(CoSharedConstants.SetFddValueUsingValueHelp).Clone(EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext);
                    valueHelpCommand.IsInnerCommand = true;
                    valueHelpCommand.FddItemKey = Key.StringValue;
                    valueHelpCommand.NewStringValue = text;

                    // The worksheet is unlocked at most once per change event; the shared
                    // lockUnlockInfo records that it already happened.
                    if (!lockUnlockInfo.IsUnlockCalled)
                    {
                        lockUnlockInfo.CofProtectionHelper.Unlock();
                        lockUnlockInfo.IsUnlockCalled = true;
                    }

                    EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(valueHelpCommand);
                }
            }

            UpdateNecessary = true;
            // OldValue is later compared in SyncRange to tell whether a cleared cell held a filter
            // value.
            OldValue = text;

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write("EaFddItem.HandleSheetChange End", CoLogger.Severity.Verbose);
            }

            return true;
        }

        /// <summary>
        /// Synchronizes the item due to user changes directly inside the range of the filter component. 
        /// In this method the possibility to undo a user change of the filter component is written.
        /// </summary>
        /// <param name="changed">outgoing data: true if location changed, otherwise false</param>
        /// <param name="xlTarget">target range</param>
        /// <param name="target">target</param>
        /// <returns>true: immediate redisplay requested</returns>
        public override bool SyncRange(ref bool changed, IRange xlTarget, EaMultiRange target)
        {
            // The defined name "SAP" + key tracks the cell, so the name's current range shows
            // where the user moved or resized it.
            string scriptName = "SAP" + Key.StringValue;
            IName name = null;

            try
            {
                name = ModelWbApplication.Workbook.Names.GetItem(scriptName);
            }
            catch (COMException ce)
            {
                CoLogger.Write("Caught COMException in FddItem.SyncRange during access of Names. Assume nothing changed.", ce, CoLogger.Severity.Verbose);
                // If the Names collection cannot be read, the location is left as it is and true
                // is returned.
                return true;
            }

            // The return value decides whether the icon is removed depending on horizontal
            // alignment. It is set to false whenever the change should not cost the icon.
            bool deleteIconDependingOnHAlignment = true;

            if (name != null)
            {
                IRange range = null;
                try
                {
                    range = name.Range;
                }
                catch (Exception)
                {
                }

                // A name whose range can no longer be resolved, for example because its cells were
                // deleted, keeps the icon.
                if (range == null)
                {
                    deleteIconDependingOnHAlignment = false;
                }
                else
                {
                    // The range is resynchronised before the containment check, so a moved item is
                    // updated even when the change did not touch it.
                    changed = UpdateNewRange(range);

                    // your're not affected if you don't contain or have a part in common
                    if (target == null || !target.ContainsComplete(EaRange))
                    {
                        return true;
                    }
                    // you're changed if you are contained the hard way
                    else
                    {
                        // On a single-cell change, clearing an already empty cell is harmless.
                        // Clearing a cell that held a value keeps the icon only when the filter
                        // function already reports an error.
                        if (target.NrOfCells() == 1)
                        {
                            // uncritical value overwritten (both values are null)
                            // critical value overwritten (the original value was not empty and the new one is)
                            if (range.Value2 == null && String.IsNullOrEmpty(OldValue))
                            {
                                deleteIconDependingOnHAlignment = false; // filter uncritical
                            }
                            else if (range.Value2 == null) // filter critical
                            {
                                // if it was set to empty string the xl app removes the item
                                if (this.UdfFunction?.GetValue() is EaExcelErrValue)
                                {
                                    deleteIconDependingOnHAlignment = false; // filter uncritical
                                }
                            }
                        }
                        else
                        {
                            // The displayed Text is compared instead of Value2, so a typed value
                            // shown in a different format does not count as cleared.
                            string stringValue = xlTarget.Text as string; // without Text we would wrongly delete the picture/icon when the typed value is formatted differently
                            if (stringValue != null && stringValue.Equals(""))
                            {
                                deleteIconDependingOnHAlignment = false;
                            }
                        }
                    }
                }
            }
            else
            {
                deleteIconDependingOnHAlignment = false;
            }

            return deleteIconDependingOnHAlignment;
        }

        /// <summary>
        /// Prepares for redisplay.
        /// </summary>
        /// <remarks>
        /// Not building up a cell formatting overview.
        /// If the update is necessary and the Sap Formula Extension is activated,
        /// the FddItem is reset if the cell is in error state.
        /// Phoenix#941623 #941643
        /// </remarks>
        public override void PrepareRedisplay()
        {
            base.PrepareRedisplay();

            // Reset only applies when an update is pending, the formula style extension is on, and
            // the cell currently carries the Error style.
            if (!UpdateNecessary || !IsSAPFormulaStyleApplied)
            {
                return;
            }

            IRange range = EaRange.GetXlRange();

            if (range == null || range.Style.Name != EaStyleSet.StyleNames.Error)
            {
                return;
            }

            IStyle defaultFormulaStyle = ModelWbApplication.Workbook.Styles.GetItem(EaStyleSet.StyleNames.Formula);

            // If we are in a sub request, the workbook could be tainted and we could be in an invalid status(Pho941643#2810108).
            // If we can not get the default style - don't reset the FddItem. It will be re-requested at RedisplayFormulaCommand->ExecuteImpl, but with FormulaString = "". 
            if (defaultFormulaStyle == null)
            {
                return;
            }

            // Formats are cleared before the Formula style is applied, so no direct formatting
            // from the error state survives.
            range.ClearFormats();
            range.Style = defaultFormulaStyle;
        }

        /// <summary>
        /// Redisplay function.
        /// </summary>
        /// <param name="redisplayHelper">helper class, offers services like time measurements</param>
        public override void Redisplay(IEaRedisplayHelper redisplayHelper)
        {
            // Nothing is written while an update is not pending or the sheet is protected. A null
            // Protected value, meaning a mixed state, is treated as protected.
            if (!UpdateNecessary || EaRange.Worksheet.Protected != false)
            {
                return;
            }

            // A click on the icon under manual calculation only shows a warning and does not
            // rewrite the formula. UpdateNecessary is still cleared afterwards.
            if (_isInOnActionExecution &&
                EaSession.Instance.XlApplication.Calculation == EaXlCalculation.xlCalculationManual)
            {
                // display message that the filter icon was clicked with manual calculation
                CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Warning, 113016);
                IRange messageRange = EaRange.GetXlRange();

                config.Var1 = (object)messageRange.Address;
                config.Var2 = (object)messageRange.Worksheet.Name;
                EaSession.Instance.Messenger.Add(config);
            }
            else
            {
                // pass formula to range and set number format for the filter component
                string numberFormat = PassFormulaToRange();
                // build the cache for formula strings
                ModelWbApplication.FormulaManager.CacheFormulaString(EaRange.Worksheet, EaRange.P.Col, EaRange.P.Row, FormulaString);

                // create wrapper for data provider (cache of query view)
                EaUdfBase[] newFunctions = ModelWbApplication.FormulaManager.GetUdfFunctionForFormulaString(FormulaString, EaRange.Worksheet);
                if (newFunctions != null)
                {
                    UpdateNewFunctions(newFunctions);
                }

                if (ModelWbApplication.FormulaManager.ChangeNumberFormatToTextForFilterComponent && UdfFunction != null)
                {
                    IRange xlRange = EaRange.GetXlRange();
                    // Cells whose format is already Text ("@") are left alone; otherwise the
                    // format is switched to Text only for time characteristics. A null range or
                    // number format also reaches this check as unequal to "@".
                    if (xlRange?.GetNumberFormat()?.ToString() != "@")
                    {
                        String dimension = GetDimensionFromFormulaString();
                        String dataSource = GetDataSourceFromFormulaString();
                        IInfoObject characteristic = ModelWbApplication?.DataProviderManager?.GetDataProvider(dataSource)?.CrQueryView
                            ?.GetCharacteristic(dimension)?.Characteristic;
                        if (CrBicsResultSetHelper.IsTimeCharacteristic(characteristic))
                        {
                            xlRange.SetNumberFormat("@", true);
                        }
                    }
                }

                // The General/original format restore runs after the optional Text switch, so a
                // restored original format replaces the "@" set just before.
                RestoreNumberFormat(numberFormat);

                object cellText = EaRange.GetXlRange().Text;
                if (cellText != null)
                {
                    OldValue = cellText.ToString();
                }
            }

            UpdateNecessary = false;
        }

        /// <summary>
        /// Checks whether an update is  necessary for the filter component.
        /// </summary>
        /// <returns>true if update is necessary, otherwise false</returns>
        public bool CheckUpdateNecessary()
        {
            // Once set, the flag stays until Redisplay clears it. Otherwise any formula flagged
            // for recalculation sets it.
            if (UpdateNecessary)
            {
                return UpdateNecessary;
            }

            foreach (EaUdfBase function in Formulas)
            {
                if (function.IsFlaggedForRecalculation)
                {
                    UpdateNecessary = true;
                    break;
                }
            }

            return UpdateNecessary;
        }
        #region Register for Events

        /// <summary>
        /// Register for ContextChanged.
        /// </summary>
        public void RegisterContextChanged()
        {
            // The guard keeps the handler from being subscribed twice; Release unsubscribes it and
            // resets the flag.
            if (_contextChangeRegistered)
            {
                return;
            }

            EaSession.Instance.CommandManager.MainCommandProcessor.ContextChanged += OnContextChanged;
            _contextChangeRegistered = true;
        }
        #endregion

        #region Release, Delete
        /// <summary>
        /// Releases the instance resources.
        /// </summary>
        public override void Release()
        {
            if (_contextChangeRegistered)
            {
                EaSession.Instance.CommandManager.MainCommandProcessor.ContextChanged -= OnContextChanged;
                _contextChangeRegistered = false;
            }

            // The icon is looked up only on the active sheet, so an icon on another sheet is not
            // removed here.
            IWorksheet activeSheet = EaSession.Instance.XlApplication.ActiveSheet;
            if (activeSheet != null)
            {
                // remove the shape for the FilterIcon and the OnAction-Function
                string iconShapeName = "_pio_f_fdd__" + Key.StringValue;
                IShape dropDownShape = activeSheet.Shapes.GetItem(iconShapeName);

                if (dropDownShape != null)
                {
                    // OnAction is cleared before deleting the shape, detaching the click macro.
                    dropDownShape.OnAction = "";
                    dropDownShape.Delete();
                }
            }

            base.Release();
        }

        /// <summary>
        /// Deletes the Fdd object(s)
        /// </summary>
        public override void Delete()
        {
            IRange labelingCell = null;
            if (EaRange != null)
            {
                try
                {
                    // The label is the cell directly above the filter cell, with offset (-1, 0).
                    // Any failure, including a cell in the first row, leaves it null.
                    labelingCell = EaRange.GetXlRange()?.GetCell(-1, 0);
                }
                catch (Exception)
                {
                }
            }

            DeleteIncludingLabelRange(labelingCell);
        }

        /// <summary>
        /// Deletes the Fdd object(s)
        /// </summary>
        /// <param name="labelRange">the range left of the filter component</param>
        public bool DeleteIncludingLabelRange(IRange labelRange)
        {
            bool labelingCellDeleted = false;
            // Release runs first so the context handler and the icon are gone before names and
            // cells are touched.
            Release();
            string scriptName = "SAP" + Key.StringValue;
            IName name = ModelWbApplication.Workbook.Names.GetItem(scriptName);
            if (name != null)
            {
                try
                {
                    name.Delete();
                }
                catch (Exception e)
                {
                    CoLogger.Write(e, CoLogger.Severity.Error);
                }
            }

            if (_nextCell != null)
            {
                try
                {
                    // Change events are suppressed while the helper cell is cleared. The previous
                    // IgnoreEvents value is restored even if SetValue2 throws.
                    bool ignoreChangeEvents = EaSession.Instance.IgnoreEvents;
                    EaSession.Instance.IgnoreEvents = true;
                    try
                    {
                        _nextCell.SetValue2("");
                    }
                    finally
                    {
                        EaSession.Instance.IgnoreEvents = ignoreChangeEvents;
                    }
                    _nextCell = null;
                }
                catch (Exception e)
                {
                    CoLogger.Write(e, CoLogger.Severity.Error);
                }
            }

            // The label cell is only cleared when its formula is a dimension-info call for this
            // item's data source and dimension. With the formula style extension on it is fully
            // cleared; otherwise only its value is removed.
            if (labelRange != null && IsValidLabelRange(labelRange))
            {
                try
                {
                    if (IsSAPFormulaStyleApplied)
                    {
                        labelRange.Clear();
                    }
                    else
                    {
                        labelRange.SetValue2("");
                    }

                    labelingCellDeleted = true;
                }
                catch (Exception e)
                {
                    CoLogger.Write(e, CoLogger.Severity.Error);
                }
            }

            if ((UdfFunction?.SourceDp != null) && (UdfFunction.SourceDp.ItemList.Contains(this)))
            {
                UdfFunction.SourceDp.ItemList.Remove(this);
            }

            base.Delete();
            // The cell's own formats are cleared after base.Delete only when the formula style
            // extension is on.
            if (IsSAPFormulaStyleApplied)
            {
                EaRange.GetXlRange()?.Clear();
            }

            return labelingCellDeleted;
        }
        #endregion

        /// <summary>
        /// Gets the data source from the formula string.
        /// </summary>
        /// <returns>data source name</returns>
        public string GetDataSourceFromFormulaString()
        {
            return EaFormulaManager.GetDataSourceFromFormulaString(FormulaString);
        }

        /// <summary>
        /// Gets the dimension from the formula string.
        /// </summary>
        /// <returns>dimension name</returns>
        public string GetDimensionFromFormulaString()
        {
            return EaFormulaManager.GetDimensionFromFormulaString(FormulaString);
        }

        /// <summary>
        /// Gets the display text for the model item.
        /// </summary>
        /// <returns>display text for instance</returns>
        public override string GetDisplayText()
        {
            string displayText = null;
            // The dimension parameter from the function is preferred, with the formula text used
            // as a fallback.
            string sourceDimParam = UdfFunction?.SourceDimParam;
            if (sourceDimParam == null)
            {
                sourceDimParam = GetDimensionFromFormulaString();
            }

            displayText = CoLanguageOptions.GetLocalizedText("prp.FilterDd", "Filter by {0}", sourceDimParam);
            return displayText;
        }

        /// <summary>
        /// Gets the Object type for the model item.
        /// </summary>
        /// <returns>Object type for instance</returns>
        public override string GetObjectType()
        {
            return CoLanguageOptions.GetLocalizedText("lbl.filtercomponent", "Filter Component");
        }
        #region Private Methods
        private bool UpdateNewRange(IRange rangeWrap)
        {
            // The clone is the previous location; it is used to detect whether anything changed
            // and is passed to SyncItemLocation.
            EaRange currentEaRange = this.EaRange.Clone();
            EaWorksheet worksheet = ModelWbApplication.ItemManager.GetEaWorksheetByXlSheet(rangeWrap.Worksheet);
            EaRange.ForceWorkSheet(worksheet);
            EaRange.P.Col = rangeWrap.Column;
            EaRange.P.Row = rangeWrap.Row;
            EaRange.Q.Col = rangeWrap.LastColumn;
            EaRange.Q.Row = rangeWrap.LastRow;

            // check if there's really a change
            if (currentEaRange.IsEqual(EaRange))
            {
                return false;
            }

            // synchronize data provider objects of this variable
            if (EaRangeRequested != null)
            {
                EaRangeRequested.MoveTo(EaRange.P.Col, EaRange.P.Row);
                EaRangeRequested.ForceWorkSheet(worksheet);
            }

            if (EaRangeRequired != null)
            {
                EaRangeRequired.MoveTo(EaRange.P.Col, EaRange.P.Row);
                EaRangeRequired.ForceWorkSheet(worksheet);
            }
            
            ModelWbApplication.ItemManager.SyncItemLocation(this, currentEaRange);
            return true;
        }

        /// <summary>
        /// Checks if the given range contains a valid label for the filter drop down.
        /// A valid label contains a function call that retrieves the dimension description.
        /// </summary>
        /// <param name="labelRange">The range left of the filter component to check</param>
        /// <returns>true if range contains a valid label for this filter component</returns>
        public bool IsValidLabelRange(IRange labelRange)
        {
            if (labelRange == null || labelRange.HasFormula != true)
            {
                return false;
            }

            string formula = labelRange.Formula as string;

            // The formula must call SAPGetDimensionInfo and mention both the data source and the
            // dimension as substrings. A data source or dimension name contained in a longer name
            // also matches.
            if (formula == null || !formula.Contains("=SAPGetDimensionInfo"))
            {
                return false;
            }

            string dataSource;
            string dimension;

            dataSource = UdfFunction?.SourceDpParam;

            if (dataSource == null)
            {
                dataSource = GetDataSourceFromFormulaString();
            }

            dimension = UdfFunction?.SourceDimParam;
            if (dimension == null)
            {
                dimension = GetDimensionFromFormulaString();
            }

            return (formula.Contains(dataSource) && formula.Contains(dimension));
        }

        protected virtual void OnContextChanged(object sender, CoContextChangedEventArgs eventArgs)
        {
            // verify if event is raised for another model object? e.g. the event is raised during sub request but filter component belongs to the outer request
            CrModelApplication modelApplication = CrTypes.Instance.TryGetCrModelApplication(eventArgs?.CommandContext?.FirstView?.ModelObject);
            if (modelApplication != null && !modelApplication.Equals(ModelApplication))
            {
                return;
            }

            try
            {
                bool isProtectedViaXl = this.IsProtectedWithoutCof();
                // Nothing happens while Excel is busy, or while the sheet is protected by Excel
                // itself without a Cof protection definition.
                if (!EaSession.Instance.XlApplication.Ready || isProtectedViaXl)
                {
                    // do nothing
                    return;
                }

                bool displayIconDependingOnContext = false;
                if (eventArgs != null)
                {
                    displayIconDependingOnContext = DisplayIconDependingOnContextAndValueHelpCapability(eventArgs.CommandContext);
                }

                bool isActiveSheetProtectedByCof = IsActiveSheetOrWorkbookProtectedByCof();

                // When Cof protection is defined, the icon is shown or hidden but never created or
                // deleted, so the protected state keeps the same shapes.
                if (displayIconDependingOnContext)
                {
                    if (isActiveSheetProtectedByCof)
                    {
                        // Phoenix#1078798 If the sheet is protected via Cof, OIs within this workbook are now maintained with a Cof exit that adds it to the ExOp,
                        // which can be observed via the events for protecting sheet and save, which happen just AFTER the OnContextChanged event.
                        // -> if there's a filter component in this sheet, the filter icon would only visible in pre-save-mode, but not in changes-mode.
                        // -> therefore we will force the filter icon to be visible, even though we are in changes-mode.
                        DoDisplayDropdownIcon();
                    }
                    else
                    {
                        DoCreateDropdownIcon(true); // #1091734 create the dropdown icon, in case it does not yet exist (see #1078798)
                    }
                }
                else
                {
                    if (isActiveSheetProtectedByCof)
                    {
                        DoHideDropdownIcon(); // Create them, but don't show them, as the DropdownIcon will be shown in changes-mode, which would lead to TCV 
                    }
                    else
                    {
                        DoDeleteDropdownIcon();
                    }
                }
            }
            catch (Exception e)
            {
                CoLogger.Write(e, CoLogger.Severity.Error);
            }
        }

        /// <summary>
        /// Indictes, if the dropdown is to be displayed or displayed, dependent on the current context (workbook protected or not).
        /// Also dependent on the available value help capability (Phoenix#942288#2898629).
        /// </summary>
        private bool DisplayIconDependingOnContextAndValueHelpCapability(CoCommandContext commandContext)
        {
            // Wait until we are only in the workbook scope, so we have no EaCommandContext and no MultiRange or the MultiRange with only one Range
            // and Phoenix#6040856 we check that it is targeted at this FDD
            if (commandContext == null || EaRangeRequested == null)
            {
                return false;
            }

            // commandContext can be EaCommandContext or CrCommandContext, so we proceed only when we are dealing with EaCommandContext
            EaCommandContext eaCommandContext;
            if ((eaCommandContext = (commandContext as EaCommandContext)) == null)
            {
                return false;
            }

            if (eaCommandContext.MultiRange == null || eaCommandContext.MultiRange.RangeList.Count != 1)
            {
                return false;
            }

            EaRange eaRange = eaCommandContext.MultiRange.GetFirstRange();
            if (eaRange == null)
            {
                return false;
            }

            // compare P points only because we can have ranges > 1x1 um (S for example)
            if (eaRange.P.Col != EaRangeRequested.P.Col || eaRange.P.Row != EaRangeRequested.P.Row)
            {
                return false;
            }

            // Besides position, the icon requires that value help is possible for the current
            // filter state.
            return CanDisplayValueHelp();
        }

		private bool IsProtectedWithoutCof()
		{
			// Cof protection takes precedence: when it is defined this reports false even if the
			// sheet is also Excel-protected.
			if (IsActiveSheetOrWorkbookProtectedByCof())
			{
				return false;
			}

			bool isProtectedViaXl = false;

			if (EaRange?.Worksheet?.Worksheet != null)
			{
				isProtectedViaXl = EaRange.Worksheet.Worksheet.ProtectContents;
			}

            return isProtectedViaXl;
        }

		private static bool IsActiveSheetOrWorkbookProtectedByCof()
		{
			ICofExcelApplication app = CrCofGlobals.CofExcelApplication;
			ICofProtectionService pService = app.ProtectionService;

			// Wb level
			ICofWorkbook wb = app.ActiveWorkbook;
			if (wb == null)
			{
				return false;
			}

			// Sheet level
			ICofWorksheet ws = wb.ActiveSheet;
			// True when Cof protection is defined on the active workbook or its active sheet. A
			// null active workbook counts as unprotected.
			bool isWsProtectedViaCof = ws != null && pService.IsProtectionDefined(ws);

			// Wb level
			bool isWbProtectedViaCof = pService.IsProtectionDefined(wb);

			return isWsProtectedViaCof | isWbProtectedViaCof;
		}

        /// <summary>
        /// Hides a dropdown icon and releases its resources.
        /// </summary>
        public void DoHideDropdownIcon()
        {
            DeleteOrHideDropdownIcon(false);
        }

        /// <summary>
        /// Deletes a dropdown icon and its resources.
        /// </summary>
        public void DoDeleteDropdownIcon()
        {
            DeleteOrHideDropdownIcon(true);
        }

        private void DeleteOrHideDropdownIcon(bool delete)
        {
            CoCommandContext ctx = EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext;
            // if only the dropdown icon should be displayed, don't delete it, but show it
            if (this.DisplayIconDependingOnContextAndValueHelpCapability(ctx))
            {
                return;
            }

            // remove the shape for the FilterIcon and the OnAction-Function
            string iconShapeName = "_pio_f_fdd__" + Key.StringValue;
            EaShapes shapes = EaRange.Worksheet.GetShapesOfCurrentRoundtrip();
            IShape dropDownShape = shapes.GetShape(iconShapeName);

            if (dropDownShape != null)
            {
                if (delete)
                {
                    dropDownShape.Delete();
                }
                else
                {
                    // Hiding leaves the click macro attached, so a later DoDisplayDropdownIcon
                    // only has to set Visible.
                    dropDownShape.Visible = false; // Hide it, do not touch it's OnAction
                }
            }

            // The helper cell to the right is released whether or not a shape was found.
            SetHAlignment(false);
        }

        /// <summary>
        /// Displays a dropdown icon. If it does not exist, it is created.
        /// </summary>
        public void DoDisplayDropdownIcon()
        {
            CreateOrShowDropdownIcon(false);
        }

        /// <summary>
        /// Creates a dropdown icon, either visible or hidden.
        /// </summary>
        /// <param name="visible">If false, the icon is created and hidden</param>
        public void DoCreateDropdownIcon(bool visible)
        {
            // Creation is always done; when the icon is to be hidden, DoHideDropdownIcon is called
            // only if the context does not ask for it to be shown.
            CreateOrShowDropdownIcon(true);

            if (visible)
            {
                return;
            }

            CoCommandContext ctx = EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext;
            // if only the dropdown icon should be displayed, don't delete it, but show it
            if (!DisplayIconDependingOnContextAndValueHelpCapability(ctx))
            {
                DoHideDropdownIcon();
            }
        }

        private void CreateOrShowDropdownIcon(bool create)
        {
            string iconShapeName = "_pio_f_fdd__" + Key.StringValue;
            IShape dropDownShape = EaRange.Worksheet.Worksheet.Shapes.GetItem(iconShapeName);

            if (create)
            {
                if (dropDownShape == null)
                {
                    Image icon = CoSharedImageList.GetImage(CoSharedImageList.RibbonEnum.Filter, CoSharedImageList.ImageSizesEnum.Image16x16);

                    // The icon image is written to a fixed file in the user temp folder, which
                    // AddPicture then reads. If saving fails, AddPicture may fail and that failure
                    // is logged as well.
                    string iconPath = Path.Combine(CoSettingsService.getUserTempFolder(), "SAPAdvancedAnalysisXLS_filter.gif");
                    try
                    {
                        icon.Save(iconPath);
                    }
                    catch (Exception e)
                    {
                        CoLogger.Write("EaFddItem.OnContextChanged can't save filter icon to " + iconPath, CoLogger.Severity.Error);
                        CoLogger.Write(e, CoLogger.Severity.Error);
                    }

                    double top = 0;
                    double left = 0;
                    double height = 0;
                    double width = 0;
                    SetImagePosition(ref width, ref height, ref top, ref left);

                    try
                    {
                        // The picture moves with its cells, and clicks run the
                        // CallbackFddIconClicked macro. The shape name "_pio_f_fdd__" + key is how
                        // the icon is found again.
                        dropDownShape = EaRange.Worksheet.Worksheet.AddPicture(iconPath, CrMsoTriState.msoFalse, CrMsoTriState.msoTrue, (float)left, (float)top, (float)width, (float)height);
                        dropDownShape.Placement = EaXlPlacement.xlMove;
                        dropDownShape.OnAction = "CallbackFddIconClicked";
                        dropDownShape.Name = iconShapeName;
                        SetHAlignment(true);
                    }
                    catch (Exception e)
                    {
                        CoLogger.Write(e, CoLogger.Severity.Error);
                    }
                }
            }
            else
            {
                if (dropDownShape != null)
                {
                    dropDownShape.Visible = true;
                }
            }
        }

        protected virtual void SetHAlignment(bool displayDropdownIcon)
        {
            if (displayDropdownIcon)
            {
                // The cell to the right is taken by shifting both corners one column.
                EaRange eaRange = this.EaRange.Clone();
                eaRange.P.Col++;
                eaRange.Q.Col++;

                try
                {
                    _nextCell = eaRange.GetXlRange();
                    // Only an empty right-hand cell is claimed and set to an empty string,
                    // presumably so the icon drawn over it does not collide with text. A non-empty
                    // cell is not tracked and is never cleared later.
                    if (_nextCell.Value2 == null)
                    {
                        bool ignoreChangeEvents = EaSession.Instance.IgnoreEvents;
                        EaSession.Instance.IgnoreEvents = true;
                        try
                        {
                            _nextCell.SetValue2("");
                        }
                        finally
                        {
                            EaSession.Instance.IgnoreEvents = ignoreChangeEvents;
                        }
                    }
                    else
                    {
                        _nextCell = null;
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                if (_nextCell == null)
                {
                    return;
                }

                bool ignoreChangeEvents = EaSession.Instance.IgnoreEvents;
                EaSession.Instance.IgnoreEvents = true;
                try
                {
                    _nextCell.SetValue2("");
                }
                finally
                {
                    EaSession.Instance.IgnoreEvents = ignoreChangeEvents;
                }

                _nextCell = null;
            }
        }

        internal override void UpdateNewFunctions(EaUdfBase[] newFormula)
        {
            if (newFormula != null && newFormula.Length == 1 && newFormula[0] is EaUdfSetFilterByDropDownBox)
            {
                EaUdfSetFilterByDropDownBox dpFunction = (EaUdfSetFilterByDropDownBox)newFormula[0];
                UdfFunction = dpFunction;

                // With no previous formula, the item is registered with its source data provider.
                if (Formulas == null || Formulas.Count == 0)
                {
                    //add this item to the itemList of the related data provider
                    ModelWbApplication.DataProviderManager.GetDataProvider(dpFunction.SourceDpParam)?.ItemList.Add(this);
                }
                else if (Formulas != null && Formulas.Count == 1 && Formulas[0] is EaUdfSetFilterByDropDownBox)
                {
                    //replace the data provider and, if necessary the picture
                    EaUdfSetFilterByDropDownBox sdpfChar = (EaUdfSetFilterByDropDownBox)Formulas[0];
                    // If the source data provider changed, the item moves from the old provider's
                    // list to the new one.
                    if (!sdpfChar.SourceDpParam.Equals(dpFunction.SourceDpParam))
                    {
                        ModelWbApplication.DataProviderManager.GetDataProvider(sdpfChar.SourceDpParam)?.ItemList.Remove(this);
                        ModelWbApplication.DataProviderManager.GetDataProvider(dpFunction.SourceDpParam)?.ItemList.Add(this);
                    }
                }
            }
            else if (Formulas != null && Formulas.Count == 1 && Formulas[0] is EaUdfSetFilterByDropDownBox)
            {
                EaUdfSetFilterByDropDownBox udfSetFilterByDropDownBox = (EaUdfSetFilterByDropDownBox)Formulas[0];
                ModelWbApplication.DataProviderManager.GetDataProvider(udfSetFilterByDropDownBox.SourceDpParam)?.ItemList.Remove(this);
            }

            base.UpdateNewFunctions(newFormula);
        }

        protected virtual bool CanDisplayValueHelp()
        {
            if (Formulas.Count != 1)
            {
                return false;
            }

            // determine if the filter-component refers to a non-global characteristic, which could still be affected by projected characteristics (bw/BW#6-5380002157)
            // if so, don't create a dropdown icon for it
            if ((this.UdfFunction.SourceDimension is IQvCharacteristic qvCharacteristic))
            {
                CrQvCharacteristic crQvCharacteristic = this.UdfFunction.SourceDp.CrQueryView.GetCharacteristic(qvCharacteristic);

                if (crQvCharacteristic != null && crQvCharacteristic.IsDimensionSynchronizationDependent)
                {
                    return false;
                }
            }

            bool displayIcon = this.UdfFunction.CanDisplayState();

            if (!displayIcon)
            {
                return false;
            }

            // For multiple selection, a selection containing an interval hides the icon, unless
            // the dimension is a structure with a hierarchy assigned.
            switch (UdfFunction.SelectionType)
            {
                case EaUdfSetFilterByDropDownBox.SelectionTypeEnum.Multiple:
                    IComponentList selectionInfo = UdfFunction.SourceQvDimension.getSelectionState();
                    if (selectionInfo != null)
                    {
                        var components = selectionInfo.getComponents();
                        for (int i = 0; i < components.size(); i++)
                        {
                            if (components.get(i) is IInterval)
                            {
                                // Overruled by BIBICS-7455 AND the fact that there is no ignore flag for hierarchies themselves
                                if (!UdfFunction.SourceQvDimension.isStructure() || !UdfFunction.SourceQvDimension.isHierarchyAssigned())
                                {
                                    displayIcon = false;
                                    break;
                                }
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            return displayIcon;
        }

        /// <summary>
        /// Adjust width, height, top and left of the image to show then filter drop down icon at the right corner of the filter component.
        /// </summary>
        /// <param name="width">width out parameter</param>
        /// <param name="height">height out parameter</param>
        /// <param name="top">top in/out parameter</param>
        /// <param name="left">left in/out parameter</param>
        protected void SetImagePosition(ref double width, ref double height, ref double top, ref double left)
        {
            // The icon is 16x16 points but shrinks to a square of the row height when the row is
            // lower. Example: a row height of 12 gives a 12x12 icon.
            height = 16;
            width = 16;

            IRange rangeWrap = EaRangeRequested.GetXlRange();
            if (rangeWrap.Height < 16)
            {
                height = rangeWrap.Height;
                width = height;
            }

            // The icon is aligned to the bottom of the cell plus 1 point, and placed 5 points to
            // the right of the cell's right edge. Example: top 100, height 15, icon 15 gives top
            // 101.
            top = rangeWrap.Top + rangeWrap.Height - height + 1;
            left = rangeWrap.Left + rangeWrap.Width + 5;
        }

        internal virtual void OnAction()
        {
            // The static flag tells Redisplay that a click triggered it, so manual calculation
            // produces a warning. The finally block clears it even if the action throws.
            _isInOnActionExecution = true;

            try
            {
                EaSession.Instance.DoAmodalUserAction(delegate ()
                {
                    EaCommandSetFddValueUsingValueHelp cmd =
                        (EaCommandSetFddValueUsingValueHelp)EaSession.Instance.GetStaticCommandById(CoSharedConstants.SetFddValueUsingValueHelp)
                            .Clone(EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext);

                    cmd.FddItemKey = Key.StringValue;

                    IRange drawingCell = EaRangeRequested.GetXlRange();
                    // should have no effect as we're in an event and in interactive mode
                    EaSession.Instance.SheetMetadataProvider.Invalidate();
                    // The cell border rectangle is passed to the command so the value help can be
                    // positioned at the cell.
                    Rectangle rect = EaSession.Instance.SheetMetadataProvider.CellBorderOf(drawingCell);
                    cmd.CellRectangle = rect;
            
                    EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(cmd);
                },
                CoUseWaitCursorEnum.WhenCallback0);
            }
            finally
            {
                _isInOnActionExecution = false;
            }
        }

        /// <summary>
        /// Parses the parameters for the setFilter function out of a given
        /// formula. Der Parameter count wird in der FormulaStrings gesetzt,
        /// für den Formelnamen wird die zwischengGespeicherte Instanz des Funktionsobjekts genommen
        /// </summary>
        /// <param name="formula">Der übergebene String mit der Formel.</param>
        /// <returns>Das extrahierte Array aus Parametern</returns>
        private string[] ParseParameter(string formula)
        {
            string[] parameters = null;

            // Determine the start index of the parameter list. It begins after the end of the SetFilter-function's formula name
            // (e.g. "SAPSetFilterComponent" plus "(" string)
            int beginOfParameterList = formula.IndexOf(UdfFunction.FormulaName + "(") +
                UdfFunction.FormulaName.Length + 1;
            // Determine the end index of the parameter list
            int endOfParameterList = FindLastParameterIndex(formula, beginOfParameterList);
            // A result of -1, or an empty list such as "F()", yields null, and callers treat null
            // as "not changeable".
            if (endOfParameterList > beginOfParameterList)
            {
                // A plain comma split assumes no parameter contains a comma itself; a nested call
                // with several arguments would be split into several entries.
                parameters = formula.Substring(beginOfParameterList, endOfParameterList - beginOfParameterList)
                    .Split(',');
                // Discard leading and tailing whitespaces
                for (int parameter = 0; parameter < parameters.Length; parameter++)
                {
                    parameters[parameter] = parameters[parameter].Trim();
                }
            }

            return parameters;
        }

        /// <summary>
        /// Calculates the end index of the last parameter in the parameter list of a given formula - while
        /// not accounting any fault tolerance or inadmissible parameters. The last parameter will end on the first occurrence
        /// of ')' when not being in the context of a further function parameter list (e.g. "A1)" or "Filter1('Dim1','Dim2')")
        /// - whereas context is indicated by contained '(' characters.
        /// </summary>
        /// <param name="formula">The formula - the parameter list of this formula will be parsed.</param>
        /// <param name="startOfParameterIndex">Start index of the parameter list inside the formula (which is after the "(")</param>
        /// <returns>The index of the ')' character in the formula string which marks the end of the last parameter's
        /// string representation.</returns>
        private static int FindLastParameterIndex(string formula, int startOfParameterIndex)
        {
            int endOfLastParameter = -1; // If necessary, this will indicate the index of the ')' character which marks
                                         // the end of the parameter list.
            int recurionDepth = 0;
            // Scans from just after the opening parenthesis and stops at the first ')' seen at
            // nesting depth zero. Example: for "A(B(1),2)" starting after "A(", the ')' after 1
            // only lowers the depth and the final ')' ends the list. Parentheses inside quoted
            // strings are counted too, and if no closing ')' is found the result stays -1.
            for (int formulaCharIndex = startOfParameterIndex;
                formulaCharIndex < formula.Length && endOfLastParameter < 0;
                formulaCharIndex++)
            {
                switch (formula[formulaCharIndex])
                {
                    case '(': // The first parameter starts again a parameter list - like '('StringValueOf('Dim1'))
                        recurionDepth++;
                        break;
                    case ')':
                        if (recurionDepth == 0)
                        {
                            endOfLastParameter = formulaCharIndex;
                        }
                        else
                        {
                            recurionDepth--;
                        }

                        break;
                    default:
                        break;
                }
            }

            return endOfLastParameter;
        }

        /// <summary>
        /// Passes the formula string to the range and switches the number format to
        /// general.
        /// </summary>
        /// <returns>the old number format</returns>
        private string PassFormulaToRange()
        {
            IRange rangeWrap = EaRange.GetXlRange();

            string oldNumberFormat = null;
            try
            {
                // The old format is returned only when it differs from General. A null return
                // means there is nothing to restore; a failure to read the format also yields
                // null.
                oldNumberFormat = (string)rangeWrap.NumberFormat;
                if (oldNumberFormat != "General")
                {
                    rangeWrap.SetNumberFormat("General", true);
                }
                else
                {
                    oldNumberFormat = null;
                }
            }
            catch (Exception e)
            {
                oldNumberFormat = null;
                CoLogger.Write(e, CoLogger.Severity.Error);
            }

            // The formula is written even when the format switch failed.
            rangeWrap.Formula = FormulaString;
            return oldNumberFormat;
        }

        private void RestoreNumberFormat(string numberFormat)
        {
            try
            {
                if (numberFormat == null)
                {
                    return;
                }

                EaRange.GetXlRange().SetNumberFormat(numberFormat, true);
            }
            catch (Exception e)
            {
                CoLogger.Write(e, CoLogger.Severity.Error);
            }
        }
        #endregion
    }
}
