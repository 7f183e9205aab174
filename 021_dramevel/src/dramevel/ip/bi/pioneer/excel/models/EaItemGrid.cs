/*
 * Binds one crosstab model item to a rectangular worksheet range, renders its grid into it and
 * turns edits in that range back into planning input. A redisplay runs in a fixed order.
 * PrepareRedisplay works out the required range from the grid matrix, ClearRanges and
 * SetRangeGranted clear stale cells and take over the granted range, Redisplay clears the range
 * and calls Render, and FinalizeRedisplay draws comments and symbols and replays planning table
 * design formulas. Sheet edits arrive through HandleSheetChange, which maps each changed worksheet
 * cell to a zero-based grid cell and sends it to data cell values, new line text, virtual cell
 * text or batched table design formula commands, then runs the new line check. F4 and Ctrl+Space
 * open value helps whose chosen member is written back into the sheet, and the flags
 * _updateNecessary, _rangeRequestedUpdated, _allRangesCleared and _sheetChangeForTdFormulas carry
 * state between these steps.
 */
namespace dramevel.ip.bi.pioneer.excel.models
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using BiExcelBase.xllocal;

    using BiExcelBase.views.grid;
    using dramevel.ip.bi.bics.dataaccess.consumer;
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid;
    using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
    using dramevel.ip.bi.@base.application.@base;
    using dramevel.ip.bi.@base.constants;
    using dramevel.ip.bi.pioneer.common;
    using dramevel.ip.bi.pioneer.common.Configuration;
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.Logging;
    using dramevel.ip.bi.pioneer.common.main;
    using dramevel.ip.bi.pioneer.common.messagehandling;
    using dramevel.ip.bi.pioneer.common.models;
    using dramevel.ip.bi.pioneer.common.statistic;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.controls.selector;
    using dramevel.ip.bi.pioneer.core;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.models.grid;
    using dramevel.ip.bi.pioneer.core.models.grid.cell;
    using dramevel.ip.bi.pioneer.core.models.grid.matrix;
    using dramevel.ip.bi.pioneer.core.models.grid.sectionI;
    using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
    using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
    using dramevel.ip.bi.pioneer.core.models.items;
    using dramevel.ip.bi.pioneer.core.models.shared;
    using dramevel.ip.bi.pioneer.core.models.tabledesign;
    using dramevel.ip.bi.pioneer.core.office;
    using dramevel.ip.bi.pioneer.core.Exceptions;
    using dramevel.ip.bi.pioneer.core.selector.context;
    using dramevel.ip.bi.pioneer.core.utils;
    using dramevel.ip.bi.pioneer.excel;
    using dramevel.ip.bi.pioneer.excel.commands;
    using dramevel.ip.bi.pioneer.excel.commands.tabledesign.formula;
    using dramevel.ip.bi.pioneer.excel.commands.tabledesign.text;
    using dramevel.ip.bi.pioneer.excel.Configuration;
    using dramevel.ip.bi.pioneer.excel.formatting;
    using dramevel.ip.bi.pioneer.excel.main;
    using dramevel.ip.bi.pioneer.excel.utils;
    using dramevel.ip.bi.pioneer.excel.views;
    using dramevel.ip.bi.pioneer.excel.views.grid;
    using dramevel.ip.bi.pioneer.excel.xl;
    using DrameVel.Cof.Framework.Office.Hooks;
    using DrameVel.Cof.Framework.Office.Hooks.EventArgs;
    using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
    using DrameVel.Cof.Interfaces.Excel.Protection;
    using BiExcelBase.utils;
    using IRange = dramevel.ip.bi.pioneer.excel.xl.IRange;
    using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;

    [Serializable]
    public partial class EaItemGrid : CrModelItemGrid, IEaItemWithNamedRange, ICloneable, IEaItemGrid
    {
        /// <summary>
        /// Flag whether formatting should be applied at all for this crosstab (i.e. borders, colors, etc.)
        /// </summary>
        public const string PROPERTY_APPLY_FORMATTING = "ApplyFormatting";

        /// <summary>
        /// Flag whether number formats should be applied from the data (rather than using the workbook default formatting)
        /// </summary>
        public const string PROPERTY_APPLY_NUMBER_FORMATS = "ApplyNumberFormats";

        /// <summary>
        /// Flag to determine if autofit should be repeated after each refresh.
        /// </summary>
        public const string PROPERTY_AUTOFIT = "AutoFit";

        /// <summary>
        /// Set by model, data provider and property events and by SetRangeGranted. Only
        /// FinalizeRedisplay clears it, and only once the render structure exists and the provider
        /// is ready, so DoIWantToRedisplay stays true until a render has actually finished.
        /// </summary>
        private bool _updateNecessary;
        /// <summary>
        /// Set when a RangeRequestedChanged model event arrives. PrepareRedisplay then sizes from
        /// EaRangeRequested instead of EaRangeRequired, and Redisplay resets it after a render that
        /// was not skipped.
        /// </summary>
        private bool _rangeRequestedUpdated;

        /// <summary>
        /// Should not be used, but by EaRenderStructure
        /// </summary>
        EaRenderStructure _renderStructure;
        /// <summary>
        /// Stores the four range properties below and the named range. It is created in the
        /// constructor and never replaced, so the range properties can be read at any time after
        /// construction.
        /// </summary>
        private readonly EaItemHelper _itemHelper;
        /// <summary>
        /// Keyed by shape name. DeleteShapes uses the keys for one bulk delete and the values for
        /// the one-by-one fallback, then sets the field back to null.
        /// </summary>
        private Dictionary<string, IShape> _shapeDic = null;
        /// <summary>
        /// -1 means no id has been assigned yet; the ShapeId getter draws one from the item manager
        /// on first read.
        /// </summary>
        int _shapeId = -1;
        /// <summary>
        /// Cached text form of the shape id. It is rebuilt lazily, and the ShapeId setter resets it
        /// so it cannot go stale.
        /// </summary>
        string _shapeIdString = null;

        //Properties
        private readonly CoPropertyBool _applyFormatting;
        /// <summary>
        /// Together with _applyFormatting this picks between a full clear and a contents-only clear
        /// in ClearRanges, SetRangeGranted and Redisplay: both must be true for a full clear.
        /// </summary>
        private readonly CoPropertyBool _applyNumberFormats;
        /// <summary>
        /// When true, GetAutoFitMultiRange returns this crosstab's range for column fitting; when
        /// false it returns null.
        /// </summary>
        private readonly CoPropertyBool _autoFit;
        /// <summary>
        /// Its boolean value is copied into the grid settings as RenderHierarchyNodes by
        /// FillGridSettings.
        /// </summary>
        private readonly EaPropertyHierarchyDisplayType _hierarchyDisplayType;

        /// <summary>
        /// Dictionary of characteristic members, reset whenever the grid matrix is recalculated.
        /// </summary>
        protected Dictionary<string, List<IQvCharacteristicMember>> _characteristicMemberLookup;

        /// <summary>
        /// Set by ProcessFirstRefresh. FinalizeRedisplay reads it and resets it on every call,
        /// whether or not ranges with formulas were found.
        /// </summary>
        private bool _sheetChangeForTdFormulas = false; // is true if a Crosstab with Table Design formula was refreshed. A worksheetchange hander has to be called to calculate the formula values. This hanlder is called after refresh ends.
        /// <summary>
        /// Reset to false by PrepareRedisplay on every path that goes on to redraw.
        /// </summary>
        private bool _headersRemoved;
        /// <summary>
        /// True once the whole old range has been cleared in this cycle, either by ClearRange or by
        /// ClearRanges after a move. SetRangeGranted then skips its own clearing; PrepareRedisplay
        /// resets it at the start of each cycle.
        /// </summary>
        private bool _allRangesCleared;
        bool _isInvisible;// flag to handle case where an Crosstab should not adhere to the state comming from
        // the grid container but needs to hide itself.
        bool _hasNoData; // flag to handle this crosstab shall not be rendered, while it is a dependent in a grid container
        /// <summary>
        /// Set by CheckNewLines after a recalculating check found invalid rows. While it is set,
        /// later recalculating checks return true at once; the write-only PendingAfterRecalculate
        /// property is the way to reset it.
        /// </summary>
        private bool _pendingAfterRecalculate;
        /// <summary>
        /// Absolute grid row numbers of new lines; created lazily by SpecificLines and emptied
        /// whenever CheckNewLines finds invalid rows.
        /// </summary>
        private List<int> _specificLines;
        private CrModelItem _attributePlanningCellDropDownItem;
        /// <summary>
        /// Set from outside. A null value means a standalone crosstab: CalculateOffset leaves
        /// Offset at 0 and HasGridContainerApplicableData returns true.
        /// </summary>
        private EaItemGridContainer _gridContainer;
        /// <summary>
        /// Number of rows this crosstab's header area is shorter than the tallest fixed header in
        /// its grid container; see CalculateOffset.
        /// </summary>
        private int _offset;

        /// <summary>
        /// A crosstab applies formatting and the data's number formats and fits its columns by
        /// default; a change of these settings reaches EhPropertyChangedEvent.
        /// </summary>
        public EaItemGrid(ICrModel iParent, string iKey) : base(iParent, iKey)
        {
            // The helper receives this instance and backs EaRange, EaRangeRequested,
            // EaRangeRequired, EaRangeNew and the named range methods.
            _itemHelper = new EaItemHelper(this);

            // Each flag starts as true and is owned by this item. Its change event is routed to
            // EhPropertyChangedEvent, which marks the grid for update only when the new value is
            // true.
            _applyFormatting = new CoPropertyBool { Name = PROPERTY_APPLY_FORMATTING, BoolValue = true, Owner = this };
            _applyFormatting.PropertyChangedEvent += EhPropertyChangedEvent;

            _applyNumberFormats = new CoPropertyBool { Name = PROPERTY_APPLY_NUMBER_FORMATS, BoolValue = true, Owner = this };
            _applyNumberFormats.PropertyChangedEvent += EhPropertyChangedEvent;

            _autoFit = new CoPropertyBool { Name = PROPERTY_AUTOFIT, BoolValue = true, Owner = this };
            _autoFit.PropertyChangedEvent += EhPropertyChangedEvent;

            // The hierarchy display property also reports changes to EhPropertyChangedEvent, where
            // the default case marks the grid for update.
            _hierarchyDisplayType = new EaPropertyHierarchyDisplayType { Owner = this };
            _hierarchyDisplayType.PropertyChangedEvent += EhPropertyChangedEvent;
        }

        /// <summary>
        /// A direct cast: it throws if the parent model application is of another type. ShapeId,
        /// SyncRange, deletion and the named range logic all rely on this cast.
        /// </summary>
        public EaModelWbApplication ModelWbApplication => (EaModelWbApplication)ModelApplication;

        public bool HeadersRemoved { get => _headersRemoved; set => _headersRemoved = value; }
        public bool Invisible { get => _isInvisible; set => _isInvisible = value; }

        public bool HasNoData { get => _hasNoData; set => _hasNoData = value; }

        /// <summary>
        /// Range the crosstab currently occupies in the sheet. SetRangeGranted, AdaptRange and
        /// RenderCrosstabForRemovedData assign it, and all cell offsets in this class are counted
        /// from its top-left cell P.
        /// </summary>
        public EaRange EaRange
        {
            get => _itemHelper.EaRange;
            set => _itemHelper.EaRange = value;
        }

        /// <summary>
        /// Range asked for from outside. PrepareRedisplay sizes from it only after a
        /// RangeRequestedChanged event; AdaptRange moves its bottom row when pasting grows the new
        /// lines.
        /// </summary>
        public EaRange EaRangeRequested
        {
            get => _itemHelper.EaRangeRequested;
            set => _itemHelper.EaRangeRequested = value;
        }

        /// <summary>
        /// Range the grid needs, computed by PrepareRedisplay from the top-left cell of the base
        /// range and the grid's row and column counts.
        /// </summary>
        public EaRange EaRangeRequired
        {
            get => _itemHelper.EaRangeRequired;
            set => _itemHelper.EaRangeRequired = value;
        }

        public EaRange EaRangeNew
        {
            get => _itemHelper.EaRangeNew;
            set => _itemHelper.EaRangeNew = value;
        }

        /// <summary>
        /// Prefixed to the item key to form the workbook name of the crosstab range when
        /// EhPropertyChangedEvent renames it after a key change.
        /// </summary>
        public string NamePrefix => "SAP";

        /// <summary>
        /// Returns the number of visible rows, no hidden rows or fixed columns.
        /// DataCells + Title (columns).
        /// Is used to place additional grid items below the crosstab.
        /// </summary>
        public virtual int NumberOfRows => Grid.getRowsCount();

        /// <summary>
        /// Used in RenderCrosstabForRemovedData to widen the master's area by the column count of
        /// each dependent.
        /// </summary>
        protected virtual int NumberOfColumns => Grid.getColumnsCount();

        public virtual int NumberOfVisibleRows => Grid.getRowsCount();

        /// <summary>
        /// Read-only view of _updateNecessary; SetUpdateNecessary is the public setter.
        /// </summary>
        public bool UpdateNecessary => _updateNecessary;

        /// <summary>
        /// List for the shape names. To improve the choose delete performance.
        /// </summary>
        public Dictionary<string, IShape> ShapeDic { get => _shapeDic; set => _shapeDic = value; }

        /// <summary>
        /// Both flags must be true for the clearing methods to remove formatting as well as values.
        /// </summary>
        public CoPropertyBool ApplyFormatting => _applyFormatting;

        public CoPropertyBool ApplyNumberFormats => _applyNumberFormats;

        public CoPropertyBool AutoFit => _autoFit;

        public EaPropertyHierarchyDisplayType HierarchyDisplayType => _hierarchyDisplayType;

        /// <summary>
        /// Unique Int for the Id. ( Prevent double shapes in the document, if we don't have to save they're missing. :)
        /// </summary>
        public int ShapeId
        {
            // Lazy assignment keeps ids unique across the workbook without handing ids to grids
            // that never need shapes.
            get
            {
                // Negative means unassigned. The first read takes the next id from the item
                // manager, and the id then stays fixed until the setter replaces it.
                if (_shapeId < 0)
                {
                    _shapeId = ModelWbApplication.ItemManager.GetNextShapeId();
                }
                return _shapeId;
            }

            set
            {
                _shapeId = value;
                // Dropping the cached string makes the next ShapeIdString read rebuild it from the
                // new id; setting 7 gives "Pio_7".
                _shapeIdString = null;
            }
        }

        /// <summary>
        /// Unique String for the Id. ( Prevent double shapes in the document, if we don't have to save they're missing. :)
        /// </summary>
        public string ShapeIdString
        {
            get
            {
                // The string is built on first read or after the setter reset it, and it embeds
                // ShapeId, which itself may be assigned at that moment.
                if (string.IsNullOrEmpty(_shapeIdString))
                {
                    _shapeIdString = "Pio_" + ShapeId;
                }
                return _shapeIdString;
            }
        }


        /// <summary>
        /// Created once by PrepareRedisplay. The F4 value help, Ctrl+Space autocomplete and
        /// ApplyNewSelectionFromValueHelp use it to reach the new line header cell and its range.
        /// </summary>
        public EaHeaderCellDropDownItem HeaderCellDropDownItem { get; private set; }

        /// <summary>
        /// Created once by PrepareRedisplay. For F4 on a data cell its requested range and data
        /// cell are set before its action runs.
        /// </summary>
        public CrModelItem AttributePlanningCellDropDownItem
        {
            get => _attributePlanningCellDropDownItem;
            set => _attributePlanningCellDropDownItem = value;
        }

        /// <summary>
        /// While true, EhDataProviderChanged drops query view events that carry a BICS event.
        /// HandleSheetChange sets it around the new line check and restores the old value
        /// afterwards.
        /// </summary>
        public bool IgnoreBicsEvents { get; set; }

        /// <summary>
        /// Write-only. It lets callers reset the guard that makes recalculating CheckNewLines calls
        /// return early.
        /// </summary>
        public bool PendingAfterRecalculate
        {
            set => _pendingAfterRecalculate = value;
        }

        /// <summary>
        /// Created on first access, so callers never get null.
        /// </summary>
        public List<int> SpecificLines => _specificLines ?? (_specificLines = new List<int>());

        #region HandleKeyboardEvent
        /// <summary>
        /// Get the ICrDataCell (if it exists) from the comandContext
        /// </summary>
        /// <param name="commandContext"></param>
        /// <returns></returns>
        private ICrDataCell GetGridCellFromContext(CoCommandContext commandContext)
        {
            // Null-conditional access turns a missing context, view or model object into a null
            // result instead of an exception.
            object modelObject = commandContext?.FirstView?.ModelObject;
            return modelObject == null ? null : CrTypes.Instance.TryGetGridCell((ICoModel)modelObject) as ICrDataCell;
        }

        /// <summary>
        /// Decides whether the keyboard hook may handle a key for this crosstab. Each check returns
        /// false as soon as it fails: no Alt or Shift, the main command processor is current, its
        /// context holds a crosstab, this crosstab is on the active sheet, exactly one cell is
        /// selected, the context object is a grid cell and the selection overlaps the crosstab
        /// range.
        /// </summary>
        private bool GridKeyboardHandler_CanExecute(KeyHookEventArgs args)
        {
            // Combinations with Alt or Shift are never taken over and reach Excel unchanged.
            if (args.Alt || args.Shift)
            {
                return false;
            }

            // Another processor being current means some other command context is in charge, so
            // the key is left alone.
            CoCommandProcessor mainProcessor = EaSession.Instance.CommandManager.MainCommandProcessor;
            CoCommandProcessor currentProcessor = EaSession.Instance.CommandManager.CurrentCommandProcessor();

            // Abort if MainProcessor is not active
            if (!mainProcessor.Equals(currentProcessor))
            {
                return false;
            }

            if (mainProcessor.CommandContext?.FirstView == null)
            {
                return false;
            }

            // The model object in context must resolve to a crosstab item, not only to any model
            // object.
            if (EaTypes.Instance.TryGetEaItemGrid(mainProcessor.CommandContext.FirstView.ModelObject) == null)
            {
                return false;
            }

            // A null sheet id on the crosstab skips this check. Otherwise the key is handled only
            // when the crosstab lies on the active sheet.
            string activeSheetId = EaSession.Instance.XlApplication?.ActiveSheet?.PioneerSheetId;
            string rangeSheetId = EaRange.Worksheet?.PioneerSheetId;

            if (rangeSheetId != null && !rangeSheetId.Equals(activeSheetId))
            {
                return false;
            }

            // A multi-cell selection or none at all makes the key fall through to Excel.
            IRange range = EaSession.Instance.XlApplication?.SelectionAsRange;
            // Abort if select range has not exactly one cell
            if (range == null || range.Count != 1)
            {
                CoLogger.Write("Aborted keydown handling for Crosstab because selection does not contain exactly one cell", CoLogger.Severity.Verbose);
                return false;
            }

            // The main processor's context was already checked above, so only the type of its
            // model object is tested here.
            ICrGridCell context = EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext.FirstView.ModelObject as ICrGridCell;

            // Abort if CommandContext's ObjectModel is not ICrGridCell
            if ( context == null)
            {
                return false;
            }

            // Abort if selecting cell is outside of EaItemGrid
            Rectangle selectedRange = new Rectangle(range.Column, range.Row, range.LastColumn - range.Column + 1, range.LastRow - range.Row + 1);
            // Without an Excel range for the crosstab no overlap can be measured, so the key is
            // not handled.
            IRange selectedItemGrid = EaRange.GetXlRange();

            if (selectedItemGrid == null)
            {
                return false;
            }

            Rectangle selectedItemGridRectangle = new Rectangle(selectedItemGrid.Column, selectedItemGrid.Row, selectedItemGrid.LastColumn - selectedItemGrid.Column + 1, selectedItemGrid.LastRow - selectedItemGrid.Row + 1);
            // Intersect returns an empty rectangle when the selection and the crosstab do not
            // overlap.
            Rectangle selectedRangeIntersect = Rectangle.Intersect(selectedItemGridRectangle, selectedRange);

            // A zero height or width also means no common cell, so all three tests reject a
            // selection outside the crosstab.
            if (selectedRangeIntersect.IsEmpty || selectedRangeIntersect.Height == 0 || selectedRangeIntersect.Width == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Common entry point for the F4 key and Ctrl+Space
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        private void GridKeyboardHandler_KeyDown(KeyHookEventArgs args)
        {
            // The grid position of the cell in context is the offset from the crosstab's top-left
            // cell, so GetCell(column, row) below reaches the matching worksheet cell.
            ICrGridCell cell = EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext.FirstView.ModelObject as ICrGridCell;
            if (cell == null)
            {
                return;
            }

            int column = cell.GridColumn;
            int row = cell.GridRow;

            // F4 without Ctrl opens a value help. Ctrl+F4 is not handled here and goes on to
            // Excel.
            if (args.KeyCode == Keys.F4 && !args.Control)
            {
                try
                {
                    // The value help is anchored at the cell under the grid position, counted from
                    // the crosstab's top-left cell.
                    IRange range = EaRange.GetXlRange().GetCell(column, row);
                    args.Handled = ShowValueHelpForF4Key(cell, range);
                }
                catch (Exception ex)
                {
                    // Any failure is only logged, and Handled = false hands the key back to Excel.
                    CoLogger.Write(ex.Message, CoLogger.Severity.Verbose);
                    args.Handled = false;
                }
            }
            else if (args.KeyCode == Keys.Space && args.Control)
            {
                try
                {
                    // The range one column to the right and one row up of the grid position is
                    // passed on; AutoCompleteNewLinesCell uses it only to place the popup.
                    IRange range = EaRange.GetXlRange().GetCell(column + 1, row - 1);
                    args.Handled = AutoCompleteNewLinesCell(range, column, row);
                }
                catch (Exception ex)
                {
                    CoLogger.Write(ex.Message, CoLogger.Severity.Verbose);
                    args.Handled = false;
                }
            }
        }

        /// <summary>
        /// F4 entry point for Value Helps
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="range"></param>
        /// <returns></returns>
        private bool ShowValueHelpForF4Key(ICrGridCell cell, IRange range)
        {
            // Returning true marks the key as handled, so it is swallowed while a closing dialog
            // is on screen.
            if (EaSession.Instance.ClosingDialogCurrentlyDisplayed)
            {
                return true; // swallow keyboard events when another closing dialog is displayed
            }

            // On a header cell of a new line, F4 opens the member selection of the header
            // drop-down item.
            if (cell.IsInNewLine && EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext.FirstView.ModelObject is ICrTupleElementCell)
            {
                // ValueHelp for Member Selection (New Line definition)
                HeaderCellDropDownItem.OnAction();
                return true;
            }
            else
            {
                // ValueHelp for Attribute Selection
                EaRange selectedRange = new EaRange();
                // Every other cell becomes the requested range of the attribute planning drop-down
                // item.
                selectedRange.CreateFromXlRange(range, ModelWbApplication);

                // Only the attribute planning drop-down item can serve this case; for any other
                // item type the method falls through to false.
                if (_attributePlanningCellDropDownItem is EaAttributePlanningCellDropDownItem)
                {
                    EaAttributePlanningCellDropDownItem item = _attributePlanningCellDropDownItem as EaAttributePlanningCellDropDownItem;
                    item.EaRangeRequested = selectedRange;

                    EaCommandContext commandContext = EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext as EaCommandContext;

                    if (commandContext == null)
                    {
                        CoLogger.Write("Aborted F4 keydown handling because CommandContext can't be resolved", CoLogger.Severity.Verbose);
                        return false;
                    }

                    // The drop-down item needs the data cell behind the context. Without one, the
                    // key goes back to Excel.
                    item.DataCell = GetGridCellFromContext(commandContext);

                    if (item.DataCell == null)
                    {
                        return false;
                    }

                    item.OnAction();
                    return true;
                }
            }

            // Reached when the attribute drop-down item is of another type, so the key is not
            // handled.
            return false;
        }

        /// <summary>
        /// Autocompletes a new line header cell from the typed text. It commits the edit, searches
        /// members whose presentation starts with the text, applies a single hit at once and
        /// otherwise shows an in-sheet value help popup over the cell. True means the key was
        /// consumed, including cancel; false lets Excel handle it.
        /// </summary>
        private bool AutoCompleteNewLinesCell(IRange cellRange, int column, int row)
        {
            // Get CrQvCharacteristic
            CrQvCharacteristic characteristic =
                EaTypes.Instance.TryGetCrQvCharacteristic(EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext.FirstView.ModelObject);

            // The characteristic of the context object is needed to switch its member access mode
            // for the search.
            if (characteristic == null)
            {
                CoLogger.Write("Aborted Ctrl+Space keydown handling because Characteristic can't be resolved", CoLogger.Severity.Verbose);
                return false;
            }

            // Get CrTupleElementCell
            ICrTupleElementCell cell = EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext.FirstView.ModelObject as ICrTupleElementCell;
            if (cell == null)
            {
                CoLogger.Write("Aborted Ctrl+Space keydown handling because Tuple Element can't be resolved", CoLogger.Severity.Verbose);
                return false;
            }

            // Autocomplete works only on new line cells; other tuple cells are left to Excel.
            if (!cell.IsNewLineCell)
            {
                CoLogger.Write("Aborted Ctrl+Space keydown handling because context is not within New Lines", CoLogger.Severity.Verbose);
                return false;
            }

            // The current access mode is saved before it is switched for the search, and the
            // finally block restores it on every exit path.
            IMemberAccessMode accessModeBackup = characteristic.GetMemberAccessMode();
            EaAccessModeHelper.SetMemberAccessMode(characteristic);

            CnInSheetValueHelpControl inSheetValueHelp = null;
            try
            {
                // The popup is created inside a default WinForms DPI context block, so it is
                // measured in that DPI context.
                using (new DefaultWinFormsDpiContextBlock())
                {
                    inSheetValueHelp = new CnInSheetValueHelpControl();

                    // Sheet metadata is invalidated first so the cell border is computed from the
                    // current window layout, then converted for the popup together with the
                    // desktop rectangle.
                    EaSession.Instance.SheetMetadataProvider.Invalidate();
                    Rectangle cellRect = EaSession.Instance.SheetMetadataProvider.CellBorderOf(cellRange);
                    inSheetValueHelp.SetCellRectangle(new Rectangle(cellRect.Left, cellRect.Top, cellRect.Width, cellRect.Height),
                        EaSession.Instance.SheetMetadataProvider.DesktopRectangle);

                    // Events are suppressed while ENTER is sent, so committing the typed text does
                    // not run this add-in's sheet change handling. Cut/copy mode is cleared and
                    // pending keys are flushed before that.
                    bool ignoreEventValue = EaSession.Instance.IgnoreEvents;
                    EaSession.Instance.IgnoreEvents = true;

                    EaSession.Instance.XlApplication.CutCopyMode = EaXlCutCopyMode.xlNotInCopyOrCut;
                    SendKeys.Flush();
                    SendKeys.SendWait("{ENTER}");

                    // The grid cell is selected again because ENTER can move the selection away
                    // from it.
                    IRange range = EaRange.GetXlRange();
                    IRange reselectRange = range.GetCell(column, row);
                    reselectRange.Select();

                    // Restored before the search, so later writes made by
                    // ApplyNewSelectionFromValueHelp handle their own event suppression.
                    EaSession.Instance.IgnoreEvents = ignoreEventValue;

                    // With the new lines check service this resolves the characteristic through
                    // the new line grid headers; otherwise it comes from the tuple element.
                    IQvCharacteristic CellCharacteristic = GetCellCharacteristic(cell);
                    if (CellCharacteristic == null)
                    {
                        CoLogger.Write("Aborted Ctrl+Space keydown handling because QueryView Characteristic can't be resolved", CoLogger.Severity.Verbose);
                        return false;
                    }
                    // Empty text means nothing was typed, so there is nothing to search for.
                    string cellText = GetCellText(reselectRange);
                    if (string.IsNullOrEmpty(cellText))
                    {
                        CoLogger.Write("Aborted Ctrl+Space keydown handling because cell text can't be resolved", CoLogger.Severity.Verbose);
                        return false;
                    }
                    // The cell's own presentation is used when there is one. Otherwise the
                    // characteristic's first result set presentation decides how members are
                    // matched and shown.
                    CrPresentation resultSetPresentation = CrPresentation.Create(
                        (GetPresentationOfCell(cell) ?? (Presentation)CellCharacteristic.getResultSetPresentations().get(0)).getName());
                    ISelection tupleSelection = EaCommandSetHeaderCellUsingValueHelp.GetTupleSelection(cell);
                    // The component list searches for members whose presentation matches the typed
                    // text followed by a wildcard.
                    IComponentList componentList = CreateComponentListForSearch(CellCharacteristic, cellText, resultSetPresentation);

                    // The number of members fetched is capped by the planning configuration limit.
                    java.util.List searchResult = (java.util.List)CellCharacteristic.getMembers(tupleSelection, componentList,
                        new PlanningConfiguration().AutoCompleteFetchMemberLimit.Value);

                    // With case-insensitive new lines, the text used for the exact comparison
                    // below is upper-cased.
                    if (new PlanningConfiguration().IgnoreCaseForNewLineCharacteristics.Value)
                    {
                        cellText = cellText.ToUpperInvariant();
                    }

                    // Every member found is collected. The last one whose result set text equals
                    // the cell text exactly becomes the perfect match and is preselected in the
                    // popup.
                    IInfoObjectMember perfectMatch = null;
                    List<IQvCharacteristicMember> matches = new List<IQvCharacteristicMember>();
                    java.util.Iterator it = searchResult.iterator();
                    while (it.hasNext())
                    {
                        IQvCharacteristicMember member = (IQvCharacteristicMember)it.next();
                        matches.Add(member);
                        if (CrBicsTextHelper.GetResultSetText(resultSetPresentation, member) == cellText)
                        {
                            perfectMatch = member;
                        }
                    }

                    // Exactly one match is applied without a dialog. For example, typing "10"
                    // where only "1000" matches writes "1000" at once.
                    if (matches.Count == 1)
                    {
                        ApplyNewSelectionFromValueHelp(matches[0]);
                        ClearFormatForErrorCells(reselectRange, HeaderCellDropDownItem.EaRange, HeaderCellDropDownItem.EaRange.P.Col, HeaderCellDropDownItem.EaRange.P.Row, column);
                        return true;
                    }

                    // Zero or several matches open the popup; with zero matches it opens with an
                    // empty list.
                    CrNewLinesAutoCompleteContext provider = new CrNewLinesAutoCompleteContext(characteristic, matches);
                    if (perfectMatch != null)
                    {
                        provider.ComponentList.addMember(perfectMatch);
                    }
                    inSheetValueHelp.MembersContextProvider = provider;
                    // The popup is owned by the Excel main window, so it stays in front of the
                    // workbook.
                    DialogResult dialogResult = inSheetValueHelp.ShowDialog(
                        new CrWin32Window(new System.IntPtr(EaSession.Instance.OfficeApplication.Hwnd)));

                    // Cancel still consumes the shortcut, so Excel does not act on Ctrl+Space
                    // either.
                    if (dialogResult == DialogResult.Cancel)
                    {
                        return true; //cancel shortcut
                    }
                    // Results other than OK or Cancel return false and hand the key back to Excel.
                    if (dialogResult != DialogResult.OK)
                    {
                        return false;
                    }

                    IQvCharacteristicMember selectedMember = provider.Selection;
                    ApplyNewSelectionFromValueHelp(selectedMember);
                    ClearFormatForErrorCells(reselectRange, HeaderCellDropDownItem.EaRange, HeaderCellDropDownItem.EaRange.P.Col, HeaderCellDropDownItem.EaRange.P.Row, column);
                    return true;
                }
            }
            finally
            {
                // Runs on every exit: the popup is disposed, the saved access mode is restored,
                // and the new line access mode that the switch may have enabled is turned off
                // again.
                inSheetValueHelp?.Dispose();

                if (accessModeBackup != null)
                {
                    characteristic.SetMemberAccessMode(accessModeBackup.getName());
                }
                if (characteristic is IQvCharacteristicMemberPlanning modified &&
                    modified.isNewLineAccessModeSupported())
                {
                    modified.setNewLineAccessModeEnabled(false);
                }
            }
        }

        /// <summary>
        /// Finds the characteristic behind a tuple element cell. Without the new lines check
        /// service it is the tuple element's own characteristic. With the service it is the
        /// characteristic of the new line grid header in the cell's column. Null is returned
        /// whenever one of the needed objects is missing.
        /// </summary>
        private IQvCharacteristic GetCellCharacteristic(ICrTupleElementCell cell)
        {
            IQvCharacteristic CellCharacteristic = null;
            // A null cell yields null on both paths, because the service check receives a null
            // grid and the tuple path tests the cell.
            if (!CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(cell?.Grid))
            {
                if (cell != null)
                {
                    CellCharacteristic = cell.TupleElement.getCharacteristic();
                }
            }
            else
            {
                if (!(cell?.Grid?.ModelItem is EaItemGrid item))
                {
                    return null;
                }

                INewLineGrid newLineGrid = item.NewLineGrid;
                if (newLineGrid == null)
                {
                    return null;
                }

                ITableDesignMatrix matrix = item.Grid?.GetTableDesignManager()?.getMatrix();

                if (matrix == null)
                {
                    return null;
                }

                // Headers are refreshed from the current table design matrix before members are
                // resolved, so the header chosen by column below matches the present layout.
                newLineGrid.updateHeaders(matrix);

                // An empty set of cell infos means no new line holds input, so no header is
                // needed.
                Dictionary<int, List<INewLineCellInfo>> infos = EaNewLinesCellInfoExtractor.GetCellInfos(item, true);

                if (infos == null || infos.Count == 0)
                {
                    return null;
                }

                // Resolving members updates the new line grid with the typed members before its
                // header is read.
                new CrNewLinesCheckService().ResolveMembers(newLineGrid, matrix, infos, false);

                int column = cell.GridColumn;

                // Header index equals the grid column of the cell.
                IDataGridHeader header = newLineGrid.getHeader(column);

                if (header == null)
                {
                    return null;
                }

                CellCharacteristic = header.getCharacteristic();
            }

            return CellCharacteristic;
        }

        /// <summary>
        /// A null Text becomes an empty string, so callers only need to test for empty.
        /// </summary>
        private string GetCellText(IRange range)
        {
            return (range.Text ?? "").ToString();
        }

        private void HandleAutoComplete()
        {
        }
        #endregion

        /// <summary>
        /// Set from outside. Null means standalone, and all container logic in this class is then
        /// skipped.
        /// </summary>
        public EaItemGridContainer GridContainer { get => _gridContainer; set => _gridContainer = value; }
        public int Offset
        {
            get => _offset;
            set => _offset = value;
        }

        /// <summary>
        /// Set if handling combined crosstabs or if formatting is needed
        /// </summary>
        public List<IQvCharacteristic> RowsCharacteristics { get; private set; }

        /// <summary>
        /// Set if handling combined crosstabs or if formatting is needed
        /// </summary>
        public List<CrQvCharacteristic> RowsDimensions { get; private set; }

        /// <summary>
        /// Needed when setting dimension filters on other datasources.
        /// </summary>
        /// <param name="axis"></param>
        public void SetCharacteristics(CrQvAxis.AxisEnum axis)
        {
            // Filled only on first call and kept afterwards; CreateRenderStructure resets it to
            // null so the next call reads the axis again.
            if (RowsCharacteristics == null)
            {
                RowsCharacteristics = DataProvider.CrQueryView.GetAxis(axis).GetCharacteristics();
            }
        }

        /// <summary>
        /// Needed when removing data.
        /// </summary>
        /// <param name="axis"></param>
        public void SetDimensions(CrQvAxis.AxisEnum axis)
        {
            // Same rule as SetCharacteristics: read once from the axis, then kept until
            // CreateRenderStructure resets it.
            if (this.RowsDimensions == null)
            {
                this.RowsDimensions = DataProvider.CrQueryView.GetAxis(axis).GetDimensions();
            }
        }
        
        /// <summary>
        /// When set, the next ClearRanges call clears formatting too, even if formatting flags are
        /// off. The moved-range branch resets it after that one use.
        /// </summary>
        public bool ClearDependentRange { get => _clearDependentRange; set => _clearDependentRange = value; }

        /// <summary>
        /// Calculates the row offset of this crosstab relative to the maximum fixed rows of the grid container.
        /// </summary>
        public void CalculateOffset()
        {
            // Offset lets a short crosstab line up with the container's tallest header. With
            // FixedRowsMax 3 and 1 fixed row here, Offset is 2. A FixedRowsMax of -1 means not yet
            // known and keeps Offset at 0.
            Offset = 0;
            if (GridContainer == null)
            {
                return;
            }

            if (GridContainer.FixedRowsMax != -1)
            {
                Offset = GridContainer.FixedRowsMax - Grid.getFixedRowsCount();
            }
        }

        /// <summary>
        /// If a refresh is done on this dataprovider those other dataproviders have to be refreshed to so we needed them.
        /// </summary>
        public override List<CrQueryView> RetrieveDependentQueryViews()
        {
            // Returns one query view per dependent crosstab in the container's order, so
            // refreshing this provider also refreshes them.
            List<CrQueryView> crQueryViews = new List<CrQueryView>();
            foreach (EaItemGrid crosstab in GridContainer.Dependents)
            {
                crQueryViews.Add(crosstab.DataProvider.CrQueryView);
            }
            return crQueryViews;
        }

        /// <summary>
        /// Indicates if the it has to be redisplayed.
        /// </summary>
        /// <returns></returns>
        public bool DoIWantToRedisplay()
        {
            // A paused data provider blocks redisplay even when an update is pending.
            return _updateNecessary && !DataProvider.IsRedisplayPaused;
        }

        /// <summary>
        /// Collects the data providers whose result sets should be fetched together.
        /// </summary>
        /// <param name="cListDpsForResultSetGet"></param>
        public void GetObjectsForMassCall(List<ICrDataProvider> cListDpsForResultSetGet)
        {
            // Only grids that will actually redisplay add their provider, so result sets are
            // fetched for them in one batch.
            if (DoIWantToRedisplay())
            {
                cListDpsForResultSetGet.Add(DataProvider);
            }
        }

        /// <summary>
        /// Called before the command to redisplay all models. PrepareRedisplay, SetRangeGranted, Redisplay, FinalizeRedisplay are called.
        /// 
        /// <para>Call this method separately if all PrepareRedisplay's need to be called before any redisplay took place e.g. if the size
        /// depends on the result sets of all items.</para>
        /// </summary>
        public void PrepareRedisplay()
        {
            // Starts a new cycle, so any old full-clear mark must not suppress clearing in
            // SetRangeGranted.
            _allRangesCleared = false;

            EaRange rangeRequestedOrIsRangeRequired;
            // After a request from outside the requested range is the base; otherwise the
            // previously required range is. A clone keeps the source untouched.
            if (_rangeRequestedUpdated)
            {
                rangeRequestedOrIsRangeRequired = EaRangeRequested.Clone();
                _headersRemoved = false;
            }
            else
            {
                rangeRequestedOrIsRangeRequired = EaRangeRequired.Clone();
            }

            // Without a redraw only the base is stored as the required range, so a later cycle
            // starts from it.
            if (!DoIRedraw())
            {
                EaRangeRequired = rangeRequestedOrIsRangeRequired;
                return;
            }

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoTicker.StartTime("EaItemGrid.PrepareRedisplay");
            }

            // P and Q are cloned because PrepareRedraw moves Q in place.
            EaCell P = rangeRequestedOrIsRangeRequired.P.Clone();
            EaCell Q = rangeRequestedOrIsRangeRequired.Q.Clone();

            // Refreshes the provider's new line state before AreNewLinesEnabled is read below.
            DataProvider.UpdateNewLinesEnabled();

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoTicker.StartTime("EaItemGrid.PrepareRedisplay.IsResultSetAvailable");
            }
            // Also publishes the container's HasAvailableData when this grid is the master, which
            // dependents read in IsRenderStructureNeeded.
            bool isResultSetAvailable = AreGridLinesAvailable();
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write(CoTicker.EndTime("EaItemGrid.PrepareRedisplay.IsResultSetAvailable") + ": EaItemGrid.PrepareRedisplay.IsResultSetAvailable", CoLogger.Severity.Verbose);
            }

            // With grid lines, Q is stretched to the grid size. Without them, the required range
            // shrinks to the single cell P, where Render writes the in-place message.
            if (isResultSetAvailable)
            {
                PrepareRedraw(P, Q);
                EaRangeRequired = new EaRange(P, Q);
            }
            else
            {
                Q.Row = P.Row;
                Q.Col = P.Col;
                EaRangeRequired = new EaRange(P, Q);
            }

            // Must be set before redisplaying blocks.
            _headersRemoved = false;

            // When the provider does not allow new lines, the grid drops them before it is
            // rendered.
            if(!DataProvider.AreNewLinesEnabled)
            {
                Grid.DeactivateNewLines();
            }

            // The drop-down helpers are created only once. Later cycles keep the existing
            // instances and their range settings.
            if (HeaderCellDropDownItem == null)
            {
                EaHeaderCellDropDownItem newHeaderCellDropDownItem = new EaHeaderCellDropDownItem(this, nameof(HeaderCellDropDownItem));
                newHeaderCellDropDownItem.RegisterContextChanged();
                newHeaderCellDropDownItem.EaRangeRequested = EaRangeRequested;
                newHeaderCellDropDownItem.EaRange = EaRangeRequired;
                HeaderCellDropDownItem = newHeaderCellDropDownItem;
            }

            // Created the same way as the header drop-down, sharing the requested range and
            // starting on the required range.
            if (AttributePlanningCellDropDownItem == null)
            {
                EaAttributePlanningCellDropDownItem newAttributePlanningItem = new EaAttributePlanningCellDropDownItem(this, nameof(AttributePlanningCellDropDownItem));
                newAttributePlanningItem.RegisterContextChanged();
                newAttributePlanningItem.EaRangeRequested = EaRangeRequested;
                newAttributePlanningItem.EaRange = EaRangeRequired;
                AttributePlanningCellDropDownItem = newAttributePlanningItem;
            }

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write(string.Format("{1}: EaItemGrid.PrepareRedisplay() for {0}", Key.StringValue, CoTicker.EndTime("EaItemGrid.PrepareRedisplay")), CoLogger.Severity.Verbose);
            }
        }

        /// <summary>
        /// Called when procesing PrepareRedisplay()
        /// 
        /// <para>Can be overriden from subclass e.g. gridcontainer</para>
        /// </summary>
        protected virtual void PrepareRedraw(EaCell P, EaCell Q)
        {
            // Settings are filled before initMatrix, so the matrix is built with the current
            // hierarchy and new line placement settings.
            ICrGrid grid = Grid;
            FillGridSettings(grid.Settings);
            bool showNewLinesOnTop = new PlanningConfiguration().ShowNewLinesOnTop.Value;
            grid.Settings.ShowNewLinesOnTop = showNewLinesOnTop;

            //recalculate characteristic cache, as resultset and grid size.
            _characteristicMemberLookup = null;
            // The characteristic member cache is reset just before initMatrix, because the matrix
            // and result set may now differ in size and content.
            grid.initMatrix();

            int rows = grid.getRowsCount();
            int cols = grid.getColumnsCount();

            // Q is counted from P by the grid size. P at row 5, column 2 with 10 rows and 4
            // columns gives Q at row 14, column 5.
            Q.Row = P.Row + rows - 1;
            Q.Col = P.Col + cols - 1;

            // A grid with zero rows or columns would put Q before P, so Q is held at P and the
            // range is never inverted.
            if (Q.Row < P.Row)
            {
                Q.Row = P.Row;
            }
            if (Q.Col < P.Col)
            {
                Q.Col = P.Col;
            }
        }

        /// <summary>
        /// Public setter for _updateNecessary. Setting true makes DoIWantToRedisplay true unless
        /// the provider pauses redisplay.
        /// </summary>
        public void SetUpdateNecessary(bool value)
        {
            _updateNecessary = value;
        }

        public void ClearRange()
        {
            // Marking the range as fully cleared stops SetRangeGranted from clearing it a second
            // time.
            EaRange.GetXlRange().Clear();
            _allRangesCleared = true;
        }

        public void ClearContents()
        {
            // Clears values only and leaves formatting and the full-clear mark unchanged.
            EaRange.GetXlRange().ClearContents();
        }

        /// <summary>
        /// Called after PrepareRedisplay() to clear all necesarry ranges.
        /// (e.g. remove formattings).
        /// </summary>
        /// <param name="rangeGranted"></param>
        /// <param name="redisplayHelper"></param>
        /// <param name="cuttingEnum"></param>
        public void ClearRanges(EaRange rangeGranted, IEaRedisplayHelper redisplayHelper, EaItemCuttingEnum cuttingEnum)
        {
            // Removes whatever the old range leaves behind once the granted range is known. A new
            // sheet or a new top-left cell clears the whole old range. Otherwise only the strip to
            // the right and the strip below that fall outside the granted range are cleared. COM
            // failures while clearing are only logged.
            EaClearRangeConfig clearRangeConfig = new EaClearRangeConfig();

            CoLogger.Write("Old range " + EaRange.GetLoggerString(), CoLogger.Severity.Information);
            CoLogger.Write("New range granted " + rangeGranted.GetLoggerString(), CoLogger.Severity.Information);
            // A null EaRange means the crosstab has never been displayed, so nothing is left to
            // clear.
            if (EaRange == null)
            {
                return; // We haven't been displayed at all.
            }

            // Another sheet or another top-left cell means no old cell is reused, so all of them
            // are cleared.
            if (rangeGranted.Worksheet.PioneerSheetId != EaRange.PioneerSheetId || !rangeGranted.P.IsEqual(EaRange.P))
            {
                // This clears all cells of the old range so that text and formatting from these cells is removed.
                EaRange rangeToClear = EaRange.Clone();
                CoLogger.Write("Range to be cleared " + rangeToClear.GetLoggerString(), CoLogger.Severity.Information);
                clearRangeConfig.EaRange = rangeToClear;
                // Setting the mark stops SetRangeGranted from clearing the same cells again.
                _allRangesCleared = true;

                try
                {
                    // && binds tighter than ||, so a full clear happens when both format flags are
                    // true or when a dependent range is marked. With formatting on and number
                    // formats off and no mark, only contents are cleared.
                    if (ApplyFormatting.BoolValue && ApplyNumberFormats.BoolValue || _clearDependentRange)
                    {
                        clearRangeConfig.ClearAll = true;
                        if (_clearDependentRange)
                        {
                            // The dependent mark counts for one clear only.
                            _clearDependentRange = false;
                        }
                    }
                    else
                    {
                        clearRangeConfig.ClearContent = true;
                    }

                    redisplayHelper.ClearRange(clearRangeConfig);
                }
                catch (COMException exc)
                {
                    CoLogger.Write(exc, CoLogger.Severity.Error);
                }
            }
            else
            {
                // Same position, no redraw and no conflict with another item means the cells are
                // still valid.
                if (!DoIRedraw() && cuttingEnum == EaItemCuttingEnum.NoConflictWithAOItem)
                {
                    return;
                }

                // Same rule as above for a full or contents-only clear. This branch does not reset
                // the dependent mark.
                if (ApplyFormatting.BoolValue && ApplyNumberFormats.BoolValue || _clearDependentRange)
                {
                    clearRangeConfig.ClearAll = true;
                }
                else
                {
                    clearRangeConfig.ClearContent = true;
                }

                // Shrinking width clears the columns right of the granted range over all old rows.
                // With old Q column 10 and new Q column 7, columns 8 to 10 are cleared.
                if (EaRange != null && rangeGranted.Q.Col < EaRange.Q.Col)
                {
                    // Clear the columns that are outside the new range from the right.
                    EaRange rangeToClear = EaRange.Clone();
                    rangeToClear.P.Col = rangeGranted.Q.Col + 1;
                    clearRangeConfig.EaRange = rangeToClear;
                    CoLogger.Write("Columns to be cleared " + rangeToClear.GetLoggerString(), CoLogger.Severity.Information);
                }
                // The config has a range only if one of the shrink checks set it.
                if (clearRangeConfig.EaRange != null)
                {
                    try
                    {
                        redisplayHelper.ClearRange(clearRangeConfig);
                    }
                    catch (COMException exc)
                    {
                        CoLogger.Write(exc, CoLogger.Severity.Error);
                    }
                }

                // Shrinking height clears the rows below the granted range. With old Q row 30 and
                // new Q row 25, rows 26 to 30 are cleared.
                if (EaRange != null && rangeGranted.Q.Row < EaRange.Q.Row)
                {
                    // Clear the rows that are outside the new range from the bottom.
                    EaRange rangeToClear = EaRange.Clone();
                    rangeToClear.P.Row = rangeGranted.Q.Row + 1;
                    clearRangeConfig.EaRange = rangeToClear;
                    CoLogger.Write("Rows to be cleared " + rangeToClear.GetLoggerString(), CoLogger.Severity.Information);
                }
                if (clearRangeConfig.EaRange != null)
                {
                    try
                    {
                        redisplayHelper.ClearRange(clearRangeConfig);
                    }
                    catch (COMException exc)
                    {
                        CoLogger.Write(exc, CoLogger.Severity.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Called after PrepareRedisplay(). Takes over the granted range and clears the old one if necessary.
        /// </summary>
        /// <param name="rangeGranted"></param>
        /// <param name="redisplayHelper"></param>
        /// <param name="cuttingEnum"></param>
        public void SetRangeGranted(EaRange rangeGranted, IEaRedisplayHelper redisplayHelper, EaItemCuttingEnum cuttingEnum)
        {
            // Accepts the range granted for this cycle. If the range changed and no update was
            // pending, a redisplay is forced and prepared again. The old range is then cleared
            // unless ClearRanges already cleared it all, and finally EaRange becomes the granted
            // range.
            if (!rangeGranted.IsEqual(EaRange))
            { // Has the range changed?
                if (!_updateNecessary)
                {
                    // An offline provider without a conflict keeps its old content; otherwise the
                    // size change has to be redrawn.
                    if (!DataProvider.IsOffline() || cuttingEnum != EaItemCuttingEnum.NoConflictWithAOItem)
                    {
                        // The range has changed. This means we have to redisplay our crosstab.
                        _updateNecessary = true;
                        // Preparing again recomputes the required range now that an update is
                        // pending.
                        PrepareRedisplay();
                    }
                }
            }

            // Without a redraw the old range stays assigned and nothing is cleared.
            if (!DoIRedraw())
            {
                return;
            }

            // Remove all remaining data from the old area.
            SetUpdateNecessary(true);

            // Skipped when ClearRanges or ClearRange already cleared everything in this cycle.
            if ((EaRange != null) && !_allRangesCleared)
            {
                try
                {
                    // Protected sheets are left untouched, because clearing would fail there.
                    if (EaRange.Worksheet.Protected == false)
                    {
                        EaClearRangeConfig clearRangeConfig = new EaClearRangeConfig {EaRange = EaRange};

                        if (ApplyFormatting.BoolValue && ApplyNumberFormats.BoolValue)
                        {
                            clearRangeConfig.ClearAll = true;
                        }
                        else
                        {
                            clearRangeConfig.ClearContent = true;
                        }

                        redisplayHelper.ClearRange(clearRangeConfig);
                    }
                }
                catch (COMException exc)
                {
                    // The failure is reported to the user with the item description and the
                    // range's debug text, and the granted range is still taken over below.
                    CoMessengerConfig messengerConfig = new CoMessengerConfig(CoeMessageType.Error, 103021)
                    {
                        Var1 = Description.StringValue,
                        Var2 = EaRange._Debug,
                        Exception = exc
                    };
                    EaSession.Instance.Messenger.Add(messengerConfig);
                }
            }

            // From here on every offset is counted from the granted range.
            EaRange = rangeGranted;
        }

        /// <summary>
        /// Called after SetRangeGranted(). Render occur in this method.
        /// </summary>
        /// <param name="redisplayHelper"></param>
        public virtual void Redisplay(IEaRedisplayHelper redisplayHelper)
        {
            // Clears the range and renders the grid into it when a redraw is due. The sheet is
            // activated for this, and the user's previous selection is put back afterwards.
            // Protected sheets and failed clears skip rendering.
            if (!IsDisplayed)
            {
                return;
            }

            IRange xlSelectedRange = null;
            if (DoIRedraw())
            {
                try
                {
                    bool skipRender = false;
                    if (EaRange.Worksheet.Protected == false)
                    {
                        // The current selection is saved because activating the sheet and
                        // rendering can change it.
                        xlSelectedRange = EaSession.Instance.XlApplication.SelectionAsRange;

                        EaRange.GetXlRange().Worksheet.Activate();

                        try
                        {
                            EaClearRangeConfig clearRangeConfig = new EaClearRangeConfig
                            {
                                EaRange = EaRange
                            };

                            // The formatting flags choose between a full clear and a contents-only
                            // clear. The contents-only clear needs the hierarchy number formats
                            // removed separately, since it keeps formats.
                            if (ApplyFormatting.BoolValue && ApplyNumberFormats.BoolValue)
                            {
                                clearRangeConfig.ClearAll = true;
                            }
                            else
                            {
                                clearRangeConfig.ClearContent = true;
                                _renderStructure?.ClearHierarchyNumberFormat(EaRange);
                            }

                            redisplayHelper.ClearRange(clearRangeConfig);
                        }
                        catch (COMException exc)
                        {
                            CoMessengerConfig messengerConfig = new CoMessengerConfig(CoeMessageType.Error, 103006)
                            {
                                Var1 = Description.StringValue,
                                Var2 = EaRange._Debug,
                                Exception = exc
                            };
                            EaSession.Instance.Messenger.Add(messengerConfig);
                            // A failed clear skips rendering, so the crosstab is not drawn over
                            // stale cells.
                            skipRender = true;
                        }
                    }
                    else
                    {
                        // On a protected sheet nothing is cleared or rendered.
                        skipRender = true;
                    }

                    // Main Methode: Render
                    if (!skipRender)
                    {
                        // The requested-range mark is cleared only after a render that was not
                        // skipped.
                        Render();
                        _rangeRequestedUpdated = false;
                    }
                }
                catch (COMException exc)
                {
                    // COM errors from the whole redraw become a warning naming the item key and
                    // the error message.
                    CoMessengerConfig messengerConfig =
                        new CoMessengerConfig(CoeMessageType.Warning, exc)
                        {
                            NotificationID = 103027,
                            Var1 = Key.StringValue,
                            Var2 = exc.Message
                        };
                    EaSession.Instance.Messenger.Add(messengerConfig);
                }
                finally
                {
                    // The saved selection is selected again. COM errors here are ignored, because
                    // the selection may no longer exist.
                    if (xlSelectedRange != null)
                    {
                        try
                        {
                            xlSelectedRange.Select();
                        }
                        catch (COMException)
                        {

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Call the collumn width renderer.
        /// </summary>
        public void RedisplaySize()
        {
            // Column widths are only rendered when the provider is ready and a render structure
            // exists.
            if (AreGridLinesAvailableAndOnline())
            {
                _renderStructure.RenderSize();
            }
        }

        /// <summary>
        /// Synchronizes the range of this item with the changed target and marks overlapping items for update.
        /// </summary>
        /// <param name="cNamedRangeChanged"></param>
        /// <param name="xlTarget"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public bool SyncRange(ref bool cNamedRangeChanged, IRange xlTarget, EaMultiRange target)
        {
            // Syncs the stored range with a changed worksheet target through the item helper. When
            // the named range changed, this crosstab and every other item on the same sheet whose
            // range overlaps its range are marked for update. Events are ignored during the sync,
            // so changes it makes do not mark the item again.
            bool returnValue = true;

            if (EaRange != null)
            {
                mIgnoreEvents = true;
                try
                {
                    returnValue = _itemHelper.SyncRange(ref cNamedRangeChanged, xlTarget, target);

                    if (cNamedRangeChanged)
                    {
                        // Each overlapping item on the sheet is marked, together with this one, so
                        // both redraw the shared cells.
                        foreach (IEaItem overlappingItem in
                                 ((EaWorksheet)ModelWbApplication.ItemManager.ItemsByContainer[EaRange.Worksheet.Worksheet]).ItemList.Cast<IEaItem>()
                                 .Where(item => !item.Equals(this) && item.EaRange != null && item.EaRange.Overlaps(EaRange)))
                        {
                            SetUpdateNecessary(true);
                            overlappingItem.SetUpdateNecessary(true);
                        }
                    }
                }
                finally
                {
                    // Reset in finally, so an exception in the sync cannot leave events switched
                    // off.
                    mIgnoreEvents = false;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Asks the server for members that match a text in one presentation. A member is kept when
        /// its result set text, its text or its name equals the input. If nothing matches, names
        /// are compared again with leading zeros removed. A null presentation or an exception gives
        /// an empty or partial list.
        /// </summary>
        private List<IQvCharacteristicMember> GetCharacteristicMemberIntern(IQvCharacteristic characteristic, string memberText, CrPresentation presentation)
        {
            IMemberAccessMode memberAccessModeBackup = characteristic.getMemberAccessMode();
            // The access mode is set on the query view's wrapper for this characteristic and reset
            // in finally.
            EaAccessModeHelper.SetMemberAccessMode(DataProvider.CrQueryView.GetCharacteristic(characteristic));

            List<IQvCharacteristicMember> memberList = new List<IQvCharacteristicMember>();
            try
            {
                ISingleMember selMember = (ISingleMember)characteristic.createSelectionComponent(Selection.ComponentType.SINGLE_MEMBER);
                ILiteralMember literalMember = characteristic.createPresentationLiteralMember();
                if (presentation != null)
                {
                    // The literal carries the text in the given presentation and is the
                    // single-member filter for getMembers.
                    literalMember.setValue(presentation.Presentation, memberText);
                    selMember.set(literalMember);

                    java.util.List list = null;
                    list = characteristic.getMembers(selMember);

                    java.util.Iterator it = list.iterator();
                    while (it.hasNext())
                    {
                        IQvCharacteristicMember member = (IQvCharacteristicMember)it.next();
                        if (member != null)
                        {
                            // The three comparisons are tried in order, and a member is added once
                            // at its first hit.
                            if (CrBicsTextHelper.GetResultSetText(presentation, member) == memberText)
                            {
                                memberList.Add(member);
                            }
                            else if (member.getText() == memberText)
                            {
                                memberList.Add(member);
                            }
                            else if (member.getName() == memberText)
                            {
                                memberList.Add(member);
                            }
                        }
                    }
                    // Leading zeros are ignored only when no exact match was found: the name
                    // "00042" then matches the input "42".
                    if (memberList.Count == 0)
                    {
                        // try again ignoring leading zeros
                        it = list.iterator();
                        while (it.hasNext())
                        {
                            IQvCharacteristicMember member = (IQvCharacteristicMember)it.next();
                            if (member.getName().TrimStart('0') == memberText.TrimStart('0'))
                            {
                                memberList.Add(member);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; members collected before the error are still
                // returned.
                CoLogger.Write(ex, CoLogger.Severity.Warning);
            }
            finally
            {
                // restore previous member access mode information
                if (memberAccessModeBackup != null)
                {
                    // Restoring the access mode and turning off the new line access mode keeps
                    // later lookups on the characteristic's normal mode.
                    characteristic.setMemberAccessMode(memberAccessModeBackup);
                }

                if (characteristic is IQvCharacteristicMemberPlanning modified &&
                    modified.isNewLineAccessModeSupported())
                {
                    modified.setNewLineAccessModeEnabled(false);
                }
            }

            return memberList;
        }

        /// <summary>
        /// Key-first member lookup. It tries the result set cache by external key, then the cache
        /// by text, then the server by the key presentation and then by a plain key variant of a
        /// display key. If the text fallback flag is set, it ends with a text lookup.
        /// </summary>
        private List<IQvCharacteristicMember> GetCharacteristicMemberWithKeyPresentation(IQvCharacteristic characteristic, string memberText, CrPresentation presentation, bool fallbackToTextPresentation)
        {
            string memberTextInternal = memberText;
            // Upper-casing applies only to the server lookups; the cache lookups use the text as
            // typed.
            if (new PlanningConfiguration().IgnoreCaseForNewLineCharacteristics.Value)
            {
                memberTextInternal = memberText.ToUpperInvariant();
            }

            List<IQvCharacteristicMember> queryMemberList = new List<IQvCharacteristicMember>();
            IUnmodifiableList infoObjectMemberPresentations = characteristic.getPresentations();
            // The key presentation is chosen to fit the typed text.
            CrPresentation keyPresentation =
                DataProvider.CrQueryView.GetCharacteristic(characteristic).GetKeyPresentationForInputParsing(memberText);

            CrResultSetCache.MemberCacheValue memberValue =
                DataProvider.CrQueryView.GetCreateResultSetCache().GetDimensionMemberCacheValueByExternalKey(characteristic, memberText);
            if (memberValue != null)
            {
                if (memberValue.Count > 0)
                {
                    queryMemberList.Add(memberValue.FirstMember);
                }
                // More than one cached member adds a null after the first member, so the list then
                // holds two entries: the first member and null.
                if (memberValue.Count > 1)
                {
                    queryMemberList.Add(null);
                }
            }

            // The text cache is tried only when the key cache gave nothing.
            if (queryMemberList.Count == 0)
            {
                memberValue =
                     DataProvider.CrQueryView.GetCreateResultSetCache().GetDimensionMemberCacheValueByText(characteristic, memberText);
                if (memberValue != null)
                {
                    if (memberValue.Count > 0)
                    {
                        queryMemberList.Add(memberValue.FirstMember);
                    }
                    if (memberValue.Count > 1)
                    {
                        queryMemberList.Add(null);
                    }
                }

                if (queryMemberList.Count == 0)
                {
                    queryMemberList = GetCharacteristicMemberIntern(characteristic, memberTextInternal, keyPresentation);

                    if (queryMemberList == null || queryMemberList.Count == 0)
                    {
                        // A display key that found nothing is retried as the plain key variant,
                        // but only if the characteristic offers that presentation.
                        CrPresentation alternativeKeyPresentation = null;
                        if (keyPresentation.Equals(CrPresentation.Constants.DISPLAY_KEY_NOT_COMPOUND))
                        {
                            alternativeKeyPresentation = CrPresentation.Constants.KEY_NOT_COMPOUND;
                        }
                        else if (keyPresentation.Equals(CrPresentation.Constants.DISPLAY_KEY))
                        {
                            alternativeKeyPresentation = CrPresentation.Constants.KEY;
                        }
                        else if (keyPresentation.Equals(CrPresentation.Constants.DISPLAY_KEY_MIXED_COMPOUNDMENT))
                        {
                            alternativeKeyPresentation = CrPresentation.Constants.KEY;
                        }

                        if (alternativeKeyPresentation != null && infoObjectMemberPresentations.contains(alternativeKeyPresentation))
                        {
                            queryMemberList = GetCharacteristicMemberIntern(characteristic, memberTextInternal, alternativeKeyPresentation);
                        }
                    }

                    // The text lookup is called with its key fallback off, so the two lookups
                    // cannot call each other without end.
                    if ((queryMemberList == null || queryMemberList.Count == 0) && fallbackToTextPresentation)
                    {
                        queryMemberList = GetCharacteristicMemberWithTextPresentation(characteristic, memberText, presentation, false);
                    }
                }
            }
            return queryMemberList;
        }

        /// <summary>
        /// Text-first member lookup. It tries the cache by text, then the cache by external key,
        /// then the server with the characteristic's text presentation, TEXT and SHORT_TEXT, and
        /// finally the key lookup if the flag allows it.
        /// </summary>
        private List<IQvCharacteristicMember> GetCharacteristicMemberWithTextPresentation(IQvCharacteristic characteristic, string memberText, CrPresentation presentation, bool iFallbackToKeyPresentation)
        {
            List<IQvCharacteristicMember> queryMemberList = new List<IQvCharacteristicMember>();
            IUnmodifiableList infoObjectMemberPresentations = characteristic.getPresentations();

            CrQvCharacteristic qvCharacteristic = DataProvider.CrQueryView.GetCharacteristic(characteristic);

            CrResultSetCache.MemberCacheValue memberValue =
                DataProvider.CrQueryView.GetCreateResultSetCache().GetDimensionMemberCacheValueByText(characteristic, memberText);
            if (memberValue != null)
            {
                if (memberValue.Count > 0)
                {
                    queryMemberList.Add(memberValue.FirstMember);
                }
                if (memberValue.Count > 1)
                {
                    queryMemberList.Add(memberValue.FirstMember);
                }
            }

            // A cache hit returns at once without a server call.
            if (queryMemberList.Count != 0)
                return queryMemberList;

            memberValue =
                DataProvider.CrQueryView.GetCreateResultSetCache().GetDimensionMemberCacheValueByExternalKey(characteristic, memberText);
            if (memberValue != null)
            {
                if (memberValue.Count > 0)
                {
                    queryMemberList.Add(memberValue.FirstMember);
                }
                if (memberValue.Count > 1)
                {
                    queryMemberList.Add(memberValue.FirstMember);
                }
            }

            if (queryMemberList.Count != 0)
                return queryMemberList;

            // A server lookup with the characteristic's own text presentation;
            // GetCharacteristicMemberIntern returns an empty list when that presentation is null.
            queryMemberList = GetCharacteristicMemberIntern(characteristic, memberText, qvCharacteristic.GetTextPresentation());

            if (qvCharacteristic.GetTextPresentation() != null)
            {
                if (queryMemberList == null || queryMemberList.Count == 0)
                {
                    // TEXT and SHORT_TEXT are tried only when they differ from the presentation
                    // already used and the characteristic offers them.
                    if (!qvCharacteristic.GetTextPresentation().Equals(CrPresentation.Constants.TEXT) &&
                        infoObjectMemberPresentations.contains(Presentation.TEXT))
                    {
                        queryMemberList = GetCharacteristicMemberIntern(characteristic, memberText, CrPresentation.Constants.TEXT);
                    }
                }

                if (queryMemberList == null || queryMemberList.Count == 0)
                {
                    if (!qvCharacteristic.GetTextPresentation().Equals(CrPresentation.Constants.SHORT_TEXT) &&
                        infoObjectMemberPresentations.contains(Presentation.SHORT_TEXT))
                    {
                        queryMemberList = GetCharacteristicMemberIntern(characteristic, memberText, CrPresentation.Constants.SHORT_TEXT);
                    }
                }
            }

            // Passing false stops the key lookup from falling back to text again.
            if ((queryMemberList == null || queryMemberList.Count == 0) && iFallbackToKeyPresentation)
            {
                queryMemberList = GetCharacteristicMemberWithKeyPresentation(characteristic, memberText, presentation, false);
            }
            return queryMemberList;
        }

        /// <summary>
        /// Gets a second chance to find the query member,
        /// it uses the CrResultCache for a faster way to find the member AND
        /// it tries the text presentation if it is set to key presentation cause it may be a new entered member
        /// </summary>
        /// <param name="characteristic"></param>
        /// <param name="memberText"></param>
        /// <param name="presentation"></param>
        /// <returns></returns>
        private List<IQvCharacteristicMember> GetCharacteristicMember(IQvCharacteristic characteristic, string memberText, CrPresentation presentation)
        {
            // A key presentation searches by key first and text second; any other presentation
            // searches by text first and key second.
            List<IQvCharacteristicMember> queryMemberList;

            if (presentation.IsKeyPresentation)
            {
                queryMemberList = GetCharacteristicMemberWithKeyPresentation(characteristic, memberText, presentation, true);
            }
            else
            {
                queryMemberList = GetCharacteristicMemberWithTextPresentation(characteristic, memberText, presentation, true);
                if ((queryMemberList == null || queryMemberList.Count == 0))
                {
                    // If both lookups found nothing, the member with key "#" is looked up and
                    // accepted only if its text equals the typed text.
                    List<IQvCharacteristicMember> queryMemberList2 = GetCharacteristicMemberWithKeyPresentation(characteristic, "#", presentation, false);
                    if (queryMemberList2 != null && queryMemberList2.Count > 0 && queryMemberList2[0].getText().Equals(memberText))
                    {
                        queryMemberList = queryMemberList2;
                    }
                }
            }

            // Distinct removes repeats that the merged lookups can produce, keeping the first
            // occurrence order.
            if (queryMemberList?.Count > 1)
            {
                queryMemberList = queryMemberList.Distinct().ToList();
            }

            return queryMemberList;
        }

        public bool HandleSheetChange(IRange xlRange, EaMultiRange target, ILockUnlockInfo lockUnlockInfo)
        {
            // Plain sheet changes are never treated as a dependent group range.
            return HandleSheetChange(xlRange, target, false, lockUnlockInfo);
        }

        /// <summary>
        /// Handles every change of the model data present
        /// 1. Avaible for any table design formulas
        /// 2. Enable data entry formulas
        /// 3. Update reintroduced Attribute members
        /// 4. New Line values
        /// </summary>
        /// <param name="xlRange"></param>
        /// <param name="target"></param>
        /// <param name="isDependentsRange">True if the range is the dependent group range in a gridcontainer; if this flag is set, only
        ///   the cell values for new lines will be updated.</param>
        /// <returns></returns>
        public bool HandleSheetChange(IRange xlRange, EaMultiRange target, bool isDependentsRange, ILockUnlockInfo cLockUnlockInfo)
        {
            
            // Collects all effects of one sheet change first and applies them afterwards. For each
            // cell where a changed range meets the crosstab, it finds the grid cell and queues
            // data values, new line text, formula changes and formula deletions. The queued
            // formula commands then run once each, values are written to the query view and the
            // new line check runs. Returns whether table design formulas were touched.
            bool hasTableDesignFormula = false;
            List<PlanningRsDataCellInfo> rsDataCells = new List<PlanningRsDataCellInfo>();
            List<PlanningNoRsDataCellInfo> rsLessDataCells = new List<PlanningNoRsDataCellInfo>();
            HashSet<CrTdFormulaOperationContext> bulkOfFormulaContext = new HashSet<CrTdFormulaOperationContext>();
            HashSet<ICrGridCell> formulasToBeDeleted = new HashSet<ICrGridCell>();

            // Messages from earlier input are cleared so only problems of this change are shown.
            CrSession.Instance.MessageUi.ClearMessages();

            // Zero-based grid rows touched by the change, each added once, for the new line check
            // at the end.
            List<int> lines = new List<int>();

            foreach (EaRange EaRangeChanged in target.RangeList)
            {
                // EndsWith matches sheet ids whose prefix differs between team sheets.
                if (EaRange.PioneerSheetId.EndsWith(EaRangeChanged.PioneerSheetId)) // we need Ends With because Team-SheetNames differ
                {
                    // The sheet is unlocked at most once per info object; the flag on the info
                    // records that it happened.
                    if (cLockUnlockInfo != null && !cLockUnlockInfo.IsUnlockCalled)
                    {
                        cLockUnlockInfo.CofProtectionHelper.Unlock(EaRange.Worksheet.CofWorksheet);
                        cLockUnlockInfo.IsUnlockCalled = true;
                    }
                    IRange xlRangeChanged = EaRangeChanged.GetXlRange();
                    // A paste that reaches past the last new line grows the grid and EaRange
                    // first, so the loop below covers the pasted rows.
                    IncreaseNewLinesIfNecessary(EaRangeChanged);
                    
                    // Loop Cells
                    for (int Column = Math.Max(EaRange.P.Col, EaRangeChanged.P.Col); Column <= Math.Min(EaRange.Q.Col, EaRangeChanged.Q.Col); Column++)
                    {
                        // Only cells inside both ranges are visited. A crosstab at B2:F10 and a
                        // change at D8:H12 give columns D to F and rows 8 to 10.
                        for (int Row = Math.Max(EaRange.P.Row, EaRangeChanged.P.Row); Row <= Math.Min(EaRange.Q.Row, EaRangeChanged.Q.Row); Row++)
                        {
                            // Zero-based grid position of the cell: row 8 in a crosstab whose top
                            // row is 2 gives grid row 6.
                            int gridRowZeroBasedFromCellChange = Row - EaRange.P.Row;
                            int gridColZeroBasedFromCellChange = Column - EaRange.P.Col;
                            
                            if (!lines.Contains(gridRowZeroBasedFromCellChange))
                            {
                                lines.Add(gridRowZeroBasedFromCellChange);
                            }

                            // In a combined crosstab, rows above Offset belong to the padding that
                            // lines the header up with the container's tallest header.
                            if (GridContainer != null && Grid.ModelItem.IsPartOfGridContainer)
                            {
                                // if we're dealing with a combined crosstab, and the row that has changed is outside of this grid's area, we need to skip this row,
                                // unless the changed row is the header row, in that case the title of the combined crosstab has been changed and we need to
                                // apply that to the sibling crosstab's title as well.
                                TargetCell cell = GridContainer.GetCellInfo(gridRowZeroBasedFromCellChange, this);

                                if (gridRowZeroBasedFromCellChange == -1 ||
                                    gridRowZeroBasedFromCellChange - Offset < 0)
                                {
                                    //check at first if there's a formula and show a message
                                    object formulaAsObject = xlRangeChanged.GetCell(Column - EaRangeChanged.P.Col, Row - EaRangeChanged.P.Row).Formula;
                                    // Padding cells may not carry formulas. Such a cell raises an
                                    // error message and is skipped.
                                    if (formulaAsObject != null && formulaAsObject.ToString().StartsWith("="))
                                    {
                                        string message = CoLanguageOptions.GetLocalizedText("msg.TD.NoFormulaOnFillCells", "Combined crosstabs could contain cells with no meaning and the exclusive purpose to keep the structure of one crosstab. Therefore these cells could not carry any formula.");
                                        CoMessengerConfig messageConfig = new CoMessengerConfig(CoeMessageType.Error, message);
                                        CrSession.Instance.Messenger.Add(messageConfig);
                                        continue;//do not process indendgend fill outside area cells
                                    }

                                    // here we're dealing with a crosstab in the dependency group other than the first. Those in fact don't have headers,
                                    // so we apply the header info from the siblings (while keeping in mind that the first two crosstabs only have one header row). Here we're dealing with a title, which
                                    // is also applied to the first crosstabs header.
                                    gridRowZeroBasedFromCellChange = cell.MatrixRow;
                                    // Dependents have no fixed columns of their own, so the column
                                    // is shifted by the fixed column count to reach the matching
                                    // grid column.
                                    if (Grid.ModelItem.IsDependent)
                                    {
                                        gridColZeroBasedFromCellChange += Grid.getFixedColumnsCount();
                                    }
                                }
                            }

                            ICrGridCell gridCell = null;

                            //see issue BIOFFLINE-1883, avoid server calls triggered by the excel grid cell
                            if(!ModelWbApplication.ChangeDataSourceWhilePauseRefreshActive)
                            {
                                // While data sources change during a paused refresh, no grid cell
                                // is looked up, so the cell stays null and is ignored below.
                                gridCell = Grid.getCell(gridColZeroBasedFromCellChange, gridRowZeroBasedFromCellChange);
                            }

                            // GridCell's type must belong to DataCell
                            if (gridCell is ICrDataCell)
                            {
                                ICrDataCell dataCell = gridCell as ICrDataCell;

                                // A single-cell edit on a virtual data cell is table design input:
                                // a formula is queued or an empty cell queues deletion.
                                if (!isDependentsRange && gridCell.IsVirtual && xlRangeChanged.Count == 1)
                                {
                                    hasTableDesignFormula |= ProcessVirtualCellFormula(xlRangeChanged, Column, EaRangeChanged, Row, gridCell, bulkOfFormulaContext, formulasToBeDeleted);
                                }
                                else // GridCell has no TableDesignFormula
                                {
                                    // A data cell without a result set cell is a new line cell.
                                    // Its text is kept for SetNewLineCellText unless the new lines
                                    // check service handles new lines.
                                    if (dataCell.RsDataCell == null)
                                    {
                                        if (!CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(Grid))
                                        {
                                            PlanningNoRsDataCellInfo info = PrepareNewLineDataCell(xlRangeChanged, EaRangeChanged, Column, Row);
                                            if (info != null)
                                            {
                                                rsLessDataCells.Add(info);
                                            }
                                        }
                                    }
                                    else if (dataCell.RsDataCell.isDataEntryEnabled() && !dataCell.IsLocked)
                                    {
                                        // Only cells open for data entry and not locked are
                                        // written. The value is converted by the cell's base value
                                        // type.
                                        IRsDataCell rsDataCell = dataCell.RsDataCell;
                                        ValueType valueType = rsDataCell.getDataCell().getBaseValueType();
                                        IRange xlCell = xlRangeChanged.GetCell(Column - EaRangeChanged.P.Col, Row - EaRangeChanged.P.Row);

                                        // Typing into an existing data cell can add, change or
                                        // delete a table design formula there.
                                        hasTableDesignFormula = PrepareFormulaAfterSheetChange(isDependentsRange, dataCell, xlCell, gridCell, bulkOfFormulaContext, formulasToBeDeleted);
                                        object cellValue = PrepareDataCellAfterSheetChange(valueType, xlCell);

                                        bool unitIsVisible = dataCell.IsUnitVisible;

                                        rsDataCells.Add(new PlanningRsDataCellInfo(rsDataCell, unitIsVisible, cellValue));
                                    }
                                }
                            }
                            // GridCell is TupleElementCell
                            else if (gridCell is ICrTupleElementCell elementCell)
                            {
                                // Typed new line headers go to the grid's new line text unless the
                                // check service handles them.
                                if (elementCell.IsNewLineCell)
                                {
                                    if (!CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(Grid))
                                    {
                                        ProcessNewLineInput(elementCell, xlRangeChanged, EaRangeChanged, Column, Row);
                                    }
                                }
                                else if (!isDependentsRange && gridCell.IsOnVirtualLine && xlRangeChanged.Count == 1)
                                {
                                    // Process Text for virtual cells
                                    IRange virtualCellRange = xlRangeChanged.GetCell(Column - EaRangeChanged.P.Col, Row - EaRangeChanged.P.Row);
                                    // A single-cell edit on a virtual line is table design text or
                                    // a formula for that cell.
                                    hasTableDesignFormula |= ProcessVirtualCellInput(virtualCellRange, gridCell, bulkOfFormulaContext, formulasToBeDeleted);
                                }
                            }
                            else if (gridCell is ICrTitleCell)
                            {
                                // Title cells only take input when they are virtual and the range
                                // is not a dependent group range.
                                if (!isDependentsRange && gridCell.IsVirtual)
                                {
                                    // Process Text for virtual cells
                                    IRange virtualCellRange = xlRangeChanged.GetCell(Column - EaRangeChanged.P.Col, Row - EaRangeChanged.P.Row);
                                    hasTableDesignFormula |= ProcessVirtualCellInput(virtualCellRange, gridCell, bulkOfFormulaContext, formulasToBeDeleted);
                                }
                            }
                        }
                    }
                }
            }

            // Table Design Planning: Update Formula Context
            if (bulkOfFormulaContext.Any())
            {
                // Update Formulas
                if (EaSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.excel.commands.tabledesign.FormulaNew") is EaCommandTdFormulaNew formulaNew)
                {
                    // All formula contexts of this change run as one FormulaNew command, so the
                    // batch forms a single command execution.
                    formulaNew.FillFormulaOperationContexts(bulkOfFormulaContext);
                    EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(formulaNew);
                    bulkOfFormulaContext.Clear();
                    hasTableDesignFormula = formulaNew.ExecutionResult;
                }
            }

            if (formulasToBeDeleted.Any())
            {
                // Formula deletions also run as one command, after the new formulas.
                if (EaSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.excel.commands.tabledesign.FormulaDelete") is EaCommandTdFormulaDelete formulaDelete)
                {
                    formulaDelete.FillFormulasToBeDeleted(formulasToBeDeleted);
                    EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(formulaDelete);
                    formulasToBeDeleted.Clear();
                    hasTableDesignFormula = formulaDelete.ExecutionResult;
                }
            }

            // Values are written only after the formula commands, one call per collected data
            // cell.
            foreach (PlanningRsDataCellInfo rsDataCellInfo in rsDataCells)
            {
                CrQueryView cBics = DataProvider.CrQueryView;

                CrChangeResult res;
                //Core: SetCellValue has code which concerns a potential value unit error.
                if ((res = CrBicsResultSetHelper.SetCellValue(cBics, rsDataCellInfo.DataCell, rsDataCellInfo.UnitIsVisible, rsDataCellInfo.Value)).ValueChanged)
                {
                    // Fill the list of every '(MEASURE,model)' couple with changed value.
                    if (rsDataCellInfo.DataCell.hasNewValue() && ListOfMeasuresWithNewValues != null)
                    {
                        // Each changed data cell with a new value records its (measure, model)
                        // pair once, paired with (key figure, false); a later change to the same
                        // pair is not recorded again.
                        string measureName = rsDataCellInfo.DataCell?.getDataCell()?.getStructureMember(0).getName();
                        string kfName = rsDataCellInfo.DataCell?.getDataCell()?.getKeyfigure()?.getName();
                        string modelName = cBics.GetName();
                        if (kfName != null)
                        {
                            KeyValuePair<string, string> modelMeasureCouple = new KeyValuePair<string, string>(measureName, modelName);
                            KeyValuePair<string, bool> measureAndFlag = new KeyValuePair<string, bool>(kfName, false);
                            if (!ListOfMeasuresWithNewValues.ContainsKey(modelMeasureCouple))
                            {
                                ListOfMeasuresWithNewValues.Add(modelMeasureCouple, measureAndFlag);
                            }
                        }
                    }
                }
            }

            if (!CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(Grid))
            {
                // New line cells without a result set cell get their typed text only when the
                // check service is off.
                foreach (PlanningNoRsDataCellInfo info in rsLessDataCells)
                {
                    ((CrGrid2)Grid).SetNewLineCellText(info.Column, info.Row, info.Text);
                }
            }

            // Events from the query view are ignored during the new line check so its own changes
            // do not mark the grid again; the previous value is restored afterwards.
            bool? prevIgnoreEvents = IgnoreBicsEvents;
            IgnoreBicsEvents = true;
            try
            {
                // The check runs only for the touched rows and only when the change reached
                // checkable new line cells.
                if (UseCheckNewLines(xlRange))
                {
                    CheckNewLines(false, false, lines, xlRange, false);
                }
            }
            finally
            {
                if (prevIgnoreEvents != null)
                {
                    IgnoreBicsEvents = prevIgnoreEvents.Value;
                }
            }

            return hasTableDesignFormula;
        }

        /// <summary>
        /// True when the new lines check service is active, the check mode is not NONE, this grid
        /// supports new lines and the change covers at least one new line cell that is unknown or
        /// holds an attribute or characteristic member.
        /// </summary>
        private bool UseCheckNewLines(IRange changedExcelRange)
        {
            if (!CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(Grid))
            {
                return false;
            }

            if(NewLineCheckMode.StringValue == "NONE")
            {
                return false;
            }

            if (!(this is EaItemGridWithNewLines item))
            {
                return false;
            }

            // Without a new lines area on the sheet there is nothing to check.
            IRange newLinesRange = EaNewLinesCellInfoExtractor.GetNewLinesRange(item);
            if (newLinesRange == null)
            {
                return false;
            }

            // intersection of the owner range with the changed excel range
            IRange xlRange = newLinesRange.Application.Intersect(changedExcelRange, newLinesRange);

            // no intersection i.e. change not in new lines area
            if (xlRange.Count == 0)
            {
                // An empty intersection means the edit was outside the new lines area.
                return false;
            }
            
            // Positions are made relative to the new lines area. An edit at row 22, column 4 with
            // the area starting at row 20, column 2 is cell (2, 2).
            int firstRow = xlRange.Row - newLinesRange.Row;
            int firstColumn = xlRange.Column - newLinesRange.Column;
            int lastRow = xlRange.LastRow - newLinesRange.Row;
            int lastColumn = xlRange.LastColumn - newLinesRange.Column;

            for (int row = firstRow; row <= lastRow; row++)
            {
                for (int column = firstColumn; column <= lastColumn; column++)
                {
                    // A cell the new line grid does not know is treated as needing a check.
                    IDataGridCell cell = CrNewLinesCheckService.GetDataGridCell(NewLineGrid, row, column);
                    if (cell == null)
                    {
                        return true;
                    }

                    if (cell.isAttributeMemberCell() || cell.isCharacteristicMemberCell())
                    {
                        return true;
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Check the current cell/nl values for consistency.
        /// </summary>
        /// <param name="forceCheck"></param>
        /// <param name="recalculate"></param>
        /// <param name="lines"></param>
        /// <param name="modifiedRange"></param>
        /// <param name="getMemberInfos">
        /// flag indicating if member info is needed to be gathered. for known member changes this info is not needed</param>
        /// <returns></returns>
        public bool CheckNewLines(bool forceCheck = false, bool recalculate = false, List<int> lines = null, IRange modifiedRange = null, bool getMemberInfos = true)
        {
            // Checks new lines and updates their cells. Mode LINES, or a forced check, validates
            // whole lines; mode MEMBERS only resolves members. Invalid rows reset the cells of the
            // given lines; otherwise valid lines are reset and, in LINES mode, invalid ones are
            // checked again with member infos. Returns true when invalid rows were found, and true
            // also on the early exits.
            if (!CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(Grid))
            {
                return true;
            }

            // Mode NONE skips checking unless forceCheck is set.
            if(NewLineCheckMode.StringValue == "NONE" && !forceCheck)
            {
                return true;
            }

            // A recalculating check that already failed once is not repeated until the pending
            // mark is reset.
            if (_pendingAfterRecalculate && recalculate)
            {
                return true;
            }

            // Only grids with new lines can be checked; any other grid returns false.
            if (!(this is EaItemGridWithNewLines item))
            {
                return false;
            }

            // No line list means every new line is read; with a list, only those lines are read
            // and member infos follow the flag.
            Dictionary<int, List<INewLineCellInfo>> infos =
                lines == null
                    ? EaNewLinesCellInfoExtractor.GetCellInfos(item, true)
                    : EaNewLinesCellInfoExtractor.GetCellInfosForSpecificLines(item, lines, getMemberInfos: getMemberInfos);

            // No new line input means nothing to check, which counts as a success.
            if (infos == null || infos.Count == 0)
            {
                return true;
            }

            ITableDesignMatrix matrix = Grid?.GetTableDesignManager()?.getMatrix();

            if (matrix == null)
            {
                return false;
            }

            CrNewLinesCheckService newLinesCheckService = new CrNewLinesCheckService();

            bool hasInvalidRows = false;
            bool lineStateInvalid = false;
            // LINES mode and forced checks also ask for strict line states, passed on as
            // lineStateInvalid.
            if (NewLineCheckMode.StringValue == "LINES" || forceCheck)
            {
                lineStateInvalid = true;
                hasInvalidRows = newLinesCheckService.CheckNewLines(NewLineGrid, matrix, infos, recalculate);
            }
            else if (NewLineCheckMode.StringValue == "MEMBERS")
            {
                hasInvalidRows = newLinesCheckService.ResolveMembers(NewLineGrid, matrix, infos, false);
            }

            // Messages the new line grid collected during the check are logged here.
            LogNewLineGridMessages();

            EaNewLinesCellsUpdater nlCellsUpdater = item.NewLinesCellsUpdater;

            // Invalid rows reset the cells of the checked lines; after a recalculating check the
            // pending mark blocks repeats.
            if (hasInvalidRows)
            {
                ProcessErrorCell processErrorCells = CrNewLinesCheckService.ResetDataGridCell;
                nlCellsUpdater.UpdateNewLineCells(processErrorCells, infos, lines, modifiedRange, lineStateInvalid);
                
                if (recalculate)
                {
                    _pendingAfterRecalculate = true;
                }
            }
            else
            {
                if (Grid != null)
                {
                    List<int> invalidLines = new List<int>();
                    List<int> validLines = new List<int>();

                    int numberOfRows = Grid.getRowsCount();

                    if (lines != null)
                    {
                        foreach (int line in lines)
                        {
                            ValidateLines(infos, line, numberOfRows, validLines, invalidLines, lineStateInvalid);
                        }
                    }
                    else
                    {
                        int noOfNewLines = Grid.NoOfNewLines;
                        for (int nlRow = 0; nlRow < noOfNewLines; nlRow++)
                        {
                            int line = nlRow + numberOfRows;
                            ValidateLines(infos, line, numberOfRows, validLines, invalidLines, lineStateInvalid);
                        }
                    }

                    ProcessErrorCell processErrorCells;
                    // Valid lines get their error marks reset.
                    if (validLines.Count > 0)
                    {
                        processErrorCells = CrNewLinesCheckService.ResetDataGridCell;
                        nlCellsUpdater.UpdateNewLineCells(processErrorCells, infos, validLines, modifiedRange, lineStateInvalid);
                    }

                    // In LINES mode, invalid lines are read again with member infos and checked
                    // once more, so their cells show the current errors.
                    if (NewLineCheckMode.StringValue == "LINES")
                    {
                        Dictionary<int, List<INewLineCellInfo>> cellInfos =
                            EaNewLinesCellInfoExtractor.GetCellInfosForSpecificLines(item, invalidLines, getMemberInfos: true);

                        if (cellInfos != null)
                        {
                            newLinesCheckService.CheckNewLines(NewLineGrid, matrix, cellInfos, false);
                            processErrorCells = CrNewLinesCheckService.ResetDataGridCell;

                            nlCellsUpdater.UpdateNewLineCells(processErrorCells, cellInfos, invalidLines, modifiedRange, lineStateInvalid);
                        }
                    }
                }
            }

            // Invalid rows end the collection of specific lines.
            if (hasInvalidRows)
            {
                ClearSpecificLines();
            }

            return hasInvalidRows;
        }

        public void AddSpecificLine(int line)
        {
            // A line is stored once; repeats are ignored.
            if (SpecificLines.Contains(line))
            {
                return;
            }
            SpecificLines.Add(line);
        }

        private void ClearSpecificLines()
        {
            SpecificLines.Clear();
        }

        private void ValidateLines(IReadOnlyDictionary<int, List<INewLineCellInfo>> cellInfos, int line, int numberOfRows, ICollection<int> validLines, ICollection<int> invalidLines, bool cellsStrict)
        {
            if (cellInfos == null || !cellInfos.TryGetValue(line - numberOfRows, out _))
            {
                return;
            }

            var lineState = NewLineGrid.getLine(line-numberOfRows).getState(cellsStrict);

            // Both Valid and Resolved count as valid; any other state counts as invalid.
            if (!(Equals(lineState, IDataGridLine.LineState.Valid) || Equals(lineState, IDataGridLine.LineState.Resolved)))
            {
                invalidLines.Add(line);
            }
            else
            {
                validLines.Add(line);
            }
        }

        /// <summary>
        /// Buffers one data cell value found during HandleSheetChange, so values are written only
        /// after the formula commands.
        /// </summary>
        private class PlanningRsDataCellInfo
        {
            public IRsDataCell DataCell { get; }

            public bool UnitIsVisible { get; }

            public object Value { get; }

            public PlanningRsDataCellInfo(IRsDataCell cell, bool unitIsVisible, object value)
            {
                DataCell = cell;
                UnitIsVisible = unitIsVisible;
                Value = value;
            }
        }

        /// <summary>
        /// Buffers typed new line text with a column and row counted from the crosstab's top-left
        /// cell.
        /// </summary>
        private class PlanningNoRsDataCellInfo
        {
            public int Column { get; }

            public int Row { get; }

            public string Text { get; }

            public PlanningNoRsDataCellInfo(int column, int row, string text)
            {
                Column = column;
                Row = row;
                Text = text;
            }
        }

        /// <summary>
        /// Copies the member of a tuple element cell into the matching new line grid cell. Returns
        /// false when a grid or the cell is missing, and true without doing anything when the check
        /// service is off.
        /// </summary>
        public bool UpdateCellMember(ICrTupleElementCell tupleElementCell)
        {
            if (NewLineGrid == null || tupleElementCell == null || Grid == null)
            {
                return false;
            }

            if (!CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(Grid))
            {
                return true;
            }

            int numberOfRows = Grid.getRowsCount();
            // The new line index is the grid row minus the grid row count; a missing line gives
            // null and returns false.
            IDataGridCell cell = NewLineGrid.getLine(tupleElementCell.GridRow - numberOfRows)?.getCell(tupleElementCell.GridColumn);
            return cell != null && cell.setCharacteristicMember(tupleElementCell.CharacteristicMember);
        }

        /// <summary>
        /// Handles a formula in an existing data cell. Dependent group ranges and a disabled
        /// formula recognition setting return false. An empty cell queues deletion of a stored
        /// formula; a formula is parsed into a context.
        /// </summary>
        private bool PrepareFormulaAfterSheetChange(bool isDependentsRange, ICrDataCell dataCell, IRange cell, ICrGridCell gridCell, HashSet<CrTdFormulaOperationContext> formulaContexts, HashSet<ICrGridCell> formulasToBeDeleted)
        {
            if (isDependentsRange)
            {
                return false;
            }

            if (!new PlanningConfiguration().ActivateFormulaRecognitionOnExistingCells.Value)
            {
                return false;
            }

            // without formula: try to find and delete the formula
            if (string.IsNullOrWhiteSpace(cell.Formula?.ToString()))
            {
                // A blank cell removes a table design formula stored for that grid position.
                ITableDesignFormulaManager formulaManager = dataCell.Grid.GetTableDesignManager()?.getFormulaManager();

                if (formulaManager != null)
                {
                    TdPoint point = new TdPoint(gridCell.GridColumn, gridCell.GridRow); // in the grid
                    if (formulaManager.hasFormula(point))
                    {
                        formulasToBeDeleted.Add(gridCell);
                        return true;
                    }
                }
            }
            else // with formula
            {
                // No deletion set is passed, so the formula path here can only add or reject a
                // context.
                return ProcessVirtualCellFormula(gridCell, cell.Formula.ToString(), formulaContexts, null);
            }
            return false;
        }

        /// <summary>
        /// Converts the typed cell into a value of the data cell's type. Strings use the displayed
        /// text, dates and timespans use Value when the range offers it, and everything else uses
        /// Value2.
        /// </summary>
        private static object PrepareDataCellAfterSheetChange(ValueType valueType, IRange cell)
        {
            if (valueType.Equals(ValueType.STRING))
            {
                // Text is used instead of Value2, so the shown form is kept. Blank input becomes
                // "#".
                object value = cell.Text; // we need the text value not the value2
                if (string.IsNullOrWhiteSpace(value as string))
                {
                    value = "#";
                }
                return value;
            }
            if (valueType.Equals(ValueType.CALENDAR_DAY)
                || valueType.Equals(ValueType.DATE_TIME)
                || valueType.Equals(ValueType.TIMESPAN))
            {
                if (cell is IRangeValueAttribute xlCellValueAttribute)
                {
                    return xlCellValueAttribute.Value;
                }
            }
            return cell.Value2;
        }

        /// <summary>
        /// Reads the typed value of one cell as text for a new line. Null becomes "", strings stay
        /// as they are, doubles use the "G" format (12.5 gives "12.5"), and anything else uses
        /// ToString. Returns null when there is no grid.
        /// </summary>
        private PlanningNoRsDataCellInfo PrepareNewLineDataCell(IRange xlRange, EaRange range,
            int column, int row)
        {
            if (mGrid == null)
            {
                return null;
            }

            object cellValue = xlRange.GetCell(column - range.P.Col, row - range.P.Row).Value2;
            string text = cellValue switch
            {
                null => "",
                string str => str,
                double num => num.ToString("G"),
                _ => cellValue.ToString()
            };
            // Positions are taken from EaRange, not from the changed range, so they are grid
            // positions.
            return new PlanningNoRsDataCellInfo(column - EaRange.P.Col, row - EaRange.P.Row, text);
        }

        /// <summary>
        /// Text typed into a header cell of the new lines goes into the grid's new line, as for the
        /// data cells of the new lines.
        /// </summary>
        private void ProcessNewLineInput(ICrTupleElementCell elementCell, IRange xlRange, EaRange range, int column, int row)
        {
            PlanningNoRsDataCellInfo info = PrepareNewLineDataCell(xlRange, range, column, row);
            if (info != null)
            {
                ((CrGrid2)Grid).SetNewLineCellText(info.Column, info.Row, info.Text);
            }
        }

        /// <summary>
        /// Reads the formula of one changed cell. A null formula becomes an empty string, which
        /// queues deletion in the overload.
        /// </summary>
        private bool ProcessVirtualCellFormula(IRange xlRange, int column, EaRange range, int row,
            ICrGridCell cell, HashSet<CrTdFormulaOperationContext> formulaContexts, HashSet<ICrGridCell> formulasToBeDeleted)
        {
            object formulaAsObject = xlRange.GetCell(column - range.P.Col, row - range.P.Row).Formula;
            return ProcessVirtualCellFormula(cell, formulaAsObject != null ? formulaAsObject.ToString() : string.Empty, formulaContexts, formulasToBeDeleted);
        }

        /// <summary>
        /// With the new lines check service the value goes into the fill cell of the header;
        /// otherwise into the header cells of the grid.
        /// </summary>
        public void ApplyNewSelectionFromValueHelp(IQvCharacteristicMember characteristicMember)
        {
            if (CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(Grid))
            {
                ApplyNewSelectionFromValueHelpForFillCell(characteristicMember);
                return;
            }

            ApplyNewSelectionFromValueHelpForGridCell(characteristicMember);
        }

        /// <summary>
        /// Writes a chosen member into the new line header cells of one row. It starts at the
        /// header cell's column and goes up to the last fixed column, and skips virtual cells and
        /// cells of other characteristics. For each cell it updates presentation, member, attribute
        /// member and text in the grid, then writes the text into the sheet with events off.
        /// </summary>
        private void ApplyNewSelectionFromValueHelpForGridCell(IQvCharacteristicMember characteristicMember)
        {
            CrGrid2 grid = (CrGrid2)HeaderCellDropDownItem.HeaderCell.Grid;

            int currentColumn = HeaderCellDropDownItem.HeaderCell.GridColumn;
            int currentRow = HeaderCellDropDownItem.HeaderCell.GridRow;

            // Get ResultSetText for all columns left of the fixed rows area
            for (int c = currentColumn; c < grid.getFixedColumnsCount(); c++)
            {
                // Only cells of the same characteristic as the header cell are written.
                ICrTupleElementCell cell = (ICrTupleElementCell)grid.getCell(c, currentRow);
                if (cell.IsOnVirtualLine ||
                    cell.TupleElement == null ||
                    cell.TupleElement.getCharacteristic().getName() != HeaderCellDropDownItem.HeaderCell.Characteristic.getName())
                {
                    continue;
                }

                CrPresentation resultSetPresentation = CrPresentation.Create(GetPresentationOfCell(cell)?.getName());

                IQvAttributeMember attributeMemberBackup = null;
                ICrTupleAttributeCell attributeCell = cell as ICrTupleAttributeCell;
                // An attribute cell takes the attribute value of the chosen member. A null member
                // stores a null attribute member and clears it.
                if (attributeCell != null)
                {
                    if (characteristicMember != null)
                    {
                        attributeMemberBackup = characteristicMember.getAttributeMember(attributeCell.Attribute);
                    }
                    grid.SetNewLineHeaderCellAttributeMember(c, currentRow, attributeMemberBackup);
                }

                string value;
                // The value shown is the attribute value if there is one, otherwise the member's
                // result set text.
                if (attributeCell != null && attributeMemberBackup != null)
                {
                    value = attributeMemberBackup.getValue(GetPresentationOfCell(cell));
                }
                else // Get the result set text
                {
                    value = CrBicsTextHelper.GetResultSetText(resultSetPresentation, characteristicMember);
                }

                grid.SetNewLineHeaderCellPresentation(c, currentRow, GetPresentationOfCell(cell));
                grid.SetNewLineHeaderCellCharacteristicMember(c, currentRow, characteristicMember);

                cell.CharacteristicMember = characteristicMember;

                // Without a member, the text is stored as plain new line text.
                if (characteristicMember == null)
                {
                    grid.SetNewLineCellText(c, currentRow, value);
                }

                // The sheet cell is offset from the drop-down range by the distance from the
                // header cell's column.
                IRange range = HeaderCellDropDownItem.EaRange.GetXlRange().GetCell(c - currentColumn, 0);

                bool ignoreEventsBackup = EaSession.Instance.IgnoreEvents;
                ICofProtectionHelper cofProtectionHelper = null;
                try
                {
                    // The sheet is unlocked, events are switched off and the cell is set to text
                    // format "@" so Excel keeps the value as typed, for example "0042" stays
                    // "0042".
                    cofProtectionHelper = CrCofGlobals.CofExcelApplication.ProtectionService.GetProtectionHelper(HeaderCellDropDownItem.EaRange.Worksheet.CofWorksheet);
                    cofProtectionHelper?.Unlock();
                    EaSession.Instance.IgnoreEvents = true;
                    range.SetNumberFormat("@", true);
                    range.SetValue2(value);
                    // Only the header cell's own column clears its error style.
                    if (c == currentColumn)
                    {
                        ClearFormatForErrorCells(range, HeaderCellDropDownItem.EaRange, HeaderCellDropDownItem.EaRange.P.Col, HeaderCellDropDownItem.EaRange.P.Row, currentColumn);
                    }
                }
                finally
                {
                    // Events and protection are restored even when writing fails.
                    EaSession.Instance.IgnoreEvents = ignoreEventsBackup;
                    cofProtectionHelper?.Lock();
                }
            }
        }

        /// <summary>
        /// Finds the presentation a cell shows. It comes from the new line grid header when the
        /// check service is active, or from the cell's title state. If it is missing or not among
        /// the characteristic's result set presentations, the presentation at the title state's
        /// index is used.
        /// </summary>
        private Presentation GetPresentationOfCell(ICrTupleElementCell cell)
        {
            if (cell == null)
            {
                return null;
            }

            Presentation presentation;

            if (IsNewLinesCheckServiceSupportedAndActive)
            {
                if (cell.Grid.ModelItem is EaItemGrid modelGrid)
                {
                    presentation = modelGrid.NewLineGrid?.getHeader(cell.GridColumn)?.getPresentation();
                }
                else
                {
                    presentation = cell.TitleState?.getPresentation();
                }
            }
            else
            {
                presentation = cell.TitleState?.getPresentation();
            }

            bool presentationValid = false;
            // The presentation is valid only if the characteristic lists it among its result set
            // presentations.
            java.util.List resultSetPresentations = GetCellCharacteristic(cell)?.getResultSetPresentations();
            if (resultSetPresentations != null && resultSetPresentations.contains(presentation))
            {
                presentationValid = true;
            }

            // Without a title state, the presentation is returned unchecked.
            if (cell.TitleState != null)
            {
                if (presentation == null || !presentationValid)
                {
                    int presentationId = cell.TitleState.getPresentationIndex();
                    presentation = (Presentation)resultSetPresentations?.get(presentationId);
                }
            }

            return presentation;
        }

        /// <summary>
        /// Writes a chosen member into a header fill cell. The cell gets the member and a model
        /// copy of it, the sheet cell gets the member text as text, its error style is cleared and
        /// the new line check runs for its row. A null member, a missing header cell or a cell that
        /// is not a fill cell ends the call.
        /// </summary>
        private void ApplyNewSelectionFromValueHelpForFillCell(IQvCharacteristicMember characteristicMember)
        {
            if (characteristicMember == null)
            {
                return;
            }

            ICrTupleElementCell headerCell = HeaderCellDropDownItem?.HeaderCell;
            if (headerCell == null)
            {
                return;
            }

            if (!headerCell.IsFillCell)
            {
                return;
            }

            headerCell.CharacteristicMember = characteristicMember;

            // The member is also stored as a model adapter created for this data provider, if the
            // factory returns one.
            if (EaSession.Instance.BicsFactory.createModelAdapter(characteristicMember, DataProvider) is CrQvCharacteristicMember clonedModelMember)
            {
                headerCell.CrQvCharacteristicMember = clonedModelMember;
            }

            EaRange headerRange = HeaderCellDropDownItem?.EaRange;
            // Only the top-left cell of the drop-down range is written.
            IRange xlRange = headerRange?.GetXlRange()?.GetCell(0, 0);
            if (xlRange == null)
            {
                return;
            }

            // The text follows the presentation of the new line header for this column, or the key
            // presentation.
            string cellValue = GetNewLineCellValue(characteristicMember, headerCell);

            ICofProtectionHelper protectionHelper = null;
            bool ignoreEventsBackup = EaSession.Instance.IgnoreEvents;
            try
            {
                protectionHelper = CrCofGlobals.CofExcelApplication.ProtectionService.GetProtectionHelper(headerRange.Worksheet?.CofWorksheet);
                protectionHelper.Unlock();
                EaSession.Instance.IgnoreEvents = true;
                xlRange.SetNumberFormat("@", true);
                xlRange.SetValue2(cellValue);
                // Error marks are cleared for the written cell before its line is checked.
                ClearFormatForErrorCells(headerRange.GetXlRange(), headerRange, headerRange.P.Col, headerRange.P.Row, 0);

                List<int> lines = new List<int>()
                {
                    headerCell.GridRow
                };
                
                // Only this row is checked, and member infos are not gathered because the member
                // is already known.
                CheckNewLines(false,false, lines, headerRange.GetXlRange(), false);
            }
            finally
            {
                EaSession.Instance.IgnoreEvents = ignoreEventsBackup;
                protectionHelper?.Lock();
            }
        }

        /// <summary>
        /// Writes a value into a data fill cell of a new line and checks its line. A missing
        /// drop-down item, a missing data cell, a cell that is not a fill cell or a null range ends
        /// the call.
        /// </summary>
        public void ApplyNewSelectionFromValueHelpForDataFillCell(IRange range, string value)
        {
            EaAttributePlanningCellDropDownItem item = AttributePlanningCellDropDownItem as EaAttributePlanningCellDropDownItem;
            ICrDataCell dataCell = item?.DataCell;
            if (dataCell == null)
            {
                return;
            }

            if (!dataCell.IsFillCell)
            {
                return;
            }

            IRange xlRange = range?.GetCell(0, 0);
            if (xlRange == null)
            {
                return;
            }

            ICofProtectionHelper protectionHelper = null;
            bool ignoreEventsBackup = EaSession.Instance.IgnoreEvents;
            try
            {
                protectionHelper = CrCofGlobals.CofExcelApplication.ProtectionService.GetProtectionHelper(item.EaRange.Worksheet.CofWorksheet);
                protectionHelper.Unlock();
                EaSession.Instance.IgnoreEvents = true;
                xlRange.SetNumberFormat("@", true);
                xlRange.SetValue2(value);
                // The top-left cell of the given range is used as the position, so its error style
                // is cleared.
                ClearFormatForErrorCells(range, item.EaRange, range.Column, range.Row, 0);

                List<int> lines = new List<int>()
                {
                    dataCell.GridRow
                };

                // Member infos are gathered for this check, because the text may name an unknown
                // member.
                CheckNewLines(false, false, lines, range, true);
            }
            finally
            {
                EaSession.Instance.IgnoreEvents = ignoreEventsBackup;
                
                protectionHelper?.Lock();
            }
        }

        private string GetNewLineCellValue(IQvCharacteristicMember characteristicMember, ICrTupleElementCell headerCell)
        {
            // Result set text of the member in the presentation of the new line header.
            return CrBicsTextHelper.GetResultSetText(GetNewLineCellPresentation(headerCell), characteristicMember);
        }

        /// <summary>
        /// The key presentation is the default whenever the cell, the new line grid or the header
        /// is missing.
        /// </summary>
        private CrPresentation GetNewLineCellPresentation(ICrTupleElementCell tupleElementCell)
        {
            CrPresentation presentation = CrPresentation.Create(CrPresentation.Constants.KEY.Presentation.getName());

            if (tupleElementCell == null)
            {
                return presentation;
            }

            if (NewLineGrid == null)
            {
                return presentation;
            }

            // A column beyond the header list keeps the key default instead of asking for a
            // missing header.
            if (NewLineGrid.getHeaders().size() <= tupleElementCell.GridColumn)
            {
                return presentation;
            }

            IDataGridHeader header = NewLineGrid.getHeader(tupleElementCell.GridColumn);
            if (header != null)
            {
                return CrPresentation.Create(header.getPresentation().getName());
            }

            return presentation;
        }

        private bool IsContentProtected()
        {
            bool workbookIsProtected = true;

            try
            {
                workbookIsProtected = HeaderCellDropDownItem.EaRange.Worksheet.Worksheet.ProtectContents;
            }
            catch (Exception ex)
            {
                workbookIsProtected = true;
                CoLogger.Write("Error in ProtectContents: for security reasons handle worksheet as protected, don't write value to excel cell", ex, CoLogger.Severity.Error);
            }

            return workbookIsProtected;
        }

        /// <summary>
        /// Grows the new lines when a paste in the new lines area reaches below the crosstab.
        /// Skipped during a paused-refresh data source change and for masters and dependents of a
        /// grid container.
        /// </summary>
        private void IncreaseNewLinesIfNecessary(EaRange pastedRange)
        {
            if(ModelWbApplication.ChangeDataSourceWhilePauseRefreshActive)
            {
                //see issue description: BIOFFLINE-1883
                return;
            }

            if (pastedRange == null)
            {
                return;
            }

            if (!IsIncreaseNewLinesNecessary(pastedRange))
            {
                return;
            }

            // The old required range is cloned first, because AdaptRange moves its bottom row.
            EaRange rangeRequired = EaRangeRequired.Clone();
            AdaptRange(pastedRange);
            SyncNewLinesWithRange(rangeRequired, EaRange);
        }

        /// <summary>
        /// Works out the new count of new lines from the grown range and builds the matrix again.
        /// With the check service active, new line cells are added for the rows added. With a
        /// required bottom row of 20 and 5 new lines the grid ends at row 15, so a new bottom row
        /// of 23 means 8 new lines.
        /// </summary>
        private void SyncNewLinesWithRange(EaRange rangeRequired, EaRange newRange)
        {
            if (rangeRequired?.Q == null)
            {
                return;
            }

            if (newRange?.Q == null)
            {
                return;
            }

            int rowAfterNewLines = rangeRequired.Q.Row - NumberOfNewLines.IntegerValue;
            int newNlCount = newRange.Q.Row - rowAfterNewLines;
            Grid.Settings.NewLinesCount = newNlCount;
            // The matrix is built again, so the new line count takes effect before cells are
            // added.
            mGrid.initMatrix();

            if (!CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(Grid) || NumberOfNewLines.IntegerValue <= 0)
            {
                return;
            }

            int numberOfColumns = _renderStructure.ModelItemGrid.Grid.getColumnsCount();
            for (int column = 0; column < numberOfColumns; column++)
            {
                CrQvCharacteristic characteristic = _renderStructure.GetHeaderCellCharacteristic(column);
                // For each column, rows from the old new line count up to the new count are added;
                // a failure is only logged.
                for (int row = NumberOfNewLines.IntegerValue; row < newNlCount; row++)
                {
                    if (!_renderStructure.AddNewLineToGrid(_renderStructure.ModelItemGrid.Grid, column, row, characteristic))
                    {
                        CoLogger.Write("NNL:Could not add newline for row (" + row + ") during runtime", CoLogger.Severity.Verbose);
                    }
                }
            }
        }

        /// <summary>
        /// Moves the bottom row of the requested, required and current range to the pasted range's
        /// bottom row. Events are switched off while EaRange is set, so this does not start an
        /// update.
        /// </summary>
        private void AdaptRange(EaRange pastedRange)
        {
            if (pastedRange == null)
            {
                return;
            }

            int row = pastedRange.Q.Row;
            EaCell q = EaRange.Q.Clone();
            q.Row = row;

            EaRangeRequested.Q = q;
            EaRangeRequired.Q = q;
            EaRange range = EaRange.Clone();
            range.Q = q;

            bool ignoreEvents = mIgnoreEvents;
            mIgnoreEvents = true;
            EaRange = range;
            mIgnoreEvents = ignoreEvents;
        }

        /// <summary>
        /// True only for a standalone crosstab whose paste begins in a new line cell and ends below
        /// the current range.
        /// </summary>
        private bool IsIncreaseNewLinesNecessary(EaRange pastedRange)
        {
            if (IsMaster)
            {
                return false;
            }

            if (IsDependent)
            {
                return false;
            }

            if (pastedRange?.Q == null)
            {
                return false;
            }

            if (!IsPasteInNewLines(pastedRange))
            {
                return false;
            }

            if (EaRange == null)
            {
                return false;
            }

            return pastedRange.Q.Row > EaRange.Q.Row;
        }

        /// <summary>
        /// Looks at the grid cell at the paste's top-left, counted from the crosstab. Only a tuple
        /// element cell of a new line counts. Pastes above or left of the crosstab do not.
        /// </summary>
        protected virtual bool IsPasteInNewLines(EaRange pastedRange)
        {
            if (pastedRange?.P == null)
            {
                return false;
            }

            if (Grid == null)
            {
                return false;
            }

            // Offsets from the crosstab's top-left. A paste at row 3 into a crosstab that starts
            // at row 5 gives -2 and is rejected.
            int column = pastedRange.P.Col - EaRange.P.Col;
            int row = pastedRange.P.Row - EaRange.P.Row;

            if (column < 0 || row < 0)
            {
                return false;
            }

            var cellOrFixedAreaCell = Grid.getCell(column, row);
            if( !(cellOrFixedAreaCell is ICrTupleElementCell cell))
            {
                return false;
            }

            return cell.IsNewLineCell;
        }

        /// <summary>
        /// Handles text typed into a virtual cell or line. A formula outside the fixed header area
        /// becomes a formula context. Non-empty text outside that area goes to the change text
        /// command. Empty text or a fixed header cell queues deletion of the cell's formula and
        /// still sends the text.
        /// </summary>
        private bool ProcessVirtualCellInput(IRange virtualCellRange, ICrGridCell cell, HashSet<CrTdFormulaOperationContext> formulaContexts, HashSet<ICrGridCell> formulasToBeDeleted)
        {
            string text = virtualCellRange.Value2?.ToString() ?? string.Empty;
            string formulaAsText = virtualCellRange.Formula?.ToString() ?? string.Empty;

            // A formula wins over the shown value, so formula cells are handled by their formula.
            text = string.IsNullOrEmpty(formulaAsText) ? text : formulaAsText;

            bool handled;

            bool mustDeleteTDFormulaForThisCell = !string.IsNullOrEmpty(text);
            if (!string.IsNullOrEmpty(formulaAsText) && formulaAsText.StartsWith("=") && CellAllowsFormula(cell))
            {
                handled = ProcessVirtualCellFormula(cell, formulaAsText, formulaContexts, null);
            }
            else
            {
                if (mustDeleteTDFormulaForThisCell && CellAllowsText(cell))
                {
                    handled = ProcessVirtualCellText(cell, text);
                }
                else
                {
                    // Deletion is queued first, so a stored formula is removed even when the text
                    // change does nothing.
                    handled = formulasToBeDeleted.Add(cell); //eagerly delete existing formula
                    handled = ProcessVirtualCellText(cell, text) || handled;
                }
            }

            return handled;
        }

        private bool CellAllowsText(ICrGridCell cell)
        {
            return !CellIsInFixedHeaderArea(cell);
        }

        private bool CellAllowsFormula(ICrGridCell cell)
        {
            return !CellIsInFixedHeaderArea(cell);
        }

        private static bool CellIsInFixedHeaderArea(ICrGridCell cell)
        {
            // Only the top-left corner area counts. With 2 fixed columns and 3 fixed rows, grid
            // cell (1, 2) is in it and (1, 5) is not.
            return cell.GridColumn < cell.Grid.getFixedColumnsCount()
                   && cell.GridRow < cell.Grid.getFixedRowsCount();
        }

        /// <summary>
        /// process formula and/or formula deletion
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="formulaText"></param>
        /// <param name="formulaContexts">formula contexts that can contain more than one formula. used for formula change</param>
        /// <param name="formulasToBeDeleted">formulas that can be deleted when empty formula is passed</param>
        /// <returns></returns>
        private bool ProcessVirtualCellFormula(ICrGridCell cell, string formulaText, HashSet<CrTdFormulaOperationContext> formulaContexts, HashSet<ICrGridCell> formulasToBeDeleted)
        {
            // When a deletion set is passed, an empty formula queues deletion of the cell's
            // formula and counts as handled.
            if (formulasToBeDeleted != null)
            {
                if (string.IsNullOrEmpty(formulaText))
                {
                    formulasToBeDeleted.Add(cell);
                    return true;
                }
            }

            // Text without a leading "=" is not a formula.
            if (!formulaText.StartsWith("="))
            {
                return false;
            }

            // The parser reads the formula for this cell in the context of this crosstab.
            EaLocalFormulaParser parser = new EaLocalFormulaParser(cell, formulaText, this);

            // Collect formula contexts
            CrTdFormulaOperationContext formulaContext = parser.GetFormulaContext();

            // A null context means the formula could not be parsed, so nothing is queued.
            if (formulaContext == null)
            {
                //formula parsing error
                return false;
            }

            // The set keeps one entry per context, so the same formula is queued only once.
            formulaContexts.Add(formulaContext);
            return true;
        }

        /// <summary>
        /// Builds the member search for autocomplete: a range component with the pattern operator,
        /// low value in the given presentation and the text followed by "*". Typing "AB" searches
        /// "AB*".
        /// </summary>
        private IComponentList CreateComponentListForSearch(IQvCharacteristic characteristic, string memberText, CrPresentation resultSetPresentation)
        {
            IComponentList componentList = characteristic.createSelectionComponentList();
            ISingleMember sMember = (ISingleMember)characteristic.createSelectionComponent(Selection.ComponentType.SINGLE_MEMBER);
            dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IRange range =
                (dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IRange)characteristic.createSelectionComponent(Selection.ComponentType.RANGE);

            ILiteralMember sLiteral = characteristic.createPresentationLiteralMember();
            sLiteral.setValue(resultSetPresentation.Presentation, memberText + "*");
            range.setLow(sLiteral);
            range.setOperator(Selection.RangeOperator.CONTAINS_PATTERN);

            componentList.getComponents().add(range);

            return componentList;
        }

        /// <summary>
        /// Runs a clone of the change text command for one virtual cell as an inner command with an
        /// untraceable context, and returns its result. Returns false when the command is not
        /// registered or the clone has another type.
        /// </summary>
        private bool ProcessVirtualCellText(ICrGridCell cell, string text)
        {
            CoCommandProcessor processor = EaSession.Instance.CommandManager.MainCommandProcessor;

            if (processor.GetCommand("dramevel.ip.bi.pioneer.excel.commands.tabledesign.ChangeText") is EaCommandTdText commandChangeText)
            {
                // The untraceable context ties the command to the cell; cloning keeps the
                // registered command unchanged.
                CoCommandContext innerCommandCtx = CoCommandContext.CreateUntraceableCommandContext(cell);

                commandChangeText = commandChangeText.Clone(innerCommandCtx) as EaCommandTdText;
                CrTdTextOperationContext textOperationContext = new CrTdTextOperationContext(DataProvider.CrQueryView.QueryView, cell, text);

                if (commandChangeText != null)
                {
                    commandChangeText.OperationContext = textOperationContext;
                    commandChangeText.IsInnerCommand = true;
                    processor.DoExecuteCommand(commandChangeText);
                    return commandChangeText.ExecutionResult;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the available table design style names of the grid.
        /// </summary>
        /// <returns>A list of items or an empty list when it is not supported</returns>
        public List<string> GetTableDesignStyleNames()
        {
            // Only the second grid type has table design styles, so any other grid returns an
            // empty list.
            if (!(Grid is CrGrid2 grid))
            {
                return new List<string>();
            }

            return grid.GetTableDesignStyleNames();
        }

        /// <summary>
        /// Get the autofit multi range and return it.
        /// </summary>
        /// <returns></returns>
        public EaMultiRange GetAutoFitMultiRange()
        {
            EaMultiRange autofitMultiRange = null;
            // Returns null when AutoFit is off, so that this crosstab is not fitted.
            if (AutoFit.BoolValue)
            {
                autofitMultiRange = new EaMultiRange();
                autofitMultiRange.AddRange(EaRange);
            }
            return autofitMultiRange;
        }

        /// <summary>
        /// Renders the wrap text settings into the spreadsheet.
        /// </summary>
        public void WrapTexts()
        {
            // Wrap text is only rendered when the provider is ready and a render structure exists.
            if (AreGridLinesAvailableAndOnline())
            {
                _renderStructure.RenderWrapText();
            }
        }

        /// <summary>
        /// Last Method call of Finalization.
        /// </summary>
        public void FinalizeRedisplay()
        {
            // Comments and symbols are drawn last, and only then is the update mark cleared, so a
            // failed or skipped render leaves it pending.
            if (AreGridLinesAvailableAndOnline())
            {
                _renderStructure.RenderComments();
                _renderStructure.RenderSymbols();

                _updateNecessary = false;
            }

            // Call the table design cell formulas
            if (_sheetChangeForTdFormulas)
            {
                // Planning formula cells are handled again as a sheet change marked as a dependent
                // group range. That skips the formula branches, so only data-entry values and new
                // line text of these cells are taken over.
                EaMultiRange rangesWithFormula = GetRangesFromPlanningTableDesignFormulas();
                if (rangesWithFormula != null)
                {
                    HandleSheetChange(rangesWithFormula.GetXlRange(), rangesWithFormula, true, null);
                }
            }
            // Reset on every call, so the replay happens only once after a first refresh.
            _sheetChangeForTdFormulas = false;
        }

        /// <summary>
        /// Returns hierarchy tree format at a cell
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="withScaling"></param>
        /// <param name="isColumnsHierarchyCell">True if the hierarchy node sub cells cover the first or
        ///     more than one column else false (= the hierarchy covers some rows)</param>
        /// <returns></returns>
        public string GetCellFormat(ICrGridCell cell, bool withScaling, out bool isColumnsHierarchyCell)
        {
            // Null and false are returned when the provider is not ready or nothing has been
            // rendered.
            string format = null;
            isColumnsHierarchyCell = false;
            if (AreGridLinesAvailableAndOnline())
            {
                format = _renderStructure.GetFormatFromGridCell(cell, withScaling, out _, out isColumnsHierarchyCell);
            }
            return format;
        }

        public override void Delete()
        {
            // Deletion by default clears formats and values, removes dependent items and deletes
            // shapes.
            DeleteSpecial(true, true, true, true);
        }

        /// <summary>
        /// Deletes the crosstab once: a deleted item does nothing. It releases resources first,
        /// then clears the range and named range and, on request, the shapes unless the sheet is
        /// going away. Finally it removes container links and calls the base deletion.
        /// </summary>
        public void DeleteSpecial(bool deleteFormat, bool deleteValues, bool withDependentItems, bool deleteShapes)
        {
            if (!Deleted)
            {
                // The properties and master/depdentent should be deleted, even if we do not exist on the workbook.
                // Need to be realesed first.
                Release();

                if (EaRange != null)
                {
                    // Only delete the Items when their worksheet is not going to be deleted anyway.
                    EaWorksheet ws = (EaWorksheet)(ModelWbApplication.ItemManager.GetContainerByItemKey(Key.StringValue));
                    // Cells, named range and shapes are left alone when the worksheet will be
                    // deleted anyway.
                    if (ws != null && !ws.ToBeDeleted)
                    {
                        IRange zrgSelected = EaRange.GetXlRange();
                        if (zrgSelected != null)
                        {
                            // The range is cleared only if both formats and values are to be
                            // removed.
                            if (deleteFormat && deleteValues)
                            {
                                // With COM there is always a chance that the worksheet has disappeared under our feet.
                                // Catch the Exception otherwise we can't remove the crosstab.
                                try
                                {
                                    zrgSelected.Clear();
                                }
                                catch (COMException exc)
                                {
                                    int id = 103021;
                                    CoMessengerConfig messengerConfig =
                                        new CoMessengerConfig(CoeMessageType.Error, id)
                                        {
                                            Var1 = Description.StringValue,
                                            Var2 = EaRange._Debug,
                                            Exception = exc
                                        };
                                    EaSession.Instance.Messenger.Add(messengerConfig);
                                }
                            }
                        }

                        // The named range is deleted whenever the sheet stays, whether or not the
                        // cells were cleared.
                        _itemHelper?.DeleteNamedRange();

                        if (deleteShapes)
                            DeleteShapes();
                    }
                }

                // Deleting a master removes its whole grid container.
                if (IsMaster)
                {
                    GridContainer.Remove();
                }

                // Deleting a dependent unlocks its dimension sync, removes its row-axis links and
                // then removes it from the container.
                if (IsDependent)
                {
                    // Unlock dimension synchronization relationships.
                    GridContainer.UnlockDimensionSynchronizationRelationships(new List<EaItemGrid> {this});
                    // Example: 
                    // First crosstab with Emplyoee dimension: employees A and B with several nodes
                    // Second crosstab with Employee dimension: employees A,B,C,D with the same nodes
                    // Third crosstab with Employee dimension: employees B,P with same nodes
                    // 
                    // Unlock dependent dimension locked to the master (first crosstab), when master is deleted. Remove target linkage to secong and dependent crosstabs.
                    GridContainer.RemoveDimensionLinkRelationships(this, CrQvAxis.AxisEnum.ROWS);

                    // Detach this last crosstab and delete all connections to Master or othter dependents.
                    GridContainer.Remove(this, null);
                }

                // The base deletion runs last, after the container no longer holds this grid.
                base.Delete(withDependentItems);
            }
        }

        /// <summary>
        /// Frees the grid, the render structure and both drop-down items and unhooks the keyboard
        /// handler. The render structure is set to null, so later calls that test it do nothing
        /// until it is created again.
        /// </summary>
        public override void Release()
        {
            if (Grid is CrGrid2 grid)
                grid.Release();

            if(_renderStructure != null)
            {
                _renderStructure.Release();
                _renderStructure = null;
            }

            if(HeaderCellDropDownItem!= null)
            {
                HeaderCellDropDownItem.Release();
            }

            if (_attributePlanningCellDropDownItem != null)
            {
                _attributePlanningCellDropDownItem.Release();
            }

            // Unhooks the keyboard handler, so a released crosstab no longer gets F4 or
            // Ctrl+Space.
            KeyboardHookHandler.Instance.DeregisterEventHandler(GridKeyboardHandler_KeyDown);

            base.Release();
        }

        /// <summary>
        /// Deletes duplicate shapes first, then all shapes named in ShapeDic. It tries one delete
        /// of a shape range by name and falls back to deleting them one by one when that fails.
        /// ShapeDic is set to null in every case.
        /// </summary>
        public void DeleteShapes()
        {
            // first find shapes avoiding side-effect delete of shape by something else  (clear, which does not check if there is something on the top left)
            // <<BIOFFICE-1727>>
            ICollection<IShape> duplicateShapes = EaRange.Worksheet.AssociateShapes();
            // Duplicates found on the sheet are deleted one by one before the own shapes.
            bool hasDuplicateShapes = (duplicateShapes != null && duplicateShapes.Count > 0);
            if (hasDuplicateShapes)
            {
                CoLogger.Write($"Workbook seems to be corrupt. Deleting {duplicateShapes.Count} duplicate shapes", CoLogger.Severity.Verbose);
                DeleteShapes(duplicateShapes);
            }

            if (ShapeDic == null || ShapeDic.Count == 0)
            {
                return;
            }

            // A local copy keeps the list for the fallback, because finally sets ShapeDic to null.
            var dictionary = ShapeDic;
            try
            {
                // for best performance an optimized try/catch block is used...
                IShapeRange workingShapeRange = EaRange.Worksheet.Worksheet.Shapes?.GetRange(dictionary.Keys.ToArray());
                // No shapes collection or no shape range means nothing to delete.
                if (workingShapeRange == null)
                    return;
                workingShapeRange.Delete();
            }
            catch(COMException aException)
            {
                CoLogger.Write("Deleting shapeRange has failed. Trying to delete them one by one.", CoLogger.Severity.Verbose);
                CoLogger.Write(aException, CoLogger.Severity.Verbose);

                // One failing name makes the range delete fail, so each shape is deleted alone.
                DeleteShapes(dictionary.Values);
            }
            finally
            {
                ShapeDic = null;
            }
        }

        private static void DeleteShapes(IEnumerable<IShape> shapes)
        {
            if (shapes == null)
                return;

            foreach (IShape shape in shapes)
            {
                // The name is read before Delete so it can still be logged if the delete fails.
                string shapeName = shape.Name;
                try
                {
                    shape.Delete();
                }
                catch (COMException exc)
                {
                    CoLogger.Write("Deleting shape " + shapeName + " has failed", CoLogger.Severity.Verbose);
                    CoLogger.Write(exc, CoLogger.Severity.Verbose);
                }
            }
        }

        public object Clone()
        {
            // The clone gets a new key from the item manager and copies this grid's settings
            // through FillFromTemplate.
            string key = ModelWbApplication.ItemManager.GenerateNewItemKey("Crosstab");
            EaItemGrid item = EaItemGridFactory.CreateEaItemGrid(ModelWbApplication.ItemManager, key);
            item.FillFromTemplate(this);
            return item;
        }

        public void FillFromTemplate(EaItemGrid template)
        {
            // The base copies its own settings first; the flags below are then copied from the
            // template.
            base.FillFromTemplate(template);
            ApplyFormatting.BoolValue = template.ApplyFormatting.BoolValue;
            AutoFit.BoolValue = template.AutoFit.BoolValue;
            HierarchyDisplayType.BoolValue = template.HierarchyDisplayType.BoolValue;
            NumberOfNewLines.IntegerValue = template.NumberOfNewLines.IntegerValue;
        }

        public override void FillGridSettings(CrGridSettings cSettings)
        {
            base.FillGridSettings(cSettings);
            // RenderHierarchyNodes follows the hierarchy display property.
            cSettings.RenderHierarchyNodes = _hierarchyDisplayType.BoolValue;
        }

        /// <summary>
        /// Marks that the table design formulas have to be processed after the redisplay.
        /// </summary>
        public override void ProcessFirstRefresh()
        {
            // The mark makes FinalizeRedisplay take over the planning formula cells after this
            // first refresh.
            _sheetChangeForTdFormulas = true;
            base.ProcessFirstRefresh();
        }

        /// <summary>
        /// Created by EnsureCommentProvider once the query view is ready. Its type follows the
        /// preferred comment storage.
        /// </summary>
        private EaCommentGridSynchronizer _commentsProvider;
        public Dictionary<Point, EaCommentLocalAndBoeGridSynchronizer.CommentOccurrence> CommentsVisible
        {
            get
            {
                EnsureCommentProvider();
                // Null when no provider exists yet or comments are stored in the query view
                // documents.
                return (_commentsProvider as EaCommentLocalAndBoeGridSynchronizer)?.CommentsVisible;
            }
            set
            {
                EnsureCommentProvider();
                if (_commentsProvider is EaCommentLocalAndBoeGridSynchronizer t)
                    t.CommentsVisible = value;
            }
        }

        public void UpdateCommentsFromGrid(bool iCheckEditMode = false)
        {
            try
            {
                // Creating the provider may be skipped when the query view is not ready; the
                // null-conditional call then does nothing.
                EnsureCommentProvider();
                _commentsProvider?.UpdateCommentsFromGrid(iCheckEditMode);
            }
            catch (Exception ex)
            {
                // Errors are handed to the exception helper as a warning instead of breaking the
                // caller.
                CoMessengerConfig messengerConfig = new CoMessengerConfig(CoeMessageType.Warning, ex);
                CoSession.Instance.ExceptionHelper.TrySuppressException(ex, messengerConfig, CoLogger.Severity.Error, true);
            }
        }

        public void DeleteCommentFromGrid(IRange range)
        {
            try
            {
                EnsureCommentProvider();
                _commentsProvider?.DeleteCommentFromGrid(range);
            }
            catch (Exception ex)
            {
                CoMessengerConfig messengerConfig = new CoMessengerConfig(CoeMessageType.Warning, ex);
                CoSession.Instance.ExceptionHelper.TrySuppressException(ex, messengerConfig, CoLogger.Severity.Error, true);
            }
        }

        private void EnsureCommentProvider()
        {
            // method must be called only if query view is ready
            if (!DataProvider.IsQueryViewReady())
            {
                return;
            }
            if (_commentsProvider == null)
            {
                var config = new GridConfiguration();

                bool keepFormat = config.KeepFormatOfComments.Value;

                // Comments go to the query view documents when that storage is preferred and
                // supported; otherwise a local provider is used.
                if (EaSession.Instance.PreferredDocumentStorage == CommentStorage.BIP
                    && DataProvider.CrQueryView.QueryView.supportsDocuments())
                {
                    _commentsProvider = new EaCommentBwGridSynchronizer(EaRange, keepFormat, DataProvider, this);
                }
                else
                {
                    _commentsProvider = new EaCommentLocalAndBoeGridSynchronizer(EaRange, keepFormat, DataProvider, this.Grid);
                }
            }
        }

        public override string GetObjectType()
        {
            return CoLanguageOptions.GetLocalizedText("lbl.crosstab", "Crosstab");
        }

        public void DeleteNamedRange()
        {
            _itemHelper.DeleteNamedRange();
        }

        public override void OnModelChangedEvent(CoEventArgs eventArgs)
        {
            // Events raised while mIgnoreEvents is set, for example during SyncRange and
            // AdaptRange, are dropped along with the base call.
            if (!mIgnoreEvents)
            {
                // Property events are handled in EhPropertyChangedEvent; every other model event
                // marks the grid for update.
                if (!(eventArgs is CoPropertyBase.EventArgs))
                {
                    SetUpdateNecessary(true);

                    if (eventArgs is EaItemEvents.EventArgs argsEa)
                    {
                        // A requested range change makes the next PrepareRedisplay start from the
                        // requested range.
                        if (argsEa.Type == EaItemEvents.EventType.RangeRequestedChanged)
                        {
                            _rangeRequestedUpdated = true;
                        }

                        // An existing comment provider follows the new range, so comments stay on
                        // the right cells.
                        if (argsEa.Type == EaItemEvents.EventType.RangeChanged && _commentsProvider != null)
                        {
                            _commentsProvider.EaRange = _itemHelper.EaRange;
                        }
                    }
                }

                base.OnModelChangedEvent(eventArgs);
            }
        }

        /// <summary>
        /// Reacts on property changes: marks the crosstab for update, re-checks new lines
        /// and recreates the named range after a change of the crosstab key.
        /// </summary>
        /// <param name="eventArgs"></param>
        protected override void EhPropertyChangedEvent(CoEventArgs eventArgs)
        {
            // Reacts to property changes. Description changes do nothing. The three flags mark an
            // update only when set to true. A new line count change marks an update and allows the
            // next save of new lines to the buffer, a check mode change runs the new line check,
            // and any other property marks an update.
            if (eventArgs is CoPropertyBase.EventArgs argsProperty)
            {
                switch (argsProperty.Property.Name)
                {
                    case "Description":
                        break;

                    // Turning a flag off does not redraw; the next redisplay for another reason
                    // applies it.
                    case PROPERTY_APPLY_FORMATTING:
                        if (((CoPropertyBool)argsProperty.Property).BoolValue)
                        {
                            SetUpdateNecessary(true);
                        }
                        break;

                    case PROPERTY_APPLY_NUMBER_FORMATS:
                        if (((CoPropertyBool)argsProperty.Property).BoolValue)
                        {
                            SetUpdateNecessary(true);
                        }
                        break;
                    
                    case PROPERTY_AUTOFIT:
                        if (((CoPropertyBool)argsProperty.Property).BoolValue)
                        {
                            SetUpdateNecessary(true);
                        }
                        break;

                    // A new count is always redrawn and allows the next save of new lines to the
                    // buffer.
                    case "NumberOfNewLines":
                        SkipNextSaveNewLinesToBuffer = false;
                        SetUpdateNecessary(true);
                        break;

                    // A new check mode runs the check on all lines right away, without forcing it.
                    case "NewLineCheckMode":
                        CheckNewLines(false, false, null, null, true);
                        break;

                    default:
                        SetUpdateNecessary(true);

                        // After a key change, the workbook name built from the old key is deleted,
                        // and a new name from the new key is added for the current range. The name
                        // list is reset after each change.
                        if (argsProperty.Property.Name == "Key")
                        { // unfortunatelly the key has changed
                            //rename the named range, if any
                            string newName = NamePrefix + argsProperty.OldValue;

                            if (ModelWbApplication.Names.GetListOfNames().Contains(newName))
                            {
                                ModelWbApplication.Workbook.Names.GetItem(newName)?.Delete();
                                ModelWbApplication.Names.ResetListOfNames();
                            }

                            if (EaRange != null) // does not exist if the crosstab was not yet refreshed or the refresh failed.
                            {
                                newName = NamePrefix + Key.StringValue;
                                ModelWbApplication.Workbook.Names.Add(newName, EaRange.GetXlRange());
                                ModelWbApplication.Names.ResetListOfNames();
                            }
                        }
                        break;
                }
            }

            base.EhPropertyChangedEvent(eventArgs);
        }

        /// <summary>
        /// if iArgs == null; the data provider if the last data provider (delete operation)
        /// </summary>
        /// <param name="iArgs"></param>
        protected override void EhDataProviderChanged(CoEventArgs iArgs)
        {
            // Marks the grid for update when its data provider changes. New-data events of the
            // result set are ignored, and BICS events are ignored while IgnoreBicsEvents is set.
            // Property changes and invalidated initial selections also reset the table design
            // manager and are passed on to dependent charts.
            if (iArgs is CrQueryView.EventArgs crQV)
            {
                if (crQV.BicsEvent != null)
                {
                    if (dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_NEW_DATA.Equals(crQV.BicsEvent.getType()))
                    {
                        // Suppress result set new data notifications.
                        return;
                    }
                    if (IgnoreBicsEvents)
                    {
                        return;
                    }
                }
            }

            // Every event that passes the filters marks the grid, including events without BICS
            // data.
            _updateNecessary = true;
            if (iArgs is CrDataProviderEventArgs args)
            {
                if (args.Type == CrDataProviderEventType.PROPERTIES_CHANGED || args.Type == CrDataProviderEventType.INVALIDATE_INITIAL_SELECTION)
                {
                    // The table design manager is reset, so it is rebuilt from the changed
                    // provider.
                    Grid.ResetTableDesignManager();

                    // Update dependent charts
                    foreach (var item in ListOfDependantItems)
                    {
                        if (item is EaItemChart chart)
                        {
                            chart.EhDataProviderChanged(iArgs);
                        }
                    }
                }
            }
        }

        #region Model-2-Excel-Render
        /// <summary>
        /// See ClearDependentRange. The moved-range branch of ClearRanges resets it after use.
        /// </summary>
        private bool _clearDependentRange;
        /// <summary>
        /// Overridden by grids with planning support.
        /// </summary>
        public virtual bool SkipNextSaveNewLinesToBuffer { get => true; set { } }
        /// <summary>
        /// Overridden by grids with planning support.
        /// </summary>
        public virtual bool IsNewLinesCheckServiceSupportedAndActive { get => false; set { } }

        /// <summary>
        /// Create the local RenderStructure if none exists and it is needed.
        /// </summary>
        /// <returns>Returns false if a local _renderStructure already existed</returns>
        internal bool EnsureRenderStructure()
        {
            // False means a render structure already existed; true means none existed, even if
            // none was needed and none was created.
            if (_renderStructure != null)
            {
                return false;
            }

            if (IsRenderStructureNeeded())
            {
                CreateRenderStructure();
            }
            return true;
        }

        /// <summary>
        /// Returns true if this crosstab has lines to render
        /// </summary>
        /// <returns></returns>
        private bool IsRenderStructureNeeded()
        {
            // A standalone or master crosstab needs one when it has grid lines. A dependent needs
            // one when the container has data.
            bool fixedRowsExist = AreGridLinesAvailable();
            if (fixedRowsExist && !IsDependent)
            {
                return true;
            }

            if (IsDependent)
            {
                return GridContainer?.HasAvailableData ?? false;
            }

            return false;
        }

        /// <summary>
        /// Creates a new render structure from the model.
        /// </summary>
        private void CreateRenderStructure()
        {
            // Row characteristics and dimensions are reset, so they are read again for the new
            // structure.
            _renderStructure = new EaRenderStructure(this);
            RowsCharacteristics = null;
            RowsDimensions = null;
            _renderStructure.CreateFromModel();
        }

        /// <summary>
        /// Renders the crosstab if there are lines to render, otherwise writes the in-place message.
        /// </summary>
        /// <returns></returns>
        internal virtual bool Render()
        {
            // A dependent without applicable data counts as a success and draws nothing.
            if (IsPartOfGridContainer && !HasGridContainerApplicableData())
            {
                //This is an optimization to avoid some detrimental outcomes when a crosstab has no data:
                //1) BIOCOMP-2319: when a crosstab has 0 rows but 1 column, the gridcontainer process loses cells to highlight.
                //2) unnecessary refresh when having N crosstabs with no data and processing deps. with them.
                return true;
            }

            bool renderingSuccess = true;

            // Without a needed structure, rendering falls through to the message branch below.
            if (IsRenderStructureNeeded())
            {
                ICoStatisticEvent statisticEvent = ModelApplication.ConnectivityContext.StatisticManager.StartProfilingEvent($"Render Crosstab: {mKey.StringValue}");
                using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType.Rendering ,$"Render Crosstab: {mKey.StringValue}"))
                {
                    try
                    {
                        if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                        {
                            CoTicker.StaticNextEntry(" Before Rendering of: " + Key.StringValue, CoLogger.Severity.Verbose);
                            CoLogger.Write(">>>> Start Rendering of: " + Key.StringValue, CoLogger.Severity.Verbose);
                            CoTicker.StartTime("EaItemGrid.Render");
                        }

                        // to improve performance, these values are set as early as possible
                        ICrGrid grid = Grid;
                        // The grid learns the largest indices it will be asked for: a range B2:F10
                        // gives 4 columns and 8 rows.
                        grid.MaxRequestedIndexColumns = EaRange.Q.Col - EaRange.P.Col;
                        grid.MaxRequestedIndexRows = EaRange.Q.Row - EaRange.P.Row;

                        // A fresh structure is built on each render, so it matches the current
                        // grid.
                        CreateRenderStructure();
                        renderingSuccess = _renderStructure.Render();

                        if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                        {
                            CoLogger.Write(
                               ">>>> EaItemGrid.Render() for " + Key.StringValue + ": " + CoTicker.EndTime("EaItemGrid.Render") + " - " +
                                      string.Format("{0} rows, {1} columns.",
                                          grid.MaxRequestedIndexRows + 1,
                                          grid.MaxRequestedIndexColumns + 1), CoLogger.Severity.Verbose);
                        }

                        return renderingSuccess;
                    }
                    catch (Exception ex)
                    {
                        CoLogger.Write("Exception in EaItemGrid Render: ", ex, CoLogger.Severity.Error);
                        // The error is logged and thrown again; the finally block still ends the
                        // profiling event.
                        throw;
                    }
                    finally
                    {
                        ModelApplication.ConnectivityContext.StatisticManager.EndEvent(statisticEvent);
                    }
                }
            }

            // Without lines the old structure is freed, so later calls that test it do nothing.
            _renderStructure?.Release();
            _renderStructure = null;

            if (EaRange != null)
            {
                // A cleaned provider draws the removed data layout; otherwise the provider's
                // in-place message is written into the range.
                if (DataProvider.Cleaned.BoolValue)
                {
                    RenderCrosstabForRemovedData();
                }
                else
                {
                    IRange xlRange = EaRange.GetXlRange();
                    xlRange.SetValue2(DataProvider.GetInplaceMessage());
                    TrySetStyle(EaStyleSet.StyleNames.MessageText, xlRange);
                }
            }

            return renderingSuccess;
        }

        private void TrySetStyle(string styleName, IRange range)
        {
            // A missing style is skipped, so the cells keep their current style.
            IStyle style = ModelWbApplication.Workbook.Styles.GetItem(styleName);
            if (style != null)
            {
                range.Style = style;
            }
        }

        /// <summary>
        /// The grid count is used when a query view exists; otherwise it is read from the range,
        /// since there is no grid to count.
        /// </summary>
        private int GetRowsCount()
        {
            if (DataProvider?.CrQueryView != null)
            {
                return Grid.getRowsCount();
            }

            return EaRange.Q.Row - EaRange.P.Row + 1;
        }

        private int GetFixedRowsCount()
        {
            // Without a query view, fixed rows are the rows above the data area found by cell
            // styles, or 0.
            if (DataProvider?.CrQueryView != null)
            {
                return Grid.getFixedRowsCount();
            }
            int fixedRows = 0;
            if (TryGetSectionIVByStylesInformation(out EaRange sectionIV))
            {
                fixedRows = sectionIV.P.Row - EaRange.P.Row;
            }
            return fixedRows;
        }

        private int GetColumnsCount()
        {
            if (DataProvider?.CrQueryView != null)
            {
                return Grid.getColumnsCount();
            }

            return EaRange.Q.Col - EaRange.P.Col + 1;
        }

        /// <summary>
        /// Determines the data cell area from the cell styles of the crosstab range.
        /// </summary>
        /// <param name="sectionIV"></param>
        /// <returns></returns>
        private bool TryGetSectionIVByStylesInformation(out EaRange sectionIV)
        {
            // Finds the bounding box of cells styled as data cells or with the Normal style inside
            // EaRange. Returns false when there is none, and sectionIV then stays an empty range.
            sectionIV = new EaRange();
            IRange xlRange = EaRange.GetXlRange();
            int firstColumn = int.MaxValue;
            int lastColumn = 0;
            int firstRow = int.MaxValue;
            int lastRow = 0;
            bool hasCells = false;

            for (int worksheetColumn = EaRange.P.Col; worksheetColumn <= EaRange.Q.Col; worksheetColumn++)
            {
                for (int worksheetRow = EaRange.P.Row; worksheetRow <= EaRange.Q.Row; worksheetRow++)
                {
                    int columnInArea = worksheetColumn - EaRange.P.Col; // starting at 0
                    int rowInArea = worksheetRow - EaRange.P.Row; // starting at 0

                    IRange areaCell = xlRange.GetCell(columnInArea, rowInArea);
                    // Every cell in the range is read from Excel one by one, so the cost grows
                    // with rows times columns.
                    string cellStyleName = areaCell.Style.Name;

                    if (cellStyleName == EaStyleSet.StyleNames.DataCell
                        || cellStyleName == "Normal")
                    {
                        hasCells = true;
                        if (worksheetColumn > lastColumn)
                        {
                            lastColumn = worksheetColumn;
                        }
                        if (worksheetColumn < firstColumn)
                        {
                            firstColumn = worksheetColumn;
                        }
                        if (worksheetRow > lastRow)
                        {
                            lastRow = worksheetRow;
                        }
                        if (worksheetRow < firstRow)
                        {
                            firstRow = worksheetRow;
                        }
                    }
                }
            }

            if (hasCells)
            {
                // Argument order is top row, left column, bottom row, right column.
                sectionIV = new EaRange(firstRow, firstColumn, lastRow, lastColumn, EaRange.Worksheet);
            }

            return hasCells;
        }

        private int GetFixedColumnsCount()
        {
            // Without a query view, fixed columns are the columns left of the data area found by
            // cell styles, or 0.
            if (DataProvider?.CrQueryView != null)
            {
                return Grid.getFixedColumnsCount();
            }
            int fixedCols = 0;

            if (TryGetSectionIVByStylesInformation(out EaRange sectionIV))
            {
                fixedCols = sectionIV.P.Col - EaRange.P.Col;
            }

            return fixedCols;
        }

        /// <summary>
        /// calculates the size and renders the crosstab with a text, formats it
        /// (visual only) and recalculates the EaRange
        /// </summary>
        private void RenderCrosstabForRemovedData()
        {
            // Draws the layout for a cleaned provider. It sizes the area from the grid or the old
            // range, widens it for container dependents, styles header areas, writes the removed
            // data text, merges the data area with a message, takes the new range over and draws
            // borders.
            int top = EaRange.P.Row; // row index in excel (start at 0)
            int left = EaRange.P.Col; // column index in excel
            int rows = GetRowsCount();
            int bottom = top;
            // A count of zero keeps the bottom at the top row, so the area is never inverted.
            if (rows > 0)
            {
                bottom += rows - 1;
            }
            int columns = GetColumnsCount();
            int right = left;
            if (columns > 0)
            {
                right += columns - 1;
            }

            // The area takes the tallest dependent's height and adds each dependent's columns to
            // the right. Dependents with 5 and 3 columns move the right edge 8 columns.
            if(GridContainer != null)
            {
                foreach (EaItemGrid dependent in GridContainer.Dependents)
                {
                    if (dependent.NumberOfRows > rows)
                    {
                        bottom = top + dependent.NumberOfRows - 1;
                        rows = dependent.NumberOfRows;
                    }

                    right += dependent.NumberOfColumns;
                }
            }

            if (ApplyFormatting.BoolValue)
            {
                // The data area starts right after the fixed rows and columns.
                int bottomSectionIV = top + GetFixedRowsCount();
                int rightSectionIV = left + GetFixedColumnsCount();
                EaMultiRange continuousRanges = new EaMultiRange();

                // The left block covers the fixed columns over all rows.
                if (GetFixedColumnsCount() > 0)
                {
                    EaRange dataArea = new EaRange(top, left, bottom, rightSectionIV - 1, EaRange.Worksheet);
                    continuousRanges.AddRange(dataArea);
                }

                // The header block covers the fixed rows right of the fixed columns.
                if (GetFixedRowsCount() > 0)
                {
                    EaRange headerArea = new EaRange(top, rightSectionIV, bottomSectionIV - 1, right, EaRange.Worksheet);
                    continuousRanges.AddRange(headerArea);
                }

                if (continuousRanges.RangeList.Count > 0)
                {
                    IRange xlRange = continuousRanges.GetXlRange();
                    TrySetStyle(EaStyleSet.StyleNames.DataRemoved, xlRange);
                }
            }

            string text = CoLanguageOptions.GetLocalizedText("msg.DataCleanedHeader", "Data removed");
            EaRange resultingRange = new EaRange(top, left, bottom, right, EaRange.Worksheet);
            // Every cell in the new area gets the removed data text first; the data area is
            // written over below.
            resultingRange.GetXlRange().SetValue2(text);

            bool resultSetStateIsNoData = true;

            if (DataProvider?.CrQueryView != null)
            {
                resultSetStateIsNoData = DataProvider.CrQueryView.GetResultSetState().Equals(CrResultSetState.NO_DATA_AVAILABLE);
            }

            // The data area gets its own message when no data is left, or when there are more
            // columns than fixed columns.
            if (resultSetStateIsNoData || columns > GetFixedColumnsCount())
            {
                int topSectionIV = top + GetFixedRowsCount();
                int leftSectionIV = left + GetFixedColumnsCount();
                EaRange dataArea = new EaRange(topSectionIV, leftSectionIV, bottom, right, EaRange.Worksheet);
                IRange xlRange = dataArea.GetXlRange();

                // With formatting, the data area is merged into one cell with the data cell style
                // and the message, centered and wrapped; without formatting only the refresh hint
                // is written.
                if (ApplyFormatting.BoolValue)
                {
                    xlRange.SetValue2(string.Empty);
                    xlRange.Merge();
                    TrySetStyle(EaStyleSet.StyleNames.DataCell, xlRange);
                    xlRange.SetValue2(DataProvider.GetInplaceMessage());
                    xlRange.HorizontalAlignment = EaXlHAlign.xlHalignCenter;
                    xlRange.VerticalAlignment = EaXlVAlign.xlVAlignCenter;
                    xlRange.WrapText = true;
                }
                else
                {
                    xlRange.SetValue2(CoLanguageOptions.GetLocalizedText("msg.DataCleaned2", "Please refresh to see the data."));
                }
            }

            // The range is taken over, so the next cycle and the borders use this area.
            EaRange = resultingRange;

            RenderBordersForRemovedData();
        }

        /// <summary>
        /// Borders are drawn only when the provider reports that data is available; a render
        /// structure is built from the model for this if needed.
        /// </summary>
        public void RenderBordersForRemovedData()
        {
            if (DataProvider?.CrQueryView == null)
            {
                return;
            }

            if (!DataProvider.CrQueryView.GetResultSetState().Equals(CrResultSetState.DATA_AVAILABLE))
            {
                return;
            }

            if (_renderStructure == null)
            {
                _renderStructure = new EaRenderStructure(this);
            }

            _renderStructure.CreateFromModel();

            _renderStructure.RenderBorder();
        }

        /// <summary>
        /// Returns the cached new line cell at the given position, or null if not found
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public ICrGridCell GetNewLineCell(int row, int column)
        {
            // Null when nothing has been rendered yet.
            return _renderStructure == null ? null : _renderStructure.GetCachedNewLineCell(column, row);
        }

        #endregion

        #region private methodes

        /// <summary>
        /// Indicates if the model has to be redisplayed in Excel.
        /// </summary>
        /// <returns></returns>
        public bool DoIRedraw()
        {
            // A redraw needs both a sync request and a pending update that is not paused.
            return IsSyncRequested() && DoIWantToRedisplay();
        }

        /// <summary>
        /// Grid lines exist when a result set is present and either holds data or new lines are set
        /// up outside a grid container. A master also stores the result in its container's
        /// HasAvailableData.
        /// </summary>
        private bool AreGridLinesAvailable()
        {
            bool isPartOfGridContainer = IsPartOfGridContainer;

            bool resultSetIsOne = IsResultSetAvailable(true, isPartOfGridContainer);
            bool resultSetAvailable = IsResultSetAvailable(false, isPartOfGridContainer);

            // write some debug
            if (resultSetAvailable && CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                long count = DataProvider.CrQueryView.GetResultSet().getResultSetSize();
                CoLogger.Write(Key.StringValue + " creates on client a basic result set of size: "+count+". This includes e.g. zero rows/columns that are suppressed", CoLogger.Severity.Verbose);
            }
            bool resultSetNoDataAvailable = resultSetIsOne && !resultSetAvailable;
            // For example, a result set without data and with 2 new lines in a standalone crosstab
            // still has grid lines, but inside a grid container it does not.
            bool gridLinesAvailable = resultSetIsOne && (!resultSetNoDataAvailable || NumberOfNewLines.IntegerValue != 0 && !IsPartOfGridContainer);

            if (IsMaster)
            {
                if (GridContainer != null)
                {
                    GridContainer.HasAvailableData = gridLinesAvailable;
                }
            }

            return gridLinesAvailable;
        }

        private bool AreGridLinesAvailableAndOnline()
        {
            // The render steps after Render need a ready provider and a render structure.
            return (DataProvider.IsReadyAndNotRedisplayPaused() && _renderStructure != null);
        }

        private static string GetValueOfHeaderCell(IRange xlRange, EaRange selectedRange, int column, int rowInSheet)
        {
            object xlCell = xlRange.GetCell(column - selectedRange.P.Col, rowInSheet - selectedRange.P.Row).Text;
            return (xlCell ?? "").ToString();
        }
        /// <summary>
        /// Resets the plan error flag of the new line cell and replaces the error style of the cell by the editable data cell style.
        /// </summary>
        /// <param name="xlRange"></param>
        /// <param name="selectedRange"></param>
        /// <param name="column"></param>
        /// <param name="row"></param>
        /// <param name="gridColumn">the grid column of the new line cell</param>
        internal void ClearFormatForErrorCells(IRange xlRange, EaRange selectedRange, int column, int row, int gridColumn)
        {
            // The plan error mark of the new line cell is cleared in the grid. The grid row is the
            // sheet row minus the crosstab's top row.
            mGrid.SetNewLinePlanError(gridColumn, row - EaRange.P.Row, false);
            if (ApplyFormatting.BoolValue)
            {
                IRange xlCell = xlRange.GetCell(column - selectedRange.P.Col, row - selectedRange.P.Row);
                // Only cells with the error style get the editable data cell style; other styles
                // stay.
                if (xlCell.Style.Name.Equals(EaStyleSet.StyleNames.Error))
                {
                    TrySetStyle(EaStyleSet.StyleNames.EditableDataCell, xlCell);
                }
            }
        }

        /// <summary>
        /// Cell Text and internal Query View has to be set seperate.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <param name="presentation"></param>
        /// <param name="characteristicMember"></param>
        /// <param name="cell"></param>
        /// <param name="value"></param>
        private void WriteMemberToCell(int row, int column, Presentation presentation, IQvCharacteristicMember characteristicMember, ICrTupleElementCell cell, string value)
        {
            mGrid.SetNewLineHeaderCellPresentation(column, row - EaRange.P.Row, presentation);
            mGrid.SetNewLineHeaderCellCharacteristicMember(column, row - EaRange.P.Row, characteristicMember);

            IQvAttributeMember attributeMemberBackup = null;
            ICrTupleAttributeCell attributeCell = cell as ICrTupleAttributeCell;
            if (attributeCell != null)
            {
                attributeMemberBackup = characteristicMember.getAttributeMember(attributeCell.Attribute);
                mGrid.SetNewLineHeaderCellAttributeMember(column, row - EaRange.P.Row, attributeMemberBackup);
            }

            cell.CharacteristicMember = characteristicMember;

            if (characteristicMember == null)
            {
                mGrid.SetNewLineCellText(column, row - EaRange.P.Row, value);
            }

            //Set the model itemselect from the EaAttributePlanningCellDropDownItem and the EaHeaderCellDropDownItem (indirectly) to the right cell.
            HeaderCellDropDownItem.HeaderCell = cell;
            if (cell is ICrDataCell dataCell)
            {
                if (AttributePlanningCellDropDownItem is EaAttributePlanningCellDropDownItem item)
                {
                    item.DataCell = dataCell;
                }
            }

            IRange selectedRange = EaRange.GetXlRange().GetCell(column, row - EaRange.P.Row);
            bool ignoreEventValue = EaSession.Instance.IgnoreEvents;
            if (selectedRange.NumberFormat != null && !selectedRange.NumberFormat.Equals("@"))
            {
                selectedRange.SetNumberFormat("@", true);
            }
            EaSession.Instance.IgnoreEvents = true;

            string cellText;

            if (attributeCell != null && attributeMemberBackup != null)
            {
                cellText = attributeMemberBackup.getValue(presentation);
            }
            else
            {
                cellText = mGrid.getCell(column, (row - EaRange.P.Row)).Text;
            }

            if (selectedRange.Value2 == null || !selectedRange.Value2.Equals(cellText))
            {
                selectedRange.SetValue2(cellText);
            }

            EaSession.Instance.IgnoreEvents = ignoreEventValue;
        }

        #endregion

        #region Table Design model query

        public IReadOnlyCollection<GridFormula> GetTableDesignFormulas()
        {
            // An empty list is returned when nothing has been rendered.
            if (_renderStructure == null)
            {
                return new List<GridFormula>().AsReadOnly();
            }

            return _renderStructure.GetFormulasInGrid();

        }

        public EaMultiRange GetRangesFromTableDesignFormula(string formulaName)
        {
            (int, int)? coordinatesList = _renderStructure?.GetFormulaLocationsInGrid(formulaName);
            // A formula without a location gives null.
            if (!coordinatesList.HasValue)
            {
                return null;
            }

            // The formula location is turned into a one-cell range relative to the crosstab.
            EaRange range = GetRangeFromCoordinates(coordinatesList.Value.Item1, coordinatesList.Value.Item2);
            EaMultiRange rangesWithFormula = new EaMultiRange();
            rangesWithFormula.AddRange(range);
            return rangesWithFormula;
        }

        public EaMultiRange GetRangesFromPlanningTableDesignFormulas()
        {
            // Null when nothing is rendered, and also when the list is empty (see
            // GetMultiRangeFromCoordinates).
            List<ValueTuple<int, int>> planingFormularLocations = _renderStructure?.GetPlanningFormulaLocationsInGrid();
            if (planingFormularLocations != null)
            {
                return GetMultiRangeFromCoordinates(planingFormularLocations);
            }
            return null;
        }

        private EaMultiRange GetMultiRangeFromCoordinates(IReadOnlyCollection<ValueTuple<int, int>> coordinatesList)

        {
            EaMultiRange rangesWithFormula = null;
            // An empty list gives null, so callers only test for null.
            if (coordinatesList == null || coordinatesList.Count <= 0)
            {
                return null;
            }

            rangesWithFormula = new EaMultiRange();
            foreach (ValueTuple<int, int> coordinates in coordinatesList)
            {
                // Each location becomes its own one-cell range in the multi range.
                EaRange range = GetRangeFromCoordinates(coordinates.Item1, coordinates.Item2);
                rangesWithFormula.AddRange(range);
            }
            return rangesWithFormula;
        }

        public EaRange GetRangeFromCoordinates(int row, int column)
        {
            EaRange result = null;

            EaWorksheet worksheet = EaRange.Worksheet;
            int left = EaRange.P.Col;
            int top = EaRange.P.Row;

            // Grid coordinates are added to the top-left cell: row 2, column 3 in a crosstab at
            // row 5, column 1 gives the cell at row 7, column 4.
            EaCell cell = new EaCell(top + row, left + column, worksheet);
            result = new EaRange(cell, cell);

            return result;
        }
        #endregion

        /// <summary>
        /// Returns false for a dependent crosstab of a GridContainer when it is invisible, has no data or the GridContainer has no available data.
        /// </summary>
        /// <returns> False if the dependent crosstab should not be rendered. True else</returns>
        private bool HasGridContainerApplicableData()
        {
            // A standalone crosstab always renders.
            if (GridContainer == null)
            {
                return true;
            }
            // Only dependents are stopped here; a master renders even when its container has no
            // data.
            if (Invisible || HasNoData || !GridContainer.HasAvailableData)
            {
                if (IsDependent)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
