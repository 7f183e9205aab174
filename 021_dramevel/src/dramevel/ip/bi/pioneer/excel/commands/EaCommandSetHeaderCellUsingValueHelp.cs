/*
 * Opens a value help for an editable header cell in a grid and writes the chosen member back into
 * that cell. CreateFddContextProvider builds the value-help context: it preselects the cell's
 * current member, or looks one up from CellValue, and limits the offered members by the other
 * fixed-column members of the same row, through either a new-lines check path or a legacy path.
 * ExecuteCommand finds the item grid and header cell, saves and switches the characteristic's
 * member access mode, and turns off grid events while ExecuteCommandIntern runs. It then applies
 * the selection stored by ApplyNewSelectionFromValueHelp and rechecks new lines. Its finally block
 * restores the access mode and the event flag, so SaveAccessMode must run before
 * RestoreAccessMode.
 */
using System;
using System.Collections.Generic;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.messagehandling;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.formulas;
using BiExcelBase.utils;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary>
    /// The NonSerialized fields (saved access mode, saved cell, item grid) are not carried over
    /// when the command is serialized; the search string, cell value and cached selection are.
    /// </summary>
    [Serializable]
    public class EaCommandSetHeaderCellUsingValueHelp : EaCommandSetFddValueUsingValueHelp
    {
        /// <summary>
        /// Name of the member access mode found before execution; RestoreAccessMode reapplies it
        /// and then sets it to null, and a null or empty value means there is nothing to reapply.
        /// </summary>
        [NonSerialized]
        private string _savedMemberAccessMode;
        /// <summary>
        /// Header cell whose characteristic had its access mode switched; RestoreAccessMode reads
        /// it and clears it first.
        /// </summary>
        [NonSerialized]
        private ICrTupleElementCell _savedAccessModeCell;
        private string _searchStringValueHelp;
        private string _cellValue;
        /// <summary>
        /// Selection handed over by ApplyNewSelectionFromValueHelp and held until
        /// ApplyCachedSelectionFromValueHelp consumes it, after which it is reset to null.
        /// </summary>
        private IComponentList _cachedSelectionFromValueHelp;

        /// <summary>
        /// Grid the command works on; when it is unset, ExecuteCommand resolves it from the first
        /// view of the command context.
        /// </summary>
        [NonSerialized] 
        private EaItemGrid _itemGrid;


        /// <summary>
        /// Looks up the localized caption, falling back to the given default text, and passes it
        /// with the command name and icon id to the three-argument Init.
        /// </summary>
        protected override void Init()
        {
            string text =
                CoLanguageOptions.GetLocalizedText("cmd.SetHeaderCellUsingValueHelp", "Value Help");
            Init(CoSharedConstants.SetHeaderCellUsingValueHelp, 173, text);
        }

        /// <summary>
        /// Marks the command as context dependent, changing, undoable and inner, with plan values
        /// not transferred and the in-sheet value help control off.
        /// </summary>
        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);
            IsContextDependent = true;
            Visible = true;
            IsChanging = true;
            IsUndoable = true;
            IsSyncComments = true;
            IsTransferringPlanValues = false;
            IsInnerCommand = true;
            _inSheetValueHelpControl = false;
        }

        public EaCommandSetHeaderCellUsingValueHelp(
            CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        public EaCommandSetHeaderCellUsingValueHelp(CoCommandBase command) : base(command)
        {
        }

        public EaItemGrid ItemGrid
        {
            get { return _itemGrid; }
            set { _itemGrid = value; }
        }

        public override EaFddContextProvider CreateFddContextProvider(
            EaFddItem item)
        {
            // The item is cast to EaHeaderCellDropDownItem, so this provider is built only for
            // header cell drop-down items.
            ICrTupleElementCell headerCell =
                ((EaHeaderCellDropDownItem)item).HeaderCell;

            // Builds a single-selection filter function for the cell's characteristic, keyed by
            // the data provider key, and attaches it to the item. It is calculated before the base
            // provider is created.
            EaUdfSetFilterByDropDownBox filterByDropDownBox = new EaUdfSetFilterByDropDownBox(
                headerCell.Grid.ModelItem.DataProvider.CrQueryView.DataProvider.Key.Value.ToString(),
                headerCell.CrQvCharacteristic.Characteristic.getName(),
                string.Empty,
                EaUdfSetFilterByDropDownBox.SelectionTypeEnum.Single.ToString());

            ((EaHeaderCellDropDownItem)item).UdfFunction = filterByDropDownBox;
            filterByDropDownBox.CalculateValue();


            // Leaf-only selection is switched on only when the capabilities are a
            // CrSelectorSelectionCapabilities; any other type is left unchanged.
            var provider = base.CreateFddContextProvider(item);
            (provider.SelectionCapabilities as CrSelectorSelectionCapabilities)?.setSupportsLeafOnlySelection(true);

            // The cell's own member is preferred, with the tuple element's member as fallback.
            // Existing components are cleared so the value help opens with exactly that member
            // preselected.
            var member = headerCell.CharacteristicMember ?? headerCell.TupleElement?.getCharacteristicMember();
            if (member != null)
            {
                provider.ComponentList.getComponents().clear();
                provider.ComponentList.addMember(member);
            }

            // The search string is passed on even when it is null or empty, which is why the
            // CellValue fallback below is needed.
            provider.SearchString = SearchStringValueHelp;

            // Nach dem mehrfachen HTU kann es sein, dass SearchString leer ist, der Zellen value aber noch gefiltert werden müsste
            // wir prüfen hier ob die Member kombi gültig ist
            if (!string.IsNullOrEmpty(CellValue) && provider.ComponentList.isEmpty())
            {
                var characteristic = headerCell.TupleElement?.getCharacteristic();
                if (characteristic != null)
                {
                    // The first result-set presentation of the characteristic is used to resolve
                    // CellValue into a member; if no member matches, the component list stays
                    // empty.
                    var resultPresentation = (Presentation)((List)characteristic.getResultSetPresentations()).get(0);
                    var singleMember = characteristic.getMember(CellValue, resultPresentation);
                    if (singleMember != null)
                    {
                        provider.ComponentList.addMember(singleMember);
                    }
                }
            }

            // When the new-lines check service is not supported or active, the legacy restriction
            // is used, and fill cells get none at all, which leaves SpaceRestriction as the base
            // provider set it. Otherwise GetTupleSelection supplies it, possibly null.
            if (!CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(headerCell?.Grid))
            {
                if (!headerCell.IsFillCell)
                {
                    provider.SpaceRestriction = GetTupleSelectionLegacy(headerCell);
                }
            }
            else
            {
                provider.SpaceRestriction = GetTupleSelection(headerCell);
            }

            return provider;
        }

        /// <summary>
        /// Builds a space restriction from the new-line row under the active cell. It returns null
        /// as soon as any step yields nothing: item grid, new-line grid, table design matrix, cell
        /// infos, header, line, characteristic or cartesian product components.
        /// </summary>
        public static ISelection GetTupleSelection(
            ICrTupleElementCell activeCell)
        {
            EaItemGrid itemGrid = activeCell?.Grid?.ModelItem as EaItemGrid;
            if (itemGrid == null)
            {
                return null;
            }

            INewLineGrid srcNewLineGrid = itemGrid.NewLineGrid;
            if (srcNewLineGrid == null)
            {
                return null;
            }

            ICrGrid grid = itemGrid.Grid;
            ITableDesignMatrix srcTableDesignMatrix = grid?.GetTableDesignManager()?.getMatrix();
            if (srcTableDesignMatrix == null)
            {
                return null;
            }

            // Headers are refreshed from the current table design before getHeader is called, so
            // the column lookup matches the current layout.
            srcNewLineGrid.updateHeaders(srcTableDesignMatrix);
            int row = activeCell.GridRow;

            // Registers the row as a specific line so the extractor collects its cell infos;
            // ResolveMembers then resolves members for those new-line cells.
            itemGrid.AddSpecificLine(row);
            Dictionary<int, List<INewLineCellInfo>> specificLineCellInfos = EaNewLinesCellInfoExtractor.GetCellInfosForSpecificLines(itemGrid, itemGrid.SpecificLines, true);
            if (specificLineCellInfos == null || specificLineCellInfos.Count == 0)
            {
                return null;
            }

            CrNewLinesCheckService crCheckService = new CrNewLinesCheckService();
            crCheckService.ResolveMembers(srcNewLineGrid, srcTableDesignMatrix, specificLineCellInfos, false);

            int column = activeCell.GridColumn;

            IDataGridHeader h = srcNewLineGrid.getHeader(column);
            if (h == null)
            {
                return null;
            }
            int calculatedRow = row - grid.getRowsCount();
            var rowA = srcNewLineGrid.getLine(calculatedRow);
            if (rowA == null)
            {
                return null;
            }
            IQvCharacteristic characteristic = h.getCharacteristic();
            if (characteristic == null)
            {
                return null;
            }

            // Name of the edited column's characteristic, used to leave its own member out of the
            // restriction.
            var h_string = characteristic.getName();
            var selection = srcNewLineGrid.getQueryView()?.createSelection();
            var spaceRestrictions = selection?.getCartesianProduct()?.getComponents();
            if (spaceRestrictions == null)
            {
                return null;
            }

            // Each fixed-column cell of the line adds its member as a restriction unless the
            // member is a literal, belongs to the edited characteristic, or has the display key
            // "#".
            var fixedCols = grid.getFixedColumnsCount();
            for (var i = 0; i < fixedCols; i++)
            {
                var sc = rowA.getCell(i)?.getCharacteristicMember();
                if (sc != null && sc.getType() != MemberType.LITERAL_MEMBER && !sc.getCharacteristic().getName().Equals(h_string) && !sc.getValue(Presentation.DISPLAY_KEY).Equals("#"))
                {
                    spaceRestrictions.add(sc.createSelection());
                }
            }

            // The components were added to the list taken from the selection's cartesian product,
            // and the selection itself is returned.
            AddCharacteristicSelectionStateToSpaceRestriction(characteristic, spaceRestrictions);
            return selection;
        }

        /// <summary>
        /// Legacy variant: reads the fixed-column cells of the main grid at the header cell's row
        /// directly, with no new-line member resolution and no "#" check.
        /// </summary>
        private ISelection GetTupleSelectionLegacy(ICrTupleElementCell headerCell)
        {
            ISelection spaceRestriction = headerCell.Grid.ModelItem.DataProvider.CrQueryView.QueryView.createSelection();
            IQvCharacteristic characteristic = headerCell.Characteristic;
            IModifiableList list = spaceRestriction.getCartesianProduct().getComponents();
            ICrGrid grid = headerCell.Grid;
            for (int i = 0; i < grid.getFixedColumnsCount(); i++)
            {
                if (grid.getCell(i, headerCell.GridRow) is ICrTupleElementCell crTuple)
                {
                    var cm = crTuple.CharacteristicMember;
                    if (cm != null && cm.getType() != MemberType.LITERAL_MEMBER && !cm.getCharacteristic().getName().Equals(characteristic.getName()))
                    {
                        list.add(cm.createSelection());
                    }
                }
            }

            AddCharacteristicSelectionStateToSpaceRestriction(characteristic, list);
            return spaceRestriction;
        }

        /// <summary>
        /// The characteristic's current selection state is appended only when it is non-null and
        /// has at least one element.
        /// </summary>
        private static void AddCharacteristicSelectionStateToSpaceRestriction(IQvCharacteristic qvCharacteristic, IModifiableList spaceRestriction)
        {
            var selectionState = qvCharacteristic.getSelectionState();
            if (selectionState == null || selectionState.size() < 1)
                return;
            spaceRestriction.add(selectionState);
        }

        /// <summary>
        /// Only stores the list. ExecuteCommand applies it after ExecuteCommandIntern returns,
        /// while grid events are still ignored.
        /// </summary>
        internal override void ApplyNewSelectionFromValueHelp(
            IComponentList componentList)
        {
            _cachedSelectionFromValueHelp = componentList;
        }

        private void ApplyCachedSelectionFromValueHelp()
        {
            if (_cachedSelectionFromValueHelp == null)
            {
                return;
            }
            try
            {
                // A single-member selection is applied directly. Otherwise only the first
                // component is used, and only when it is itself a single-member selection; any
                // other shape is ignored.
                if (_cachedSelectionFromValueHelp.isSingleMemberSelection(true))
                {
                    var qvCharacteristicMember = (IQvCharacteristicMember)_cachedSelectionFromValueHelp.getSingleMember();
                    _itemGrid.ApplyNewSelectionFromValueHelp(qvCharacteristicMember);
                }
                else	 // multi single selection
                {
                    List compList = _cachedSelectionFromValueHelp;
                    if (compList.isEmpty()) { return; }
                    if (!(compList.get(0) is IComponent comp) || !comp.isSingleMemberSelection(true)) { return; }
                    var qvCharacteristicMember = (IQvCharacteristicMember)comp.getSingleMember();
                    _itemGrid.ApplyNewSelectionFromValueHelp(qvCharacteristicMember);
                }
            }
            finally
            {
                // Clearing in finally means a cached selection is applied at most once, even when
                // applying it throws.
                _cachedSelectionFromValueHelp = null;
            }
        }

        /// <summary>
        /// Returns false when no header cell is found or the cell has no data input content.
        /// Exceptions are reported as error messages instead of being rethrown.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            bool executed = false;
            ICrTupleElementCell headerCell = null;
            // Stays null until the event flag is changed, so the finally block restores the flag
            // only when it was actually set.
            bool? priorIgnoreBicsEvents = null;

            try
            {
                var headerCellDropDownItem = (EaHeaderCellDropDownItem)null;
                if (_itemGrid == null)
                {
                    // The grid is resolved from the first view's model object. The header cell
                    // comes from the grid's drop-down item, or else from the model object itself.
                    _itemGrid = EaTypes.Instance.TryGetEaItemGrid(CommandContext.FirstView.ModelObject);
                }

                if (_itemGrid != null)
                {
                    headerCellDropDownItem = _itemGrid.HeaderCellDropDownItem;
                    if (headerCellDropDownItem != null)
                        headerCell = headerCellDropDownItem.HeaderCell;
                    if (headerCell == null)
                        headerCell = CommandContext.FirstView.ModelObject as ICrTupleElementCell;
                }

                if (headerCell == null || !headerCell.HasDataInputContent)
                    return false;

                // The current mode is saved before it is switched so the finally block can put it
                // back.
                SaveAccessMode(headerCell);
                EaAccessModeHelper.SetMemberAccessMode(
                    headerCell.CrQvCharacteristic);

                // A -1 in any edge means the cell rectangle is unknown, so it is recomputed from
                // the first selected range after the sheet metadata has been invalidated.
                if (CellRectangle.Top == -1 || CellRectangle.Left == -1 ||
                    CellRectangle.Height == -1 || CellRectangle.Width == -1)
                {
                    var range = ((EaCommandContext)CommandContext)?.MultiRange?.RangeList[0];
                    if (range != null && EaSession.Instance.SheetMetadataProvider != null)
                    {
                        EaSession.Instance.SheetMetadataProvider.Invalidate();
                        CellRectangle = EaSession.Instance.SheetMetadataProvider.CellBorderOf(range.GetXlRange());
                    }
                }


                // _itemGrid is not null here, because a header cell can only be found inside the
                // non-null grid branch above.
                priorIgnoreBicsEvents = _itemGrid.IgnoreBicsEvents;
                _itemGrid.IgnoreBicsEvents = true;

                executed = ExecuteCommandIntern(headerCellDropDownItem);
                ApplyCachedSelectionFromValueHelp();

                // Read again from the drop-down item only. When there is none, headerCell becomes
                // null and the full CheckNewLines runs instead of the single-row check.
                headerCell = headerCellDropDownItem?.HeaderCell;
                if (headerCell != null)
                {
                    int row = headerCell.GridRow;
                    List<int> rows = new List<int>() { row };


                    // wenn der Value aus einer New Line HeaderCell kommt (sehr seltener Usercase)
                    // muss ich die Meldung wieder rauswerfen
                    if (headerCell.IsInNewLine)
                    {
                        CrMessenger messenger = EaSession.Instance.Messenger;
                        if (messenger.GetMessageQueue(true).Count != 0)
                        {
                            var ids = new List<int> {
                                103051,
                                103052
                            };
                            // A failed removal is only logged and does not change the result.
                            bool removed = messenger.RemoveMessages(ids);
                            if (!removed)
                            {
                                CoLogger.Write("F4 on newlines Cell: Could not remove message 103051 / 103052");
                            }
                        }

                    }

                    // The cell's member is updated first, then new lines are checked only for this
                    // cell's row.
                    _itemGrid.UpdateCellMember(headerCell);
                    _itemGrid.CheckNewLines(false, false, rows);
                }
                else
                {
                    _itemGrid.CheckNewLines();
                }
            }
            catch (Exception ex)
            {
                EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, ex));
            }
            finally
            {
                // Runs on every exit after the try starts; on the early return the saved cell is
                // null, so RestoreAccessMode does nothing.
                RestoreAccessMode();

                if (_itemGrid != null && priorIgnoreBicsEvents.HasValue)
                {
                    _itemGrid.IgnoreBicsEvents = priorIgnoreBicsEvents.Value;
                }
            }

            return executed;
        }

        private void SaveAccessMode(ICrTupleElementCell headerCell)
        {
            // The cell is recorded even when its characteristic has no access mode; the mode name
            // is stored only when one exists.
            _savedAccessModeCell = headerCell;
            if (headerCell?.CrQvCharacteristic?.Characteristic?.getMemberAccessMode() == null)
            {
                return;
            }

            var qvCharacteristic = headerCell.CrQvCharacteristic.Characteristic;
            _savedMemberAccessMode = qvCharacteristic.getMemberAccessMode().getName();
        }

        /// <summary>
        /// Clears the saved cell before using it. Planning characteristics that support it get
        /// new-line access mode switched off whether or not a mode was saved. The saved mode is
        /// then reapplied to the characteristic and, if assigned, to its hierarchy.
        /// </summary>
        private void RestoreAccessMode()
        {
            // Works on the header cell whose mode was saved and switched.
            var savedCell = _savedAccessModeCell;
            _savedAccessModeCell = null;
            var crQvCharacteristic = savedCell?.CrQvCharacteristic;

            var qvCharacteristic = crQvCharacteristic?.Characteristic;

            if (qvCharacteristic == null)
            {
                return;
            }

            if (qvCharacteristic is IQvCharacteristicMemberPlanning crQvCharacteristicMemberPlanning)
            {
                if (crQvCharacteristicMemberPlanning.isNewLineAccessModeSupported())
                {
                    crQvCharacteristicMemberPlanning.setNewLineAccessModeEnabled(false);
                }
            }

            if (string.IsNullOrEmpty(_savedMemberAccessMode))
            {
                return;
            }

            EaAccessModeHelper.SetMemberAccessMode(qvCharacteristic, _savedMemberAccessMode);
            if (qvCharacteristic.isHierarchyAssigned())
            {
                EaAccessModeHelper.SetMemberAccessMode(qvCharacteristic.getHierarchy(), _savedMemberAccessMode);
            }

            _savedMemberAccessMode = null;
        }

        /// <summary>
        /// Returns the header cell of the grid's drop-down item, or null when there is no grid or
        /// no item.
        /// </summary>
        private ICrTupleElementCell GetCurrentHeaderCell()
        {
            EaHeaderCellDropDownItem headerCellDropDownItem = null;
            if (_itemGrid != null)
            {
                headerCellDropDownItem = _itemGrid.HeaderCellDropDownItem;
            }

            return headerCellDropDownItem?.HeaderCell;
        }

        /// <summary>
        /// The override has an empty body, so this command captures no undo state of its own.
        /// </summary>
        protected override void CaptureUndoState()
        {
        }

        public string SearchStringValueHelp
        {
            get { return _searchStringValueHelp; }
            set { _searchStringValueHelp = value; }
        }

        public string CellValue
        {
            get { return _cellValue; }
            set { _cellValue = value; }
        }

        /// <summary>
        /// The command is visible and enabled only for an editable new-line header cell. It is
        /// never shown in the context menu.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            if (CrUtils.IsEditableNewLineHeaderCell(commandContext))
            {
                VisibleInContextMenu = false;
                Enabled = true;
                Visible = true;
            }
            else
            {
                VisibleInContextMenu = false;
                Enabled = false;
                Visible = false;
            }
        }
    }
}
