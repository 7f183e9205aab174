/*
 * Implements an undoable command that opens a number format dialog for decimal places and scaling
 * factor and applies the result to one query data cell or to every data cell of a structure
 * member. UpdateVisibleState decides availability from the grid cell in the context.
 * GetObjectsFromContext resolves the data cell, structure member, query view, grid and query view
 * reference key. ExecuteCommand seeds the dialog with current values, captures query view state on
 * OK, and then writes the chosen values, using -2 to mean no common or known value. The grid's
 * DisplayScalingUnitsInHeader flag is saved under mGridKey so that Undo and Redo swap it together
 * with the query view state.
 */
using System;
using System.Windows.Forms;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.numberformat;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    /// <summary>
    /// Serializable command; the captured undo record and the stored header flag are excluded,
    /// while the grid key, the last chosen header flag and the undo text are serialized.
    /// </summary>
    [System.Serializable()]
    public class CnCommandShowNumberFormatDialog : CoCommandBase
    {
        #region fields

        //
        // variables for undo
        //
        [System.NonSerialized()]
        protected CrUndoQueryViewStateChange mUndoQueryViewStateChange;
        /// <summary>
        /// Holds the header flag that the next Undo or Redo writes to the grid; each swap stores
        /// the value it replaced, so repeated undo and redo alternate between the two values.
        /// </summary>
        [System.NonSerialized()]
        private bool mUndoDisplayScalingUnitsInHeaderValue;

        /// <summary>
        /// Protected so derived commands can turn it off; when false, ExecuteCommand proceeds
        /// without a grid and Undo and Redo skip all header flag handling.
        /// </summary>
        protected bool mWithGrid = true;
        private string mGridKey;
        /// <summary>
        /// Header flag chosen in the last OK'd dialog of this instance; on a later execution it
        /// replaces the grid's current value as the dialog default.
        /// </summary>
        private bool? mDisplayScalingUnitsInHeaderValue;

        /// <summary>
        /// Set only when the dialog's changes are applied; it stays null before that.
        /// </summary>
        private string mUndoText;

        #endregion fields

        #region Init()
        /// <summary>
        /// Passes the command name, icon id -1 and localized text with an English fallback to the
        /// three-argument overload.
        /// </summary>
        protected override void Init()
        {
            Init("dramevel.ip.bi.et.excel.cmd.showNumberFormatDialog",
                 -1,
                 CoLanguageOptions.GetLocalizedText("btn.cmd.NumFt.Txt", "Number Format..."));
        }

        /// <summary>
        /// All flags start true after base initialization; UpdateVisibleState recomputes Enabled
        /// and Visible per context.
        /// </summary>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            this.IsContextDependent = true;
            this.Visible = true;
            this.IsChanging = true;
            this.Enabled = true;
            this.IsUndoable = true;
            this.IsSyncComments = true;
            this.IsTransferringPlanValues = true;
        }

        #endregion Init()

        #region CnCommandShowNumberFormatDialog

        public CnCommandShowNumberFormatDialog(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public CnCommandShowNumberFormatDialog(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        #endregion CnCommandShowNumberFormatDialog

        #region Helper methods

        /// <summary>
        /// Both flags start false and are raised only by the data cell or structure tuple cell
        /// cases below; unlike Enabled, context menu visibility follows Visible here.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool lIsEnabled = false;
            bool lIsVisible = false;

            //default case. it can still be overwritten depending on other parameters
            lIsEnabled = false;
            lIsVisible = false;

            // check axis characteristic and characteristic member
            ICoModel lModelObject = GetModelObject(iCommandContext);
            if (lModelObject != null)
            {
                ICrGridCell lCrGridCell = CrTypes.Instance.TryGetGridCell(lModelObject);

                if (lCrGridCell != null)
                {
                    // case data cells for number formats.
                    if (lCrGridCell is ICrDataCell)
                    {
                        ICrDataCell lCrDataCell = (ICrDataCell)lCrGridCell;
                        IRsDataCell lRSDataCell = lCrDataCell.RsDataCell;
                        if (lRSDataCell != null)
                        {
                            // A cellwise table design cell (ITableDesignRsDataCellVirtual) leaves
                            // both flags false.
                            bool lIsNoTableDesignDataCell = !(lRSDataCell is ITableDesignRsDataCellVirtual); // show context menu for all but cellwise table design cells
                            if (lIsNoTableDesignDataCell)
                            {
                                IQvDataCell lQvDataCell = lCrDataCell.RsDataCell.getDataCell();
                                if (lQvDataCell != null)
                                {
                                    // Enabled when the detail calculation keeps scaling and
                                    // decimals, or when the cell shows aggregated data with a
                                    // result calculation other than NONE; visibility is set
                                    // regardless.
                                    if (lQvDataCell.getDetailCalculation().keepsScalingAndDecimals() || (lRSDataCell.hasAggregatedData() && !lQvDataCell.getResultCalculation().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation.NONE)))
                                    {
                                        lIsEnabled = true;
                                    }
                                    lIsVisible = true;

                                    // This check overrides both outcomes above, so a cell without
                                    // data cell operations is neither shown nor enabled.
                                    if (!lQvDataCell.supportsDataCellOperations())
                                    {
                                        lIsEnabled = false;
                                        lIsVisible = false;
                                    }
                                }

                            }
                        }

                    }

                    // case the structure data cells for number formats.
                    if (lCrGridCell is ICrTupleElementCell)
                    {
                        // structure id cells
                        ICrTupleElementCell lCrTupleElementCell = (ICrTupleElementCell)lCrGridCell;
                        // Only non-virtual cells of a structure qualify; any other tuple element
                        // cell leaves both flags false.
                        if (lCrTupleElementCell.Characteristic is IQvStructure && !lCrTupleElementCell.IsVirtual) //show context menu for all but virtual tuple element cells
                        {
                            IQvStructureMember lStructureMember = (lCrTupleElementCell.Characteristic as IQvStructure).getMember(lCrTupleElementCell.CrQvCharacteristicMember.GetName());

                            // One qualifying data cell is enough to enable the command, but
                            // visibility is set even when none qualifies, so a structure member
                            // can appear disabled.
                            int lNumDataCells = lStructureMember.getDataCells().size();
                            for (int i = 0; i < lNumDataCells; i++)
                            {
                                IQvDataCell lDataCell = lStructureMember.getDataCells().get(i) as IQvDataCell;

                                if (lDataCell != null && lDataCell.getDetailCalculation().keepsScalingAndDecimals())
                                {
                                    if (lDataCell.supportsDataCellOperations())
                                    {
                                        lIsEnabled = true;
                                    }
                                }
                            }
                            lIsVisible = true;
                        }
                    }
                }
            }

            this.Enabled = lIsEnabled;
            this.VisibleInContextMenu = lIsVisible;
            this.Visible = lIsVisible;
        }


        /// <summary>
        /// Holds the localized text built from the cell text or member display string during
        /// execution.
        /// </summary>
        public override string UndoRedoDisplayText => mUndoText;


        /// <summary>
        /// Returns null unless the context, its first view and that view's model object are all
        /// present.
        /// </summary>
        private ICoModel GetModelObject(CoCommandContext iCommandContext)
        {
            ICoModel lModelObject = null;

            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
            {
                lModelObject = iCommandContext.FirstView.ModelObject;
            }

            return lModelObject;
        }

        #endregion Helper methods

        #region Execute

        /// <summary>
        /// Any exception is reported to the messenger as an error and the command returns false;
        /// CheckThrowStoredException runs on both paths.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            bool lCommandExecuted = false;

            try
            {
                IQvDataCell lQvDataCell = null;
                IQvStructureMember lMember1 = null;
                IQueryView lQueryView = null;
                CrModelItemGrid lItemGrid = null;

                string lQvRefKey = null;

                // -2 marks a value that is not known or not common to all cells; it remains -2
                // when no data cell is found and guards which fields are written later.
                int lOldDecimalPlaces = -2;
                int lOldScalingFactor = -2;
                GetObjectsFromContext(out lQvDataCell /*out*/, out lMember1 /*out*/, out lQueryView /*out*/, out lItemGrid /*out*/, out lQvRefKey /*out*/);

                // A single data cell supplies its current values directly.
                if (lQvDataCell != null)
                {
                    lOldDecimalPlaces = lQvDataCell.getDecimalPlaces();
                    lOldScalingFactor = lQvDataCell.getScalingFactor();
                }
                else if (lMember1 != null && lQueryView != null)
                {
                    // A structure member in a query with several structures pairs with the members
                    // of the first other drill-down structure to form data cells; if no such
                    // structure exists, both old values stay -2.
                    IQvStructureMember lMember2 = null;

                    var lCharacteristics = lQueryView.getCharacteristicsForDrillDown();
                    for (int i = 0, iMax = lCharacteristics.size(); i < iMax; i++)
                    {
                        var lCharacteristic = (IQvCharacteristic)lCharacteristics.get(i);
                        if (lCharacteristic is IQvStructure &&
                            !lCharacteristic.Equals(lMember1.getCharacteristic()))
                        {
                            var lStructureMemberList = ((IInfoObjectMemberAccessor)lCharacteristic).getMembers();

                            // first layout measure :
                            lMember2 = (IQvStructureMember)lStructureMemberList.get(0);
                            // The data cell for the first member of the other structure is the
                            // reference that all later cells are compared with.
                            lQvDataCell = lQueryView.getDataCell(lMember1, lMember2);

                            // Example: cells with decimals 2, 2, 1 and scaling 3, 3, 3 clear only
                            // lEqualDecPlaces, so the dialog opens with -2 decimals and scaling 3.
                            bool lEqualDecPlaces = true;
                            bool lEqualScalingFactor = true;

                            //  check all layout measures, is scaling and dec places is equal?
                            for (int ii = 1, iiMax = lStructureMemberList.size(); ii < iiMax; ii++)
                            {
                                lMember2 = (IQvStructureMember)lStructureMemberList.get(ii);
                                var lQvDataCell1 = lQueryView.getDataCell(lMember1, lMember2);
                                if (lQvDataCell1.getDecimalPlaces() != lQvDataCell.getDecimalPlaces())
                                {
                                    lEqualDecPlaces = false;
                                }
                                if (lQvDataCell1.getScalingFactor() != lQvDataCell.getScalingFactor())
                                {
                                    lEqualScalingFactor = false;
                                }

                                // Once both values differ, neither flag can become true again, so
                                // further cells need not be checked.
                                if (!lEqualDecPlaces && !lEqualScalingFactor)   //scaling and decimals must be taken separately 
                                {
                                    break;
                                }
                            } // loop
                            if (lEqualDecPlaces)
                            {
                                lOldDecimalPlaces = lQvDataCell.getDecimalPlaces();
                            }
                            if (lEqualScalingFactor)
                            {
                                lOldScalingFactor = lQvDataCell.getScalingFactor();
                            }

                            // Reset so that the apply step takes the structure member branch and
                            // writes every cell instead of this reference cell.
                            lQvDataCell = null;

                            break;
                        }
                    }
                }

                if (lQvDataCell != null || lMember1 != null)         // have a data cell object or a structure object to work with?
                {
                    // With mWithGrid true but no grid found, nothing happens and the command
                    // returns false.
                    if (lItemGrid != null || !mWithGrid)
                    {
                        // The default header flag is the grid's current value unless an earlier
                        // execution of this instance stored a chosen value.
                        bool? lGridOldDisplayScalingUnitsInHeader = null;
                        if (mWithGrid)
                        {
                            lGridOldDisplayScalingUnitsInHeader = lItemGrid.DisplayScalingUnitsInHeader.BoolValue;
                            if (mDisplayScalingUnitsInHeaderValue.HasValue)
                            {
                                lGridOldDisplayScalingUnitsInHeader = mDisplayScalingUnitsInHeaderValue.Value;
                            }
                        }

                        // The WinForms dialog is created and shown inside a default DPI context
                        // block that ends with the using.
                        using (new DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks.DefaultWinFormsDpiContextBlock())
                        {
                            CnNumberFormatDialog lNumberFormatDlg = new CnNumberFormatDialog(      // crerate number format dialog
                                lOldDecimalPlaces,
                                lOldScalingFactor,
                                lGridOldDisplayScalingUnitsInHeader);

                            // The dialog is owned by the Office application window through its
                            // handle; only OK applies changes, and cancel leaves everything
                            // unchanged and returns false.
                            if (lNumberFormatDlg.ShowDialog(new CrWin32Window(new System.IntPtr(CnSession.Instance.OfficeApplication.Hwnd))) == System.Windows.Forms.DialogResult.OK)
                            {
                                // remember state to plug it into the operation
                                mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(lQvRefKey);
                                // Captured after OK but before any setter runs, so Undo returns to
                                // the values shown when the dialog opened.
                                mUndoQueryViewStateChange.CaptureState();

                                if (mWithGrid)
                                {
                                    // Remember grid key and state.
                                    mGridKey = lItemGrid.Key.StringValue;
                                    // The grid's flag is stored before it is overwritten below,
                                    // giving Undo the prior value.
                                    mUndoDisplayScalingUnitsInHeaderValue = lItemGrid.DisplayScalingUnitsInHeader.BoolValue;
                                    mDisplayScalingUnitsInHeaderValue = lNumberFormatDlg.GetDisplayScalingValue();
                                }

                                // For a single cell, a field is written only if its original value
                                // was read, meaning it is not -2.
                                if (lQvDataCell != null && lMember1 == null)
                                {
                                    if (lOldDecimalPlaces != -2) lQvDataCell.setDecimalPlaces(lNumberFormatDlg.GetDecimalPlaces());
                                    if (lOldScalingFactor != -2) lQvDataCell.setScalingFactor(lNumberFormatDlg.GetScalingFactor());

                                    this.mUndoText = CoLanguageOptions.GetLocalizedText("cmd.NumFt.UndoText", "Change  Number Format for {0}", lQvDataCell.getText());
                                }
                                else if (lMember1 != null)
                                {
                                    // Repeats the pairing from the read step, this time writing
                                    // every data cell of the member across the first other
                                    // structure; a field the dialog returns as -2 is left
                                    // unchanged on all cells.
                                    IQvStructureMember lMember2 = null;

                                    var lCharacteristics = lQueryView.getCharacteristicsForDrillDown();
                                    for (int i = 0, iMax = lCharacteristics.size(); i < iMax; i++)
                                    {
                                        var lCharacteristic = (IQvCharacteristic)lCharacteristics.get(i);
                                        if (lCharacteristic is IQvStructure &&
                                            !lCharacteristic.Equals(lMember1.getCharacteristic()))
                                        {
                                            var lStructureMemberList = ((IInfoObjectMemberAccessor)lCharacteristic).getMembers();
                                            for (int ii = 0, iiMax = lStructureMemberList.size(); ii < iiMax; ii++)
                                            {
                                                lMember2 = (IQvStructureMember)lStructureMemberList.get(ii);
                                                lQvDataCell = lQueryView.getDataCell(lMember1, lMember2);

                                                if (lNumberFormatDlg.GetDecimalPlaces() != -2)
                                                    lQvDataCell.setDecimalPlaces(lNumberFormatDlg.GetDecimalPlaces());
                                                if (lNumberFormatDlg.GetScalingFactor() != -2)
                                                    lQvDataCell.setScalingFactor(lNumberFormatDlg.GetScalingFactor());
                                            }
                                            break;
                                        }
                                    }

                                    this.mUndoText = CoLanguageOptions.GetLocalizedText("cmd.NumFt.UndoText", "Change  Number Format for {0}", lMember1.getDisplayString());
                                }

                                if (mWithGrid)
                                {
                                    // now the new scaling applies 
                                    lItemGrid.DisplayScalingUnitsInHeader.BoolValue = lNumberFormatDlg.GetDisplayScalingValue();
                                }

                                lCommandExecuted = true;
                            }
                            // The dialog is disposed on both the OK and the cancel path, after its
                            // results have been read.
                            lNumberFormatDlg.Dispose();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The error is reported to the messenger rather than rethrown, so the caller only
                // sees false.
                lCommandExecuted = false;

                CoMessengerConfig lMessageConfig = new CoMessengerConfig(CoeMessageType.Error, e);
                CnSession.Instance.Messenger.Add(lMessageConfig);
            }

            CnSession.Instance.CheckThrowStoredException();

            return lCommandExecuted;
        }

        /// <summary>
        /// All outputs start as null. The grid and query view reference key come from the grid
        /// cell's grid model item. A data cell supplies its query data cell and that cell's query
        /// view. A non-virtual structure tuple cell supplies its query view and either a data cell
        /// or a structure member. The method is virtual so derived commands can resolve these
        /// objects differently.
        /// </summary>
        protected virtual void GetObjectsFromContext(out IQvDataCell oQvDataCell, out IQvStructureMember oMember1, out IQueryView oQueryView, out CrModelItemGrid oItemGrid, out string oQvRefKey)
        {
            oQvDataCell = null;
            oMember1 = null;
            oQueryView = null;
            oItemGrid = null;
            oQvRefKey = null;

            ICoModel lModelObject = GetModelObject(this.CommandContext);
            if (lModelObject != null)
            {
                ICrGridCell lGridCell = CrTypes.Instance.TryGetGridCell(lModelObject);

                oItemGrid = lGridCell?.Grid.ModelItem;

                if (oItemGrid?.DataProvider?.CrQueryView != null)
                {
                    oQvRefKey = oItemGrid.DataProvider.CrQueryView.RefKey;
                }

                if (lGridCell != null)
                {
                    // case data cells for number formats.
                    if (lGridCell is ICrDataCell)
                    {
                        ICrDataCell lCrDataCell = (ICrDataCell)lGridCell;
                        if (lCrDataCell.RsDataCell != null)
                        {
                            oQvDataCell = lCrDataCell.RsDataCell.getDataCell();
                            oQueryView = (IQueryView)oQvDataCell.getQueryView();
                        }
                    }
                    // case the structure data cells for number formats.
                    if (lGridCell is ICrTupleElementCell)
                    {
                        // structure id cells
                        ICrTupleElementCell lCrTupleElementCell = (ICrTupleElementCell)lGridCell;

                        if (!lCrTupleElementCell.IsVirtual && lCrTupleElementCell.Characteristic is IQvStructure)
                        {
                            //structures will be defined for a query, not for a single result set
                            oQueryView = lCrTupleElementCell.Tuple.getQueryView();
                            // With one structure, a member alone identifies a data cell; with
                            // more, a cell needs a member from each, so the member is returned for
                            // ExecuteCommand to pair.
                            if (oQueryView.countStructures() == 1)
                            {
                                oQvDataCell = oQueryView.getDataCell((IQvStructureMember)lCrTupleElementCell.TupleElement.getCharacteristicMember());
                            }
                            else
                            {
                                oMember1 = (IQvStructureMember)lCrTupleElementCell.TupleElement.getCharacteristicMember();
                            }
                        }
                    }
                }
            }
        }

        #endregion Execute

        #region Undo, Redo

        // note: undo method and data container members should be copied to the derived class as well
        public override bool Undo()
        {
            // Undoes the query view state first; on success with a grid, looks up the grid by its
            // saved key and swaps the header flag. If the grid is not found, the query view change
            // is redone so the two states stay matched, and false is returned.
            bool lCommandExecuted = false;

            lCommandExecuted = mUndoQueryViewStateChange.Undo();

            if (lCommandExecuted && mWithGrid)
            {
                CrModelItem lItem = CnSession.Instance.ActiveApplication.ItemManager.GetItem(mGridKey);
                if (lItem is CrModelItemGrid)
                {
                    // Swap example: with a stored value of false and a grid value of true, the
                    // grid becomes false and the stored value becomes true, which Redo later
                    // writes back.
                    var lSwitch = ((CrModelItemGrid)lItem).DisplayScalingUnitsInHeader.BoolValue;
                    ((CrModelItemGrid)lItem).DisplayScalingUnitsInHeader.BoolValue = mUndoDisplayScalingUnitsInHeaderValue;
                    mUndoDisplayScalingUnitsInHeaderValue = lSwitch;
                }
                else
                {
                    mUndoQueryViewStateChange.Redo();
                    lCommandExecuted = false;
                }
            }
            return lCommandExecuted;
        }

        /// <summary>
        /// Mirrors Undo: redoes the query view state, swaps the header flag, and if the grid cannot
        /// be found undoes the query view again and returns false.
        /// </summary>
        public override bool Redo()
        {
            bool lCommandExecuted = false;

            lCommandExecuted = mUndoQueryViewStateChange.Redo();

            if (lCommandExecuted && mWithGrid)
            {
                CrModelItem lItem = CnSession.Instance.ActiveApplication.ItemManager.GetItem(mGridKey);
                if (lItem is CrModelItemGrid)
                {
                    var lSwitch = ((CrModelItemGrid)lItem).DisplayScalingUnitsInHeader.BoolValue;
                    ((CrModelItemGrid)lItem).DisplayScalingUnitsInHeader.BoolValue = mUndoDisplayScalingUnitsInHeaderValue;
                    mUndoDisplayScalingUnitsInHeaderValue = lSwitch;
                }
                else
                {
                    mUndoQueryViewStateChange.Undo();
                    lCommandExecuted = false;
                }
            }
            return lCommandExecuted;
        }

        #endregion Undo, Redo
    }
}
