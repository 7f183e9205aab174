/*
 * Moves one table, chart or info field from its slide to another slide as an undoable command. On
 * a first run a slide picker supplies the target, and the command records the item key, its kind
 * and a data source label. The source slide is found from the slide id held in the item's
 * PowerPoint key. Undo and Redo run the same method with mIsRedoUndo set, so the recorded source
 * slide becomes the new target. Before the item manager cuts and pastes the item, the shape is
 * renamed while its name clashes on the target slide, and the undo/redo text is built from the
 * kind and both slide numbers.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.powerpoint.commands;
using dramevel.ip.bi.pioneer.powerpoint.contextEntries;
using dramevel.ip.bi.pioneer.powerpoint.controls;
using dramevel.ip.bi.pioneer.powerpoint.items;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.models;
using dramevel.ip.bi.pioneer.powerpoint.utils;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.Framework.Utilities;

namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
    #region PaCommandMoveTo

    [Serializable]
    public class PaCommandMoveTo : CoCommandBase
    {
        /// <summary>
        /// Undo and Redo set this so ExecuteCommand skips the picker and replays the stored move.
        /// It is NonSerialized, so a deserialized copy starts with false.
        /// </summary>
        [NonSerialized]    protected bool mIsRedoUndo;
        /// <summary>
        /// Item manager key used for lookup and for the cut. It stays null until a first run passes
        /// the OK branch, and Undo and Redo do nothing while it is null.
        /// </summary>
        private string mItemKey;
        private ItemType mItemType;
        private string mItemText;
        /// <summary>
        /// One-based number of the slide that holds the item at the start of a run, recomputed on
        /// every run from the slide id. The next Undo or Redo uses it as its target.
        /// </summary>
        private int mSlideIndexBefore;
        /// <summary>
        /// One-based target of the last run. It is written only when the cut succeeded.
        /// </summary>
        private int mSlideIndexAfter;

        /// <summary>
        /// Selects the undo/redo label. It stays at its default of zero when the shape is neither a
        /// chart nor an info field, and then no label is assigned.
        /// </summary>
        private enum ItemType
        {
            Table = 1,
            Chart = 2,
            InfoField = 3
        }

        protected override void Init()
        {
            Init(CoSharedConstants.COMMAND_MOVE_TO, -1, CoLanguageOptions.GetLocalizedText("cmd.MoveItemsTo", "Move To"));
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            IsContextDependent = true;
            Visible = true;
            Enabled = true;
            // Marked undoable; Undo and Redo below replay the move in the opposite direction.
            IsUndoable = true;
        }

        public PaCommandMoveTo(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }

        public PaCommandMoveTo(CoCommandBase iCommand)
            : base(iCommand)
        { }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool lEnabled = false;
            bool lVisible = false;
            // Because && binds tighter than ||, a PaCellContextEntry first view enables the
            // command by itself, without the query-view readiness check that a shape entry must
            // pass.
            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null && iCommandContext.FirstView.ModelObject is ICrDataProvider && ((ICrDataProvider)iCommandContext.FirstView.ModelObject).IsQueryViewReady() &&
                iCommandContext.FirstView is PaShapeContextEntry && ((PaShapeContextEntry)iCommandContext.FirstView).PioneerItem != null || iCommandContext.FirstView is PaCellContextEntry)
            {
                lVisible = true;
                lEnabled = true;
            }

            Enabled = lEnabled;
            VisibleInContextMenu = lVisible;
        }

        protected override bool ExecuteCommand()
        {
            bool lRetVal = false;
            string lItemPPTKey = "";
            int lSlideIndex = 0;
            string lSlideId = "";
            if (mIsRedoUndo)
            {
                // Redo/Undo
                if (mSlideIndexBefore < 0 || mSlideIndexBefore > PaSession.Instance.PptApplication.ActivePresentation.Slides.Count)
                {
                    return false;
                }
                lSlideIndex = mSlideIndexBefore;
                PaDpItemBase itemBase = null;
                try
                {
                    itemBase = PaSession.Instance.ActiveModelApplication.ItemManager.Items[mItemKey]; // ItemManager throws exception if item is not found
                }
                catch (Exception exc)
                {
                    // The failed lookup is only logged; itemBase stays null and the method returns
                    // false.
                    CoLogger.Write(exc.Message);
                }
                if (itemBase == null)
                {
                    return false;
                }
                lItemPPTKey = itemBase.KeyPpt;
                // A PowerPoint key is a slide id, an underscore and a shape name, so element 0
                // gives the item's current slide id and element 1 (used below) gives the shape
                // name.
                lSlideId = lItemPPTKey.Split(new char[] { '_' })[0];
            }
            else
            {
                PaSlidePickerControl lRangePicker;
                DialogResult lRes;
                using (var lDpiAwareWinFormsContext = new DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks.DefaultWinFormsDpiContextBlock())
                {
                    lRangePicker = new PaSlidePickerControl();
                    lRangePicker.Text = CoLanguageOptions.GetLocalizedText("btn.RibbonMoveTo", "Move");
                    // Only the dialog result and ResultValue are used after the DPI context block
                    // closes.
                    lRes = lRangePicker.ShowDialog();
                }

                if (lRes == DialogResult.OK)
                {
                    lSlideIndex = lRangePicker.ResultValue;
                    // Choosing the slide at SelectedSlideIndex + 1 ends the command with false and
                    // records nothing, matching the one-based slide numbers used in the rest of
                    // this method.
                    if (lSlideIndex == PaSession.Instance.PptApplication.ActivePresentation.Slides.SelectedSlideIndex + 1)
                    {
                        return false;
                    }

                    if (CommandContext.FirstView is PaCellContextEntry)
                    {
                        PaDpTableItem table = ((PaCellContextEntry)CommandContext.FirstView).TableItem;

                        // The item key, not the PowerPoint key, is stored, because the item
                        // manager is indexed by it further down.
                        lItemPPTKey = table.Key;
                        lSlideId = table.KeyPpt.Split(new char[] { '_' })[0];
                        mItemType = ItemType.Table;
                        // The table's data provider, looked up by model key, supplies the data
                        // source name shown in the undo text.
                        ICrDataProvider tablePosition = ((ModelApplicationBase)PaSession.Instance.ActiveApplication).DataProviderManager.GetDataProvider(table.ModelObject.Key.StringValue);
                        mItemText = tablePosition.CrQueryView.GetDataSourceName();

                    }
                    else if (CommandContext.FirstView is PaShapeContextEntry)
                    {

                        lItemPPTKey = ((PaShapeContextEntry)CommandContext.FirstView).ItemBase.Key;
                        lSlideId = ((PaShapeContextEntry)CommandContext.FirstView).ItemBase.KeyPpt.Split(new char[] { '_' })[0];

                        if (((PaShapeContextEntry)CommandContext.FirstView).ItemBase is PaDpChartItem)
                        {
                            PaDpChartItem chart = ((PaShapeContextEntry)CommandContext.FirstView).ItemBase as PaDpChartItem;

                            mItemType = ItemType.Chart;
                            ICrDataProvider chartPosition = ((ModelApplicationBase)PaSession.Instance.ActiveApplication).DataProviderManager.GetDataProvider(chart.ModelObject.Key.StringValue);
                            mItemText = chartPosition.CrQueryView.GetDataSourceName();

                        }
                        if (((PaShapeContextEntry)CommandContext.FirstView).ItemBase is PaDpInfoFieldItem)
                        {
                            PaDpInfoFieldItem infoField = ((PaShapeContextEntry)CommandContext.FirstView).ItemBase as PaDpInfoFieldItem;

                            mItemType = ItemType.InfoField;
                            ICrDataProvider infoFieldPosition = ((ModelApplicationBase)PaSession.Instance.ActiveApplication).DataProviderManager.GetDataProvider(infoField.ModelObject.Key.StringValue);
                            // Info fields add their own label after the data source name,
                            // separated by a colon.
                            mItemText = infoFieldPosition.CrQueryView.GetDataSourceName() + ": " + infoField.Label;
                        }
                    }


                    mItemKey = lItemPPTKey;
                }
                else
                {

                    // A cancelled picker returns false and leaves every stored field unchanged.
                    return false;
                }
            }

            //find slide index
            for (int i = 0; i < PaSession.Instance.PptApplication.ActivePresentation.Slides.Count; i++)
            {
                var item = PaSession.Instance.PptApplication.ActivePresentation.Slides[i];
                

                // Slides are walked zero-based and the match is stored one-based, so a match at i
                // = 2 records slide 3. If no slide id matches, the previous mSlideIndexBefore is
                // kept.
                if (item.SlideID == lSlideId)
                {
                    mSlideIndexBefore = i + 1;
                    break;
                }
            }

            PaItemManager itemManager = PaSession.Instance.ActiveModelApplication.ItemManager;
            PaDpItemBase itemBase2 = itemManager[mItemKey];
            bool inCase = false;
            if (itemBase2 is PaDpTableItem)
            {
                PaDpTableItem item = itemBase2 as PaDpTableItem;
                // For a split table, renaming is skipped when any of its PowerPoint tables has the
                // item's own PowerPoint key as its shape id.
                if (item.IsSplit)
                {
                    foreach (IPaPptTable table in item.PptTables)
                    {
                        // leave table item on its place if splitted table is moved.
                        if (table.ShapeId.Equals(itemBase2.KeyPpt))
                        {
                            inCase = true;
                            break;
                        }
                    }
                }
            }
            if (!inCase)
            {
                // Repeats while the item's shape name, taken from its current PowerPoint key,
                // already exists on the target slide. After each rename the key changes, so the
                // check runs again with the new name.
                while (DoesShapeWithSameShapeNameExistsOnSlide(itemBase2.KeyPpt.Split(new[] { '_' })[1], lSlideIndex))
                {
                    string name = PaHelper.IncrementShapeName(itemBase2.KeyPpt.Split(new[] { '_' })[1]);
                    // The candidate name is incremented until it is free on the item's current
                    // slide (mSlideIndexBefore), where the renamed shape still lives at this
                    // point.
                    while (DoesShapeWithSameShapeNameExistsOnSlide(name, mSlideIndexBefore))
                    {
                        name = PaHelper.IncrementShapeName(name);
                    }
                    
                    itemBase2.RenameShape(name);
                }
            }
           
            // The paste runs only after a successful cut, and the method's result is the paste
            // result. A failed cut returns false without pasting.
            lRetVal = itemManager.CutItem(mItemKey);
            if (lRetVal)
            {
                lRetVal = itemManager.PasteItem(lSlideIndex);
                mSlideIndexAfter = lSlideIndex;
            }
            // The label is set even when the cut or paste failed. Its slide numbers are one-based;
            // for example, a table moved from slide 2 to 5 yields "from slide 2 to 5".
            switch (mItemType)
            {
                case ItemType.Table:
                    TextUndoRedo = CoLanguageOptions.GetLocalizedText("lbl.MoveTable", "Move Table '{0}' from slide {1} to {2}", new object[] { mItemText, mSlideIndexBefore, mSlideIndexAfter });
                    break;
                case ItemType.Chart:
                    TextUndoRedo = CoLanguageOptions.GetLocalizedText("lbl.MoveChart", "Move Chart '{0}' from slide {1} to {2}", new object[] { mItemText, mSlideIndexBefore, mSlideIndexAfter });
                    break;
                case ItemType.InfoField:
                    TextUndoRedo = CoLanguageOptions.GetLocalizedText("lbl.MoveInfoField", "Move InfoField '{0}' from slide {1} to {2}", new object[] { mItemText, mSlideIndexBefore, mSlideIndexAfter });
                    break;
            }

            return lRetVal;
        }

        private bool DoesShapeWithSameShapeNameExistsOnSlide(string iShapeName, int iSlideIndex)
        {
            // Converts the one-based slide number to the zero-based slide list and clamps 0 and
            // negative values to the first slide, so slide 3 reads Slides[2] and 0 reads
            // Slides[0]. The shape is then looked up by the composed slide-id_shape-name key.
            int lIndex = iSlideIndex - 1;
            if (lIndex < 0)
            {
                lIndex = 0;
            }
           
            if (PaHelper.ShapeExists(PaSession.Instance.PptApplication.ActivePresentation.Slides[lIndex].SlideID + "_" + iShapeName))
            {
                

                return true;
            }
            return false;
        }

        /// <summary>
        /// Replays the move backwards. For example, after moving from 2 to 5, Before is 2, so the
        /// item is pasted on slide 2. Before is recomputed as 5 from the item's current slide,
        /// which lets a following Redo move it back to 5.
        /// </summary>
        public override bool Undo()
        {
            bool lRetVal = false;
            if (mItemKey != null)
            {
                mIsRedoUndo = true;
                lRetVal = ExecuteCommand();
            }
            return lRetVal;
        }

        /// <summary>
        /// Runs the same path as Undo. The stored source slide is swapped with the current one on
        /// each replay, so calls alternate the item between the two slides.
        /// </summary>
        public override bool Redo()
        {
            bool lRetVal = false;
            if (mItemKey != null)
            {
                mIsRedoUndo = true;
                lRetVal = ExecuteCommand();
            }
            return lRetVal;
        }

        public override string UndoRedoDisplayText
        {
            get { return TextUndoRedo; }
        }
    }

    #endregion PaCommandMoveTo
}
