/*
 * Snapshots the shape id and style id of every table in the selected table item before and after
 * asking the item to synchronize its tables' styles to the selected table. Undo and Redo write
 * back the matching snapshot. UpdateVisibleState enables the command only when a cell is selected
 * in a table item with more than one table. ExecuteCommand stores the item's key, which Undo and
 * Redo use to fetch the item again from the active application's item manager. SetStyles applies a
 * snapshot shape by shape and redisplays the item.
 */
namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
    using System;
    using System.Collections.Generic;
    using common.commands;
    using common.utils;
    using core.main;
    using core.models;
    using items;
    using main;
   

    [Serializable]
    public class PaCommandSynchronizeTableStyles : CoCommandBase
    {
        /// <summary>
        /// Not serialized, so a deserialized instance holds null here, and Undo and Redo return
        /// false until ExecuteCommand sets the key again.
        /// </summary>
        [NonSerialized]
        private string _itemKey;

        /// <summary>
        /// One snapshot entry: a table shape and the style id it had at the time of capture.
        /// </summary>
        [Serializable]
        internal class SynchronizeTableStylesDataInternal
        {
            public string ShapeId { get; set; }
            public string StyleId { get; set; }

            public SynchronizeTableStylesDataInternal(string shapeId, string styleId)
            {
                ShapeId = shapeId;
                StyleId = styleId;
            }

        }

        /// <summary>
        /// Both lists are filled in the order of the item's PptTables; _dataBefore feeds Undo and
        /// _dataAfter feeds Redo.
        /// </summary>
        private List<SynchronizeTableStylesDataInternal> _dataBefore;
        private List<SynchronizeTableStylesDataInternal> _dataAfter;

        protected override void Init()
        {
            Init(CoSharedConstants.COMMAND_SYNCHRONIZE_TABLE_STYLES, -1,
                CoLanguageOptions.GetLocalizedText("btn.RibbonSyncTableStyles", "Apply Table Style"));
        }

        protected override void Init(string name, int iconId, string text)
        {
            // Initialize members
            base.Init(name, iconId, text);
            // The state of this command depends upon the context.
            IsContextDependent = true;
            // This command is visible to the user.
            Visible = true;
            // This command is enabled per default.
            Enabled = true;
            // Marks the command as one that changes the document and can be undone, so Undo and
            // Redo below are used.
            IsChanging = true;
            IsUndoable = true;

            _dataAfter = new List<SynchronizeTableStylesDataInternal>();
            _dataBefore = new List<SynchronizeTableStylesDataInternal>();
        }

        /* C O N S T R U C T O R S */

        public PaCommandSynchronizeTableStyles(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public PaCommandSynchronizeTableStyles(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        /* I N H E R I T E D   M E M B E R S */

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool enabled = false;
            bool visibleInContextMenu = false;

            PaCommandContext commandContext = iCommandContext as PaCommandContext;
            if (commandContext != null && commandContext.SelectedCell != null && !string.IsNullOrEmpty(commandContext.SelectedCell.ParentShapeId))
            {
                contextEntries.PaCellContextEntry contextEntry = (contextEntries.PaCellContextEntry)iCommandContext.FirstView;
                // Synchronizing styles needs at least two tables in the item; with a single table
                // the command stays disabled and hidden from the context menu.
                if (contextEntry != null && contextEntry.TableItem != null && contextEntry.TableItem.PptTables.Count > 1)
                {
                    visibleInContextMenu = true;
                    enabled = true;
                }
            }
            

            Enabled = enabled;
            VisibleInContextMenu = visibleInContextMenu;
        }

        protected override bool ExecuteCommand()
        {
            bool success = false;

            // The lists are recreated when null so the snapshots below can always be appended.
            if (_dataBefore == null)
            {
                _dataBefore = new List<SynchronizeTableStylesDataInternal>();
            }

            if (_dataAfter == null)
            {
                _dataAfter = new List<SynchronizeTableStylesDataInternal>();
            }

            PaCommandContext commandContext = CommandContext as PaCommandContext;
            if (commandContext != null && commandContext.SelectedCell != null && !string.IsNullOrEmpty(commandContext.SelectedCell.ParentShapeId))
            {
                string selectedShapeId = commandContext.SelectedCell.ParentShapeId;
                contextEntries.PaCellContextEntry contextEntry = (contextEntries.PaCellContextEntry)CommandContext.FirstView;
                if (contextEntry != null && contextEntry.TableItem != null)
                {
                    var muiespItem = contextEntry.TableItem;
                    _itemKey = muiespItem.Key;
                    foreach (ppt.IPaPptTable tableShape in muiespItem.PptTables)
                    {
                        // The "before" snapshot must be taken ahead of SynchronizeStylesOfTables,
                        // which changes the style ids read here.
                        SynchronizeTableStylesDataInternal data = new SynchronizeTableStylesDataInternal(tableShape.ShapeId, tableShape.TableStyle.Id);
                        _dataBefore.Add(data);
                    }
                    // The selected cell's parent shape is the table whose style the other tables
                    // are aligned to.
                    bool changed = muiespItem.SynchronizeStylesOfTables(selectedShapeId);

                    foreach (ppt.IPaPptTable tableShape in muiespItem.PptTables)
                    {
                        SynchronizeTableStylesDataInternal data = new SynchronizeTableStylesDataInternal(tableShape.ShapeId, tableShape.TableStyle.Id);
                        _dataAfter.Add(data);
                    }

                    // When nothing changed, both snapshots are still kept, but the command reports
                    // failure and no redisplay is requested.
                    if (changed)
                    {
                        muiespItem.RedisplayRequired = true;
                        success = true;
                    }
                }
            }

            return success;
        }

        public override bool Undo()
        {
            bool success = false;

            if (_itemKey != null)
            {
                // The item is looked up by key instead of keeping a reference.
                ICrModel model = PaSession.Instance.ActiveApplication.ItemManager.GetItem(_itemKey);

                // If the key no longer maps to a table item, nothing is applied and false is
                // returned.
                if (model is PaDpTableItem)
                {
                    SetStyles(ref model, _dataBefore);
                    success = true;
                }
            }

            return success;
        }

        public override bool Redo()
        {
            bool success = false;

            if (_itemKey != null)
            {
                ICrModel model = PaSession.Instance.ActiveApplication.ItemManager.GetItem(_itemKey);

                if (model is PaDpTableItem)
                {
                    SetStyles(ref model, _dataAfter);
                    success = true;
                }
            }

            return success;
        }

        /// <summary>
        /// For each snapshot entry, finds the table with the same shape id and gives it a new
        /// TableFormat with the stored style id. The table's current FirstCol and FirstRow are
        /// kept. Entries whose shape is no longer present are skipped. Example: before
        /// [(A,s1),(B,s2)] and after [(A,s1),(B,s1)]; Undo sets B back to s2, and Redo sets it to
        /// s1 again.
        /// </summary>
        void SetStyles(ref ICrModel iItem, List<SynchronizeTableStylesDataInternal> tableStyles)
        {
            PaDpTableItem item = (PaDpTableItem)iItem;

            foreach (var tableStyle in tableStyles)
            {
                foreach (var shape in item.PptTables)
                {
                    if (shape.ShapeId == tableStyle.ShapeId)
                    {
                        var tmpFormat = new utils.PaConstants.TableFormat
                        {
                            StyleId = tableStyle.StyleId,
                            FirstCol = shape.FirstCol,
                            FirstRow = shape.FirstRow
                        };

                        shape.TableFormat = tmpFormat;
                        // Only the first shape with a matching id is updated.
                        break;
                    }
                }
            }
            // The item is redisplayed once, after all entries have been applied, not once per
            // shape.
            item.RedisplayRequired = true;
            item.Redisplay();
        }
    }

}
