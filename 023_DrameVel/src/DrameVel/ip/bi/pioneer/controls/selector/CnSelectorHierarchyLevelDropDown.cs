/*
 * A combo box that lets the user choose how a selector characteristic lists its members: as a
 * hierarchy, at a chosen hierarchy level, or as leaves. Assigning Characteristic rebuilds the
 * entries, selects the first one and then subscribes to the characteristic's events. After that, a
 * user choice is written back to the characteristic through OnSelectedIndexChanged.
 * HierarchyLevelChanged from the characteristic moves the selection, and MemberDisplayModeChanged
 * toggles visibility. The two Show flags are read only while entries are built, so they must be
 * set before Characteristic is assigned.
 */
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.selector;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.selector
{
    public class CnSelectorHierarchyLevelDropDown : CnComboBox
    {
        /// <summary>
        /// The characteristic whose events this control is subscribed to; null until one is
        /// assigned.
        /// </summary>
        private ICrSelectorCharacteristic mCharacteristic;

        private bool mShowHierarchyEntry;

        /// <summary>
        /// Defaults to true, matching its DefaultValue attribute; when false, BuildEntries adds no
        /// per-level entries.
        /// </summary>
        private bool mShowIndividualLevelEntries = true;

        public CnSelectorHierarchyLevelDropDown()
        {
            // DropDownList limits the user to the built entries, with no free text.
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public ICrSelectorCharacteristic Characteristic
        {
            get
            {
                return mCharacteristic;
            }
            set
            {
                // Unsubscribes from the previous characteristic first, so a replaced
                // characteristic no longer drives this control.
                if (mCharacteristic != null)
                {
                    mCharacteristic.MemberDisplayModeChanged -= mCharacteristic_MemberDisplayModeChanged;
                    mCharacteristic.HierarchyLevelChanged -= mCharacteristic_HierarchyLevelChanged;
                }
                mCharacteristic = value;

                if (mCharacteristic != null)
                {
                    BuildEntries();

                    // Selecting index 0 raises OnSelectedIndexChanged, which pushes that entry's
                    // display mode and level into the new characteristic; the handlers are
                    // attached only afterwards, so that write does not come back through
                    // HierarchyLevelChanged.
                    if (Items.Count > 0)
                    {
                        SelectedIndex = 0;
                    }

                    mCharacteristic.MemberDisplayModeChanged += mCharacteristic_MemberDisplayModeChanged;
                    mCharacteristic.HierarchyLevelChanged += mCharacteristic_HierarchyLevelChanged;
                }
            }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public bool ShowIndividualLevels
        {
            get
            {
                return mShowIndividualLevelEntries;
            }
            // Only stored; takes effect the next time Characteristic is assigned and the entries
            // are rebuilt.
            set
            {
                mShowIndividualLevelEntries = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(false)]
        public bool ShowHierarchyEntry
        {
            get
            {
                return mShowHierarchyEntry;
            }
            // Only stored; the hierarchy entry is added or left out the next time BuildEntries
            // runs.
            set
            {
                mShowHierarchyEntry = value;
            }
        }

        private void mCharacteristic_HierarchyLevelChanged(object sender, EventArgs e)
        {
            // Skips null levels and the level already selected, so a change echoed from this
            // control's own selection does not set SelectedItem again.
            if (mCharacteristic.HierarchyLevel != null &&
                !mCharacteristic.HierarchyLevel.Equals(SelectedItem))
            {
                SelectedItem = mCharacteristic.HierarchyLevel;
            }
        }

        /// <summary>
        /// Gives the delegate in OnSelectedIndexChanged a way to raise the base
        /// SelectedIndexChanged event after the characteristic has been updated.
        /// </summary>
        private void SelectedIndexChangedHelper(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
        }

        /// <summary>
        /// The delegate updates the characteristic first and only then notifies
        /// SelectedIndexChanged listeners, so they see the new mode and level.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, new CnSession.UserActionDelegate(() =>
            {
                if (mCharacteristic != null)
                {
                    CrSelectorHierarchyLevel hierarchyLevel = SelectedItem as CrSelectorHierarchyLevel;
                    if (hierarchyLevel != null)
                    {
                        // Levels below -1 switch the characteristic to a flat list without
                        // touching its HierarchyLevel; any other level switches to hierarchical
                        // and sets that level.
                        if (hierarchyLevel.Level < -1)
                        {
                            mCharacteristic.MemberDisplayMode = CrSelectorMemberDisplayMode.FlatList;
                        }
                        else
                        {
                            mCharacteristic.MemberDisplayMode = CrSelectorMemberDisplayMode.Hierarchical;
                            mCharacteristic.HierarchyLevel = hierarchyLevel;
                        }
                    }
                }

                SelectedIndexChangedHelper(e);
            }));
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateDropDownSize();
        }

        /// <summary>
        /// Widens the list part to the longest entry text plus 10 pixels, but never narrower than
        /// the control. For example, with a 144-pixel control and an entry measuring 150 pixels,
        /// DropDownWidth becomes 160; with zero control width and no entries it becomes 1, since 0
        /// is replaced.
        /// </summary>
        protected void UpdateDropDownSize()
        {
            int currentWidth = Size.Width;
            Graphics graphics = CreateGraphics();
            foreach (var item in Items)
            {
                string entry = item.ToString();
                SizeF size = graphics.MeasureString(entry, Font);
                int width = size.ToSize().Width + 10;
                if (width > currentWidth)
                {
                    currentWidth = width;
                }
            }

            graphics.Dispose();
            DropDownWidth = currentWidth == 0 ? 1 : currentWidth;
        }

        /// <summary>
        /// Entries are added in a fixed order: hierarchy entry, then each hierarchy level, then the
        /// leaf entry, each gated by its own flag or setting.
        /// </summary>
        private void BuildEntries()
        {
            Items.Clear();

            if (mCharacteristic != null && mCharacteristic.IsHierarchyAssigned())
            {
                Enabled = true;

                AddHierarchyEntryIfNeeded();

                AddIndividualLevelEntriesIfNeeded();

                AddLeafLevelEntryIfNeeded();

                UpdateDropDownSize();
            }
            else
            {
                // Without an assigned hierarchy the list stays empty and the control is disabled
                // until a characteristic with a hierarchy is assigned.
                Enabled = false;
            }
        }

        private void AddLeafLevelEntryIfNeeded()
        {
            var config = new core.Configuration.SelectorConfiguration();
            // Read from a new SelectorConfiguration on every rebuild.
            if (config.AllowLeavesViewInHierarchicalSelector.Value)
            {
                Items.Add(CrSelectorHierarchyLevel.LeafLevel);
            }
        }

        private void AddIndividualLevelEntriesIfNeeded()
        {
            if (mShowIndividualLevelEntries)
            {
                var levels = mCharacteristic.Characteristic.Characteristic.getHierarchy().getLevels();
                // Each hierarchy level becomes one entry, in the order getLevels returns them;
                // every entry is created with empty arguments and then given its level through
                // BICSLevel.
                for (int i = levels.size(), j = 0; j < i; j++)
                {
                    var level = (dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.ILevel)levels.get(j);
                    var entry = new CrSelectorHierarchyLevel("", "", 0);
                    entry.BICSLevel = level;
                    Items.Add(entry);
                }
            }
        }

        private void AddHierarchyEntryIfNeeded()
        {
            if (mShowHierarchyEntry)
            {
                Items.Add(CrSelectorHierarchyLevel.Hierarchy);
            }
        }

        private void mCharacteristic_MemberDisplayModeChanged(object sender, EventArgs e)
        {
            // Shown only in hierarchical or flat-list mode; any other display mode hides the
            // drop-down.
            if (mCharacteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.Hierarchical ||
                mCharacteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.FlatList)
            {
                Visible = true;
            }
            else
            {
                Visible = false;
            }
        }
    }
}
