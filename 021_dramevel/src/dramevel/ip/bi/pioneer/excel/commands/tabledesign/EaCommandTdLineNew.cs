/*
 * Builds the insert-line menu for a table design grid and carries out the chosen insertion.
 * CreateValueListInternal takes the single-cell path for one selected view, otherwise it merges
 * the selected tuple cells into one semantic line. Every real menu value carries a
 * CrTdLineOperationContext in its Tag. SetParameters copies the selected Tag into Context, and
 * both ExecuteCommandInternal and IsAPIExecutionApplicable read only that Context, so
 * SetParameters has to run before either. Execution adds the line through the design matrix or the
 * anchor line, then names it and exposes the name through OperationName.
 */
using System;
using System.Collections.ObjectModel;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.core.models.grid.sectionI;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.excel.commands.tabledesign
{
    [Serializable]
    public class EaCommandTdLineNew : EaCommandTdCommon
    {
        /// <summary>
        /// Static localized labels; lTxtAfter and lTxtBefore fill the {0} slot of the row and
        /// column templates.
        /// </summary>
        private static readonly string COLUMN_BESIDE_HEADER = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.InsColBsdHead", "Column beside Header");
        private static readonly string ROW_BELOW_HEADER = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.InsRowBlwHead", "Row below Header");
        private static readonly string ROW = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.Row", "Row");
        private static readonly string COLUMN = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.Column", "Column");
        private static readonly string lTxtAfter = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.After", "after");
        private static readonly string lTxtBefore = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.Before", "before");

        /// <summary>
        /// Not kept when the command is serialized, so after deserialization Context is null until
        /// set again, and ExecuteCommandInternal then returns false.
        /// </summary>
        [NonSerialized]
        private CrTdLineOperationContext mContext;
        /// <summary>
        /// Name given to the line added by the last execution; reset to null at the start of each
        /// run, so it stays null when nothing was added.
        /// </summary>
        private string mOperationName;

        public CrTdLineOperationContext Context
        {
            get
            {
                return mContext;
            }
            set
            {
                mContext = value;
            }
        }

        public string OperationName
        {
            get
            {
                return mOperationName;
            }
        }

        protected override void Init()
        {
            string lInsertText = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.Insert", "New Line");
            // Icon id -1 is passed as is; the call goes through the override below, so
            // IsSyncComments is set on this path as well.
            Init("dramevel.ip.bi.pioneer.excel.commands.tabledesign.Insert", -1, lInsertText);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsSyncComments = true;
        }

        public EaCommandTdLineNew(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public EaCommandTdLineNew(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        protected override void CreateValueListInternal(CoCommandContext iCommandContext)
        {
            // Any exception is logged as an error and swallowed; Values keeps whatever entries
            // were added before the failure.
            try
            {
                if (iCommandContext.Views.Count == 1)
                {
                    CreateValueListForOneCellInternal(iCommandContext);
                }
                else
                {
                    ITableDesignManager lTableDesignManager = GetTableDesignManager(iCommandContext);
                    if (lTableDesignManager == null)
                    {
                        // Values is emptied, so no insert entries are offered when the manager is
                        // missing.
                        Values.Clear();
                        CoLogger.Write("Aborting EaCommandTdLineNew.CreateValueListInternal. TableDesignManager is null.", CoLogger.Severity.Warning);
                        return;
                    }
                    ITableDesignAddressManager lMatrix = lTableDesignManager.getAddressManager();
                    if (lMatrix == null)
                    {
                        Values.Clear();
                        CoLogger.Write("Aborting EaCommandTdLineNew.CreateValueListInternal. AddressManager is null.", CoLogger.Severity.Warning);
                        return;
                    }

                    // Multi-selection keeps one point per distinct characteristic, taken only from
                    // tuple cells of the same grid as the first view. Only the first total (result
                    // member) cell counts. Example: cells for A, B and A again give two points and
                    // the context "ctxA,ctxB".
                    bool lWasTotalSeen = false;
                    Collection<TdPoint> lPoints = new Collection<TdPoint>();
                    string lContextString = "";
                    Collection<IQvCharacteristic> lChars = new Collection<IQvCharacteristic>();
                    CrModelItemGrid lGrid = EaTypes.Instance.TryGetModelItemGrid(iCommandContext.FirstView.ModelObject);
                    foreach (ICoSelectable lView in iCommandContext.Views)
                    {
                        ICrTupleElementCell lCell = EaTypes.Instance.TryGetGridCell(lView.ModelObject) as ICrTupleElementCell;
                        if ((lCell != null) && lCell.Grid.ModelItem.Equals(lGrid) && !lChars.Contains(lCell.Characteristic))
                        {
                            // A result-member cell after the first one is skipped entirely, so it
                            // contributes no point, characteristic or context text.
                            if (lCell.CharacteristicMember == lCell.Characteristic.getResultMember())
                            {
                                if (lWasTotalSeen)
                                {
                                    continue;
                                }
                                lWasTotalSeen = true;
                            }
                            // A comma goes in front of every entry except the first.
                            if (lPoints.Count > 0)
                                lContextString += ",";
                            lPoints.Add(new TdPoint(lCell.GridColumn, lCell.GridRow));
                            lChars.Add(lCell.Characteristic);
                            lContextString += lCell.GetContextInfo(true);
                        }
                    }
                    // If no cell qualified, nothing is added and Values keeps its earlier entries.
                    if (lPoints.Count > 0)
                    {
                        TdPoint[] lPointArray = new TdPoint[lPoints.Count];
                        lPoints.CopyTo(lPointArray, 0);
                        // The combined points resolve to one semantic line; entries are added only
                        // when that line allows new lines.
                        ITableDesignSemanticLine lSemLine = lMatrix.getTupleCombination(lPointArray);
                        if ((lSemLine != null) && (lSemLine.allowsAddingLines()))
                        {
                            AddLineCommands(lSemLine, lContextString);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CoLogger.Write(e, CoLogger.Severity.Error);
            }
        }

        /// <summary>
        /// Checks for null and allowsAddingLines again, so callers may pass a line unchecked, as
        /// the single-cell path does. Every axis other than ROWS gets the column menu.
        /// </summary>
        private void AddLineCommands(ITableDesignSemanticLine iSemanticLine, string iOperationContext)
        {
            if ((iSemanticLine != null) && (iSemanticLine.allowsAddingLines()))
            {
                if (iSemanticLine.getAxis() == TdAxis.ROWS)
                {
                    AddRowMenu(iSemanticLine, iOperationContext);
                }
                else
                {
                    AddColumnMenu(iSemanticLine, iOperationContext);
                }
            }
        }

        /// <summary>
        /// Adds two entries anchored at the characteristic's dimension group, one before and one
        /// after its members. iAxis is the "Row" or "Column" word placed in the text.
        /// </summary>
        private void AddGroupCommands(IQvCharacteristic iChar, string iAxis)
        {
            CoCommandValue lValue;
            string lTxtChar = CrTdOperationManager.GetCharacteristicText(iChar);
            string lFSibling = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.BeforeFirst", iAxis + " before Members of " + lTxtChar, iAxis, lTxtChar);
            string lLSibling = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.AfterLast", iAxis + " after Members of " + lTxtChar, iAxis, lTxtChar);
            CrTdLineOperationContext lPositioning = new CrTdLineOperationContext(CrTdLineOperationContext.LinePosition.Before, iChar, CrTdLineOperationContext.PositionAnchor.DimensionGroup);
            lValue = new CoCommandValue(lFSibling, lPositioning);
            Values.Add(lValue);
            lPositioning = new CrTdLineOperationContext(CrTdLineOperationContext.LinePosition.After, iChar, CrTdLineOperationContext.PositionAnchor.DimensionGroup);
            lValue = new CoCommandValue(lLSibling, lPositioning);
            Values.Add(lValue);
        }

        /// <summary>
        /// ExecuteCommandInternal maps these to addHeaderLine with ROWS for below-header and
        /// COLUMNS for beside-header.
        /// </summary>
        private void AddHeaderCommands()
        {
            CoCommandValue lValue;
            CrTdLineOperationContext lPositioning = new CrTdLineOperationContext(CrTdLineOperationContext.LinePosition.BelowHeader);
            lValue = new CoCommandValue(ROW_BELOW_HEADER, lPositioning);
            Values.Add(lValue);
            lPositioning = new CrTdLineOperationContext(CrTdLineOperationContext.LinePosition.BesideHeader);
            lValue = new CoCommandValue(COLUMN_BESIDE_HEADER, lPositioning);
            Values.Add(lValue);
        }

        /// <summary>
        /// The "after" entry is added ahead of the "before" entry. Example: a context "Q1" gives
        /// "Row after Q1", then "Row before Q1".
        /// </summary>
        private void AddRowMenu(ITableDesignSemanticLine iTdSemanticLine, string iOperationContext)
        {
            CrTdLineOperationContext lPositioning = new CrTdLineOperationContext(CrTdLineOperationContext.LinePosition.After, iTdSemanticLine);
            var lValue = new CoCommandValue(CoLanguageOptions.GetLocalizedText("cmd.TableDesign.InsertRow", "Row {0} {1}", lTxtAfter, iOperationContext), lPositioning);
            Values.Add(lValue);

            lPositioning = new CrTdLineOperationContext(CrTdLineOperationContext.LinePosition.Before, iTdSemanticLine);
            lValue = new CoCommandValue(CoLanguageOptions.GetLocalizedText("cmd.TableDesign.InsertRow", "Row {0} {1}", lTxtBefore, iOperationContext), lPositioning);
            Values.Add(lValue);
        }

        private void AddColumnMenu(ITableDesignSemanticLine iTdSemanticLine, string iOperationContext)
        {
            CrTdLineOperationContext lPositioning = new CrTdLineOperationContext(CrTdLineOperationContext.LinePosition.After, iTdSemanticLine);
            var lValue = new CoCommandValue(CoLanguageOptions.GetLocalizedText("cmd.TableDesign.InsertColumn", "Column {0} {1}", lTxtAfter, iOperationContext), lPositioning);
            Values.Add(lValue);

            lPositioning = new CrTdLineOperationContext(CrTdLineOperationContext.LinePosition.Before, iTdSemanticLine);
            lValue = new CoCommandValue(CoLanguageOptions.GetLocalizedText("cmd.TableDesign.InsertColumn", "Column {0} {1}", lTxtBefore, iOperationContext), lPositioning);
            Values.Add(lValue);
        }

        /// <summary>
        /// Sections are added in this order, each followed by a separator: the primary line's
        /// entries, the twin's entries when there is one, the group entries for header cells, and
        /// finally the header entries for title cells.
        /// </summary>
        protected void CreateValueListForOneCellInternal(CoCommandContext iCommandContext)
        {
            ICrGridCell lCell = GetGridCell(iCommandContext);
            if (lCell == null)
            {
                Values.Clear();
                CoLogger.Write("Aborting EaCommandTdLineNew.CreateValueListForOneCellInternal. GridCell is null.", CoLogger.Severity.Warning);
                return;
            }
            ITableDesignAddressManager lMatrix = lCell.Grid.GetTableDesignManager().getAddressManager();
            if (lMatrix == null)
            {
                Values.Clear();
                CoLogger.Write("Aborting EaCommandTdLineNew.CreateValueListForOneCellInternal. TableDesignMatrix is null.", CoLogger.Severity.Warning);
                return;
            }
            // Line entries appear only when the cell's point is modifiable; header and title
            // entries are still considered either way.
            if (lMatrix.isModifiablePoint(lCell.GridColumn, lCell.GridRow))
            {
                ITableDesignSemanticPointModifiable lSemPoint = lMatrix.getPoint(lCell.GridColumn, lCell.GridRow);
                ITableDesignSemanticLine lTd1Sem = lSemPoint.getPrimaryLine();
                AddLineCommands(lTd1Sem, CrTdOperationManager.GetUiContextString(lTd1Sem.getContext()));
                // Separator values have a null Tag, so picking one leaves Context null and
                // execution returns false.
                Values.Add(new CoCommandValue("Td.Separator.1", "-", null, false));
                if (lSemPoint.hasTwinCoordinate())
                {
                    // The twin's primary line gets its own before and after pair, using its own
                    // context string.
                    ITableDesignSemanticLine lTd2Sem = lSemPoint.getTwin().getPrimaryLine();
                    AddLineCommands(lTd2Sem, CrTdOperationManager.GetUiContextString(lTd2Sem.getContext()));
                    Values.Add(new CoCommandValue("Td.Separator.2", "-", null, false));
                }
            }

            if (lCell is ICrHeaderCell)
            {
                CrQvCharacteristic lCrQvChar = EaTypes.Instance.TryGetCrQvCharacteristic(lCell);
                if (lCrQvChar == null)
                {
                    // With no characteristic the method returns at once, so no separator is added
                    // and the title-cell check is skipped.
                    return;
                }

                string lAxis;
                try
                {
                    // The axis comes from the cell's primary line; if that lookup throws, the
                    // characteristic's own axis is used. When even that gives an empty text, the
                    // failure is logged, no group entries are added and only the separator
                    // remains.
                    lAxis = (lMatrix.getPoint(lCell.GridColumn, lCell.GridRow).getPrimaryLine().getAxis() == TdAxis.ROWS) ? ROW : COLUMN;
                }
                catch (Exception ex)
                {
                    lAxis = GetCellAxisText(lCrQvChar.Characteristic);
                    if (string.IsNullOrWhiteSpace(lAxis))
                    {
                        CoLogger.Write(string.Format("The axis text of gridcell({0}, {1}) ", lCell.GridColumn, lCell.GridRow) 
                            + string.Format("based on characteristic : \"{0}\" could not be retrieved. {1}", lCrQvChar.Characteristic.getText(), ex), CoLogger.Severity.Error);
                    }
                }

                if (!string.IsNullOrWhiteSpace(lAxis))
                {
                    AddGroupCommands(lCrQvChar.Characteristic, lAxis);
                }

                Values.Add(new CoCommandValue("Td.Separator.3", "-", null, false));
            }

            if (lCell is ICrTitleCell)
            {
                AddHeaderCommands();
            }
        }

        private string GetCellAxisText(IQvCharacteristic qvCharacteristic)
        {
            // A null characteristic makes the whole chain null, so the method returns an empty
            // string, as it does for any axis other than ROWS or COLUMNS.
            Axis lAxis = qvCharacteristic?.getAxis().getAxisName();
            if (lAxis == Axis.ROWS)
            {
                return ROW;
            }
            else if (lAxis == Axis.COLUMNS)
            {
                return COLUMN;
            }
            return string.Empty;
        }

        public override void SetParameters(CoCommandParameters iParameters)
        {
            base.SetParameters(iParameters);
            // Only value-list parameters pick an entry; Context becomes the Tag of Values[Index],
            // or null when that Tag is not a line context.
            if (iParameters is CoCommandValueListBaseParameters)
            {
                CoCommandValue lCurrentValue = Values[Index];
                Context = lCurrentValue.Tag as CrTdLineOperationContext;
            }
        }

        protected override void OnCommandChanged(CoCommandChangedEventArgs iE)
        {
            if (iE.ChangedProperty == CoeCommandChangedFlags.Enabled)
            {
                bool lModified = false;
                foreach (CoCommandValue lValue in Values)
                {
                    // Each value is set to the command's Enabled state; the Values notification is
                    // raised only when something changed, and that nested call skips this branch.
                    if (lValue.Enabled != base.Enabled)
                    {
                        lValue.Enabled = base.Enabled;
                        lModified = true;
                    }
                }

                if (lModified == true) OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
            }
            base.OnCommandChanged(iE);
        }

        protected override bool ExecuteCommandInternal()
        {
            // Both a missing Context and an unsupported one make the command report failure
            // without touching the design.
            if ((Context == null) || (!Context.IsSupported()))
            {
                return false;
            }

            ITableDesignOperation lAddedLine = null;
            ITableDesignManager lTableDesignManager = this.GetTableDesignManager(CommandContext);
            this.mOperationName = null;
            // Before and After anchored at a dimension group add a group line for the
            // characteristic through the matrix; otherwise the new line is added next to the
            // anchor's semantic line. The header positions add a header line on ROWS or COLUMNS.
            switch (Context.InsertPosition)
            {
                case CrTdLineOperationContext.LinePosition.Before:
                    if (Context.PositionBy == CrTdLineOperationContext.PositionAnchor.DimensionGroup)
                    {
                        lAddedLine = lTableDesignManager.getMatrix().addGroupLine(Context.QvCharacteristic, TdPosition.BEFORE);
                    }
                    else
                    {
                        lAddedLine = Context.TdAnchorLine.SemanticLine.addLine(TdPosition.BEFORE);
                    }
                    break;
                case CrTdLineOperationContext.LinePosition.After:
                    if (Context.PositionBy == CrTdLineOperationContext.PositionAnchor.DimensionGroup)
                    {
                        lAddedLine = lTableDesignManager.getMatrix().addGroupLine(Context.QvCharacteristic, TdPosition.AFTER);
                    }
                    else
                    {
                        lAddedLine = Context.TdAnchorLine.SemanticLine.addLine(TdPosition.AFTER);
                    }
                    break;
                case CrTdLineOperationContext.LinePosition.BelowHeader:
                    lAddedLine = lTableDesignManager.getMatrix().addHeaderLine(TdAxis.ROWS);
                    break;
                case CrTdLineOperationContext.LinePosition.BesideHeader:
                    lAddedLine = lTableDesignManager.getMatrix().addHeaderLine(TdAxis.COLUMNS);
                    break;
            }
            if (lAddedLine != null)
            {
                string text = Context.RuleId;
                // Context.RuleId names the line unless it is empty or already taken by an
                // operation; then the next free name with the "NewLine_" prefix is used.
                if (string.IsNullOrEmpty(text) || lTableDesignManager.getOperations().isOperationNameAssigned(text))
                {
                    text = CrTdOperationManager.GetNextFreeRuleName(lTableDesignManager, "NewLine_");
                }
                lAddedLine.setName(text);
                this.mOperationName = text;
            }
            // True only when one of the branches returned a line.
            return lAddedLine != null;
        }

        public override bool IsAPIExecutionApplicable(ICoModel iModel)
        {
            // Checks the same Context condition that ExecuteCommandInternal requires; the passed
            // model plays no part in the result.
            var lIsAPIExecutionApplicable = false;

            if ((Context != null) && (Context.IsSupported()))
                lIsAPIExecutionApplicable = true;

            return lIsAPIExecutionApplicable;
        }
    }
}
