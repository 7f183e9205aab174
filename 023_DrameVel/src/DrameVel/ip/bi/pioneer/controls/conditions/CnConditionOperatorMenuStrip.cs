/*
 * Builds a context menu of fourteen operator entries, eight comparison operators followed by six
 * ranking operators, and tracks which one is selected. Every entry carries its operator object in
 * Tag. Every click goes through one handler that reads that tag, stores it as the selection,
 * re-checks the matching entry and raises OperatorChanged. Setting SelectedOperator from code
 * takes the same refresh-and-raise path, so the owning drop-down hears about programmatic and user
 * changes alike. The entries are built in the constructor, and BuildEntries clears the list first,
 * so a rebuild replaces them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.selector.numberoperators;
using dramevel.ip.bi.pioneer.core.selector;
using common = dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.pioneer.controls.conditions
{
    /// <summary>
    /// Menu strip to select a CnConditionOperator or a CrNumberOperator
    /// </summary>
    public class CnConditionOperatorMenuStrip : CnContextMenuStrip
    {
        /// <summary>Delegate for event OperatorChanged</summary>
        /// <param name="eOperator">[I] New CrNumberOperator</param>
        public delegate void OperatorChangedHandler(CrNumberOperator eOperator);

        /// <summary>Event</summary>
        public event OperatorChangedHandler OperatorChanged;

        /// <summary>
        /// The current selection; while it is null, no entry is checked.
        /// </summary>
        private CrNumberOperator mSelectedOperator;
        /// <summary>
        /// Kept as fields so each entry can be created and wired on its own before all are added in
        /// one fixed order.
        /// </summary>
        private CnToolStripMenuItem mBetweenItem;
        private CnToolStripMenuItem mOutsideItem;
        private CnToolStripMenuItem mGreaterThanItem;
        private CnToolStripMenuItem mGreaterThanEqualItem;
        private CnToolStripMenuItem mLessThanItem;
        private CnToolStripMenuItem mLessThanEqualItem;
        private CnToolStripMenuItem mEqualItem;
        private CnToolStripMenuItem mNotEqualItem;
        private CnToolStripMenuItem mTopNItem;
        private CnToolStripMenuItem mTopPercentageItem;
        private CnToolStripMenuItem mTopSumItem;
        private CnToolStripMenuItem mBottomNItem;
        private CnToolStripMenuItem mBottomPercentageItem;
        private CnToolStripMenuItem mBottomSumItem;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iContainer"></param>
        public CnConditionOperatorMenuStrip(IContainer iContainer)
            : base(iContainer)
        {
            // Builds the entries and then refreshes their check marks. Nothing is selected yet, so
            // every entry starts unchecked.
            InitializeComponent();
        }

        /// <summary>
        /// Text of the menu strip
        /// </summary>
        [DefaultValue("Display")]
        [Browsable(false)]
        public override string Text
        {
            // Passes straight through to the base text; the override exists to carry the designer
            // attributes above.
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// Selected CrNumberOperator
        /// </summary>
        public CrNumberOperator SelectedOperator
        {
            get { return mSelectedOperator; }
            set
            {
                // There is no check for an unchanged value: assigning the current operator again
                // still refreshes the marks and raises OperatorChanged.
                mSelectedOperator = value;
                // The drop-down that owns this strip subscribes here. Assigning a value therefore
                // also updates that control's text and selection whenever a session instance
                // exists.
                RaiseOperatorChanged();
            }
        }

        /// <summary>
        /// Method to initialize the CnConditionOperatorMenuStrip
        /// </summary>
        private void InitializeComponent()
        {
            BuildEntries();
            RefreshEntries();
        }

        /// <summary>
        /// Build the menu items
        /// </summary>
        private void BuildOperatorEntries() 
        {
            // Create the entries
            mBetweenItem = new CnToolStripMenuItem();
            mOutsideItem = new CnToolStripMenuItem();
            mGreaterThanItem = new CnToolStripMenuItem();
            mGreaterThanEqualItem = new CnToolStripMenuItem();
            mLessThanItem = new CnToolStripMenuItem();
            mLessThanEqualItem = new CnToolStripMenuItem();
            mEqualItem = new CnToolStripMenuItem();
            mNotEqualItem = new CnToolStripMenuItem();
            // Every item is created before any is configured; the AddRange call further down, not
            // this order, fixes the order of the menu.
            mTopNItem = new CnToolStripMenuItem();
            mTopPercentageItem = new CnToolStripMenuItem();
            mTopSumItem = new CnToolStripMenuItem();
            mBottomNItem = new CnToolStripMenuItem();
            mBottomPercentageItem = new CnToolStripMenuItem();
            mBottomSumItem = new CnToolStripMenuItem();

            // BetweenItem
            mBetweenItem.Name = "BetweenItem";
            // Text, image and tag all come from the same cached constant. The tag is what a click
            // reads back and what the check-mark refresh compares against.
            mBetweenItem.Text = CnNumberOperatorConstants.Between.ToString();
            mBetweenItem.Image = CnNumberOperatorConstants.Between.Image;
            mBetweenItem.Tag = CnNumberOperatorConstants.Between;
            // All entries share one click handler, which tells them apart only through the
            // sender's Tag.
            mBetweenItem.Click += new EventHandler(mItem_Click);

            // OutsideItem
            mOutsideItem.Name = "OutsideItem";
            mOutsideItem.Text = CnNumberOperatorConstants.Outside.ToString();
            mOutsideItem.Image = CnNumberOperatorConstants.Outside.Image;
            mOutsideItem.Tag = CnNumberOperatorConstants.Outside;
            mOutsideItem.Click += new EventHandler(mItem_Click);

            // GreaterThanItem
            mGreaterThanItem.Name = "GreaterThanItem";
            mGreaterThanItem.Text = CnNumberOperatorConstants.GreaterThan.ToString();
            mGreaterThanItem.Image = CnNumberOperatorConstants.GreaterThan.Image;
            mGreaterThanItem.Tag = CnNumberOperatorConstants.GreaterThan;
            mGreaterThanItem.Click += new EventHandler(mItem_Click);

            // GreaterThanEqualItem
            mGreaterThanEqualItem.Name = "GreaterThanEqualItem";
            mGreaterThanEqualItem.Text = CnNumberOperatorConstants.GreaterThanOrEqual.ToString();
            mGreaterThanEqualItem.Image = CnNumberOperatorConstants.GreaterThanOrEqual.Image;
            mGreaterThanEqualItem.Tag = CnNumberOperatorConstants.GreaterThanOrEqual;
            mGreaterThanEqualItem.Click += new EventHandler(mItem_Click);

            mLessThanItem.Name = "LessThanItem";
            mLessThanItem.Text = CnNumberOperatorConstants.LessThan.ToString();
            mLessThanItem.Image = CnNumberOperatorConstants.LessThan.Image;
            mLessThanItem.Tag = CnNumberOperatorConstants.LessThan;
            mLessThanItem.Click += new EventHandler(mItem_Click);

            mLessThanEqualItem.Name = "LessThanEqualItem";
            mLessThanEqualItem.Text = CnNumberOperatorConstants.LessThanOrEqual.ToString();
            mLessThanEqualItem.Image = CnNumberOperatorConstants.LessThanOrEqual.Image;
            mLessThanEqualItem.Tag = CnNumberOperatorConstants.LessThanOrEqual;
            mLessThanEqualItem.Click += new EventHandler(mItem_Click);

            mEqualItem.Name = "EqualItem";
            mEqualItem.Text = CnNumberOperatorConstants.Equal.ToString();
            mEqualItem.Image = CnNumberOperatorConstants.Equal.Image;
            mEqualItem.Tag = CnNumberOperatorConstants.Equal;
            mEqualItem.Click += new EventHandler(mItem_Click);

            mNotEqualItem.Name = "NotEqualItem";
            mNotEqualItem.Text = CnNumberOperatorConstants.NotEqual.ToString();
            mNotEqualItem.Image = CnNumberOperatorConstants.NotEqual.Image;
            mNotEqualItem.Tag = CnNumberOperatorConstants.NotEqual;
            mNotEqualItem.Click += new EventHandler(mItem_Click);

            // Ranking entries get text and tag but no image, unlike the comparison entries above.
            mTopNItem.Name = "TopNItem";
            mTopNItem.Text = CnConditionOperatorConstants.TopN.ToString();
            // The tag is the cached TopN instance, the same object the drop-down assigns after
            // restricting operators, so this entry becomes the checked one.
            mTopNItem.Tag = CnConditionOperatorConstants.TopN;
            mTopNItem.Click += new EventHandler(mItem_Click);

            mTopPercentageItem.Name = "TopPercentageItem";
            mTopPercentageItem.Text = CnConditionOperatorConstants.TopPercentage.ToString();
            mTopPercentageItem.Tag = CnConditionOperatorConstants.TopPercentage;
            mTopPercentageItem.Click += new EventHandler(mItem_Click);

            mTopSumItem.Name = "TopSumItem";
            mTopSumItem.Text = CnConditionOperatorConstants.TopSum.ToString();
            mTopSumItem.Tag = CnConditionOperatorConstants.TopSum;
            mTopSumItem.Click += new EventHandler(mItem_Click);

            mBottomNItem.Name = "BottomNItem";
            mBottomNItem.Text = CnConditionOperatorConstants.BottomN.ToString();
            mBottomNItem.Tag = CnConditionOperatorConstants.BottomN;
            mBottomNItem.Click += new EventHandler(mItem_Click);

            mBottomPercentageItem.Name = "BottomPercentageItem";
            mBottomPercentageItem.Text = CnConditionOperatorConstants.BottomPercentage.ToString();
            mBottomPercentageItem.Tag = CnConditionOperatorConstants.BottomPercentage;
            mBottomPercentageItem.Click += new EventHandler(mItem_Click);

            mBottomSumItem.Name = "BottomSumItem";
            mBottomSumItem.Text = CnConditionOperatorConstants.BottomSum.ToString();
            mBottomSumItem.Tag = CnConditionOperatorConstants.BottomSum;
            // In AddRange below, the comparison operators come first, then the ranking operators,
            // with top before bottom.
            mBottomSumItem.Click += new EventHandler(mItem_Click);

            // add them to the context menu
            this.Items.AddRange(new ToolStripItem[] {mBetweenItem,
                mOutsideItem,
                mGreaterThanItem,
                mGreaterThanEqualItem,
                mLessThanItem,
                mLessThanEqualItem,
                mEqualItem,
                mNotEqualItem,
                mTopNItem,
                mTopPercentageItem,
                mTopSumItem,
                mBottomNItem,
                mBottomPercentageItem,
                mBottomSumItem
                });
        }

        /// <summary>
        /// (re)build the entries.
        /// </summary>
        private void BuildEntries()
        {
            // Clearing first lets the build run more than once without leaving stale or duplicate
            // entries; the item fields are then replaced by fresh objects.
            this.Items.Clear();
            BuildOperatorEntries();
        }

        /// <summary>
        /// Apply the selected operator to the menu items.
        /// </summary>
        private void RefreshOperatorEntries()
        {
            // check the correct operator
            foreach (CnToolStripMenuItem vItem in Items)
            {
                // Checks exactly the entries whose tag equals the selection; with a null or
                // unlisted selection, none is checked. The foreach cast holds because every item
                // added above is a CnToolStripMenuItem.
                vItem.Checked = ((vItem.Tag != null) && (vItem.Tag.Equals(mSelectedOperator)));
            }
        }

        /// <summary>
        /// Method to refresh the context menu to reflect user selections.
        /// </summary>
        private void RefreshEntries()
        {
            // The refresh has a single step: updating the operator check marks.
            RefreshOperatorEntries();
        }

        /// <summary>
        /// Method to raise OperatorChanged event
        /// </summary>
        private void RaiseOperatorChanged()
        {
            // Check marks are updated before listeners run, so a handler that inspects the menu
            // already sees the new selection marked.
            RefreshEntries();
            if (OperatorChanged != null)
            {
                OperatorChanged(mSelectedOperator);
            }
        }

        /// <summary>
        /// Method to handle item clicked event
        /// </summary>
        /// <param name="iSender">Control source</param>
        /// <param name="iEventArgs">Parameters linked to the event that has just occurred</param>
        private void mItem_Click(object iSender, EventArgs iEventArgs)
        {
            // The selection change runs inside the session's user-action wrapper with the
            // wait-cursor option set to Yes.
            CnSession.Instance.DoControlUserAction(this, delegate ()
                {
                    CnToolStripMenuItem vSelectedItem = iSender as CnToolStripMenuItem;
                    // A sender that is not a CnToolStripMenuItem is ignored, and the selection
                    // stays as it was.
                    if(vSelectedItem != null)
                    {
                        // This writes the field directly rather than through SelectedOperator,
                        // then raises the event itself; both routes end in the same refresh and
                        // notification. Example: clicking the Top N entry stores the TopN
                        // instance, checks that entry, unchecks the other thirteen, and the
                        // drop-down's handler copies its text.
                        mSelectedOperator = (CrNumberOperator)vSelectedItem.Tag;
                        RaiseOperatorChanged();
                    }
                }, dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.Yes);
        }
    }
}
