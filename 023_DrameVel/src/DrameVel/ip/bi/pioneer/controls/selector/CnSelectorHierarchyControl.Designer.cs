using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Styles;
using SuperToolTip = Syncfusion.Windows.Forms.Tools.SuperToolTip;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using System.Collections.Generic;
using System.Globalization;

using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.selector.commands;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.Configuration;
using java.util;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics;
using dramevel.ip.bi.pioneer.core.models.sorting;
using dramevel.ip.bi.bics.dataaccess;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;

namespace dramevel.ip.bi.pioneer.controls.selector
{
    partial class CnSelectorHierarchyControl
    {
        #region General Methods
        private void InitializeComponent()
        {
            TreeNodeAdvSubItemStyleInfo treeNodeAdvSubItemStyleInfo = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvSubItemStyleInfo();
            TreeNodeAdvStyleInfo treeNodeAdvStyleInfo = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvStyleInfo();
            TreeColumnAdvStyleInfo treeColumnAdvStyleInfo = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdvStyleInfo();
            this.mInfoLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mTreeView = new dramevel.ip.bi.pioneer.controls.CommonControls.CnMultiColumnTreeView();
            this.mSuperToolTip = new Syncfusion.Windows.Forms.Tools.SuperToolTip(this);

            ((System.ComponentModel.ISupportInitialize)(this.mTreeView)).BeginInit();
            this.SuspendLayout();

            // 
            // mInfoLabel
            // 
            this.mInfoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mInfoLabel.ImageListKey = "";
            this.mInfoLabel.Location = new System.Drawing.Point(3, 206);
            this.mInfoLabel.Name = "mInfoLabel";
            this.mInfoLabel.Size = new System.Drawing.Size(184, 40);
            this.mInfoLabel.TabIndex = 1;
            this.mInfoLabel.Text = CoLanguageOptions.GetLocalizedText("lbl.sel.exceedFetchMemLim", "Number of Members exceeds the maximum defined in the User Settings.");
            this.mInfoLabel.TextKey = "";
            this.mInfoLabel.Visible = false;
            // 
            // mTreeView
            // 
            this.mTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mTreeView.AutoAdjustMultiLineHeight = true;
            treeNodeAdvStyleInfo.CheckColor = System.Drawing.Color.Green;
            treeNodeAdvStyleInfo.IntermediateCheckColor = System.Drawing.Color.Gray;
            treeNodeAdvStyleInfo.ShowCheckBox = true;
            treeNodeAdvStyleInfo.ThemesEnabled = true;
            this.mTreeView.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard - SubItem", treeNodeAdvSubItemStyleInfo),
            new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard", treeNodeAdvStyleInfo),
            new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard - Column", treeColumnAdvStyleInfo)});
            this.mTreeView.ColumnsHeaderBackground = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.mTreeView.ControlCommandProcessor = null;
            this.mTreeView.FullRowSelect = true;
            this.mTreeView.GutterSpace = -12;
            this.mTreeView.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mTreeView.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.mTreeView.HelpTextControl.Name = "m_helpText";
            this.mTreeView.HelpTextControl.Size = new System.Drawing.Size(49, 15);
            this.mTreeView.HelpTextControl.TabIndex = 0;
            this.mTreeView.HelpTextControl.Text = "help text";
            this.mTreeView.Indent = 16;
            this.mTreeView.LoadOnDemand = true;
            this.mTreeView.Location = new System.Drawing.Point(0, 0);
            this.mTreeView.Name = "mTreeView";
            this.mTreeView.OwnerDrawNodes = true;
            this.mTreeView.ShowCheckBoxes = true;
            this.mTreeView.ShowLines = false;
            this.mTreeView.Size = new System.Drawing.Size(190, 250);
            this.mTreeView.SmoothMouseWheelScrolling = false;
            this.mTreeView.DoSortingByControl = false;
            this.mTreeView.TabIndex = 0;
            this.mTreeView.Text = "Characteristic";
            this.mTreeView.ThemesEnabled = true;
            this.mTreeView.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.mTreeView.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mTreeView.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.mTreeView.ToolTipControl.Name = "m_toolTip";
            this.mTreeView.ToolTipControl.Size = new System.Drawing.Size(41, 15);
            this.mTreeView.ToolTipControl.TabIndex = 1;
            this.mTreeView.ToolTipControl.Text = "toolTip";
            this.mTreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mTreeView_KeyDown);

            // 
            // CnSelectorHierarchyControl
            // 
            this.Controls.Add(this.mInfoLabel);
            this.Controls.Add(this.mTreeView);
            this.Name = "CnSelectorHierarchyControl";
            this.Size = new System.Drawing.Size(190, 250);

            ((System.ComponentModel.ISupportInitialize)(this.mTreeView)).EndInit();
            this.ResumeLayout(false);
            mTreeView.Enter += new System.EventHandler(this.mTreeView_Enter);
            this.mTreeView.AfterExpand += new TreeViewAdvNodeEventHandler(this.mTreeView_AfterExpand);
            this.mTreeView.BeforeExpand += new TreeViewAdvCancelableNodeEventHandler(this.mTreeView_BeforeExpand);
            this.mTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mTreeView_MouseDown);
            this.mTreeView.AfterCheck += new TreeNodeAdvEventHandler(this.mTreeView_AfterCheck);
            this.mTreeView.BeforeCheck += new TreeViewAdvBeforeCheckEventHandler(this.mTreeView_BeforeCheck);
            this.mTreeView.BeforeNodePaint += new TreeNodeAdvPaintEventHandler(this.mTreeView_BeforeNodePaint);
        }

        private void mTreeView_Enter(object sender, System.EventArgs e)
        {
            if (System.Windows.Forms.Control.MouseButtons == System.Windows.Forms.MouseButtons.None)
            {
                RefreshNodeSelection();
            }
        }

        private void mTreeView_AfterExpand(object sender, TreeViewAdvNodeEventArgs e)
        {
            if (DisableExpandedEventUiChanges)
            {
                return;
            }
            if (!mRefreshing)
            {
                Cursor.Current = Cursors.WaitCursor;
                SuspendTreeViewLayout();
                EnsureColumnWidths();
                ResumeTreeViewLayout();
                Cursor.Current = Cursors.Default;
            }
        }

        private void mTreeView_BeforeExpand(object sender, TreeViewAdvCancelableNodeEventArgs e)
        {
            if (mRefreshing)
            {
                return;
            }

            TreeNodeAdv parentNode = e.Node;
            if (parentNode.Nodes.Count == 0)
            {
                // Only first node expansion will set node expanded and resize layout
                // Next collapse/expand actions just add/remove the preloaded node without any additional delay in UI
                if (!DisableExpandedEventUiChanges)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    SuspendTreeViewLayout();
                }
                ICrSelectorMember parentMember = parentNode.Tag as ICrSelectorMember;
                if (parentMember != null && parentMember.HasChildren())
                {
                    List<ICrSelectorMember> childrenList = parentMember.GetMemberList();

                    foreach (ICrSelectorMember member in childrenList)
                    {
                        if (mRealNodes.Count >= mCharacteristic.FetchMemberLimit)
                        {
                            BuildExceedsFetchMemberLimitNode(parentNode);
                            break;
                        }
                        BuildRealNode(member, parentNode);
                    }
                }

                if (!DisableExpandedEventUiChanges)
                {
                    ResumeTreeViewLayout();
                    Cursor.Current = Cursors.Default;
                }
            }
            else
            {
                mTreeView.Refresh();
            }
        }

        private TreeNodeAdv CreateMoreMembersAvailableTreeNode()
        {
            String moreMembersAvailableStr = CoLanguageOptions.GetLocalizedText("tnt.MoreMembersAvailable", "More members available");
            SelectorTreeNodeAdv treeNode = new SelectorTreeNodeAdv(moreMembersAvailableStr);
            treeNode.SkipSorting = true;
            treeNode.Tag = moreMembersAvailableStr;
            treeNode.TagObject = moreMembersAvailableStr;
            treeNode.Nodes = null;
            treeNode.ShowCheckBox = false;
            treeNode.ShowPlusMinus = false;
            treeNode.TextColor = SystemColors.GrayText;

            return treeNode;
        }

        private void SuspendTreeViewLayout()
        {
            if (!mTreeView.Updating)
            {
                mTreeView.BeginUpdate();
            }
        }

        private void mTreeView_BeforeCheck(object sender, TreeNodeAdvBeforeCheckEventArgs e)
        {
            if ((e.NewCheckState == CheckState.Checked) && e.Node != null && !e.Node.ShowCheckBox && !e.Node.ShowOptionButton)
            { 
                e.Cancel = true;
            }
        }
        private void mTreeView_AfterCheck(object sender, TreeNodeAdvEventArgs e)
        {
            if (sender != mTreeView)
            {
                return;
            }
            if (mRefreshing || mTreeView.Disposing || this.Disposing)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            ICrSelectorMember member = mTreeView.SelectedNode.Tag as ICrSelectorMember;

            // check if it is the search result node for AddCurrentSelectionToFilter
            if (member == null)
            {
                SelectorTreeNodeAdv n = mTreeView.SelectedNode as SelectorTreeNodeAdv;
                SelectorTreeNodeAdv id = n;
                if (n != null && id.NodeType == TreeNodeType.AddCurrentSelectionToFilter)
                {
                    this.Characteristic.UseOnlySearchResultsForSelection = !(mTreeView.SelectedNode.Checked);
                }
                else
                {
                    if ((e.Node.Checked) || (e.Node.Optioned))
                    {
                        SelectAllMembers();
                    }
                    else
                    {
                        DeselectAllMembers();
                    }
                }

                Cursor.Current = Cursors.Default;
                return;
            }

            bool isSelected;
            if (mSingleValueSelection)
            {
                isSelected = (e.Node.Optioned || e.Node.Checked);
                if (e.Node.Checked)
                {
                    e.Node.Optioned = true;
                    e.Node.Checked = false;
                }
                DeselectAllMembers();
            }
            else
            {
                isSelected = (e.Node.Checked || e.Node.Optioned);
            }

            if (isSelected)
            {
                mTreeView.SelectedNode = e.Node;
                SelectMember(member);
            }
            else
            {
                DeselectMember(member);
            }

            // Check if selection is still valid (not empty), 
            // i.e. characteristic component list contain at least one member
            if (member.CheckState != CrSelectorCheckState.Eliminated &&
                member.CheckState != CrSelectorCheckState.Undetermined)
            {
                mCharacteristic.EmptySelection = false;
            }

            Cursor.Current = Cursors.Default;
        }

        private void UpdateCheckStatesOfAncestorNodes(ICrSelectorMember iMember)
        {
            if (CrSelectorModelFactory.UseLegacyMode(mCharacteristic.Characteristic))   // PIO-19673 - fix for directly opening bookmark (3059984 2020) 
            {
                return;
            }

            if (mCharacteristic.MemberDisplayMode != CrSelectorMemberDisplayMode.Search) // PIO-18112
            {
                return;
            }

            mCharacteristic.UpdateCheckStatesOfAncestorNodes(iMember);
        }

        private void SetSelectionForMemberTo(ICrSelectorMember iMember, bool iIsSelected)
        {
            CnCommandSelectMember command = this.ControlCommandProcessor.GetCommandClone("CnCommandSelectMember")
                                            as CnCommandSelectMember;
            if (command != null)
            {
                command.Selected = iIsSelected;
                command.Member = iMember;

                this.ControlCommandProcessor.DoExecuteCommand(command);
            }
        }

        private void DeselectMember(ICrSelectorMember iMember)
        {           
            SetSelectionForMemberTo(iMember, false);    // Deselect
        }

        private void SelectMember(ICrSelectorMember iMember)
        {
            SetSelectionForMemberTo(iMember, true);     // Select
        }

        private void SetSelectionForAllMembersTo(bool iAreSelected)
        {
            CnCommandSelectAllMembers command = this.ControlCommandProcessor.GetCommandClone("CnCommandSelectAllMembers")
                                                as CnCommandSelectAllMembers;
            if (command != null)
            {
                command.Selected = iAreSelected;
                command.Characteristic = this.Characteristic;
                this.ControlCommandProcessor.DoExecuteCommand(command);
            }
        }

        public void DeselectAllMembers()
        {
            SetSelectionForAllMembersTo(false);
        }

        private void SelectAllMembers()
        {
            SetSelectionForAllMembersTo(true);
        }

        #region Characteristic EventHandler

        private void mCharacteristic_ExplicitSelectionChanged(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            BuildNodes();
            Cursor.Current = Cursors.Default;
        }

        private void mCharacteristic_NameCaptionDisplayModeChanged(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            RefreshColumns();
            if (Characteristic?.Characteristic?.Characteristic != null)
            {
                // this fixes problem when automatic display mode is used and cached member already contains presentation, 
                // but member component not (selection component is fetched only when not present)

                // get cached members
                List<ICrSelectorMember> members = mCharacteristic.GetMemberList();
                if (members != null)
                {
                    // filter only those that don't have presentation yet
                    List filterResult = new ArrayList();
                    foreach (ICrSelectorMember member in members)
                    {
                        ICharacteristicMember charMember;
                        if ((charMember = member.Member.BicsObject as ICharacteristicMember) != null)
                        {
                            filterResult.add(charMember);
                        }
                    }
                    // fetch missing presentations
                    EnsureMembersPresentation(filterResult);
                }
            }
            // we also need to refresh the UI here, because BuildRealNode adds members to the UI tree,
            // and RefreshColumns only removes/adds/renames the columns, but without calling RefreshNodes the UI will miss nodes
            RefreshNodes(RefreshOptions.Attributes);
            EnsureColumnWidths();
            Cursor.Current = Cursors.Default;
        }

        // Used only in mCharacteristic_NameCaptionDisplayModeChanged to avoid regressions when, e.g.,
        // the display mode changes from KeyOnly to TextOnly and the backend does not retrieve the texts.
        private void EnsureMembersPresentation(List membersToFilter)
        {
            Dictionary<ICharacteristic, IComponentList> charToListOfMembers = new Dictionary<ICharacteristic, IComponentList>();
            // first create lists of members that share characteristic
            Iterator iterator = membersToFilter.iterator();
            while (iterator.hasNext())
            {
                ICharacteristicMember member;
                if ((member = iterator.next() as ICharacteristicMember) != null)
                {
                    ICharacteristic characteristic = member.getCharacteristic();
                    IComponentList list = null;
                    charToListOfMembers.TryGetValue(member.getCharacteristic(), out list);
                    if (list == null)
                    {
                        list = characteristic.createSelectionComponentList();
                        if (list != null)
                        {
                            charToListOfMembers.Add(characteristic, list);
                        }
                    }
                    if (list != null)
                    {
                        list.addMember(member);
                    }
                }
            }
            // now go through lists and fetch data
            foreach (KeyValuePair<ICharacteristic, IComponentList> charMembersPair in charToListOfMembers)
            {
                ICharacteristic characteristic = charMembersPair.Key;
                IComponentList charMemberList = charMembersPair.Value;

                if (characteristic.getHierarchy() != null && characteristic.getHierarchy().supportsMemberAccess())
                {
                    (characteristic.getHierarchy() as IInfoObjectMemberAccessor).getMembers(charMemberList, true);
                }
                else
                {
                    (characteristic as IInfoObjectMemberAccessor).getMembers(charMemberList, true);
                }
            }
        }

        private void mCharacteristic_AttributeVisibleChanged(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            RefreshColumns();
            BuildNodes();
            RefreshNodes(RefreshOptions.Attributes);
            Cursor.Current = Cursors.Default;
        }

        private void mCharacteristic_HierarchyLevelChanged(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            BuildNodes();
            Cursor.Current = Cursors.Default;
        }

        private void mCharacteristic_MemberDisplayModeChanged(object sender, System.EventArgs e)
        {
            if (mCharacteristic.MemberDisplayMode != CrSelectorMemberDisplayMode.Hierarchical
                && mCharacteristic.MemberDisplayMode != CrSelectorMemberDisplayMode.FlatList
                && mCharacteristic.MemberDisplayMode != CrSelectorMemberDisplayMode.Search
                && mCharacteristic.MemberDisplayMode != CrSelectorMemberDisplayMode.SingleLevel)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            mTreeView.RemoveSortIcon();
            ManageSortingSupport();
            BuildNodes();
            Cursor.Current = Cursors.Default;
        }
        #endregion

        private Boolean CurrentDisplayModeSupported()
        {
            bool result = false;
            if (mCharacteristic != null)
            {
                if (mCharacteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.Hierarchical
                   || mCharacteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.FlatList
                   || mCharacteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.Search
                   || mCharacteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.SingleLevel)
                {
                    result = true;
                }
            }
            return result;
        }

        #endregion

        #region CoCommandProcessor Event Firing methods

        private bool mCnCommandSelectAllMembersExecuted = false;
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            if (mCharacteristic == null)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            mCnCommandSelectAllMembersExecuted = false;

            CnCommandSelectMember commandSelectMember = eventArgs.Command as CnCommandSelectMember;
            if(commandSelectMember != null)
            {
                // PIO-18456: Reset characteristic's backend charateristic to update selection state
                if (commandSelectMember.Member?.Characteristic?.Characteristic?.Characteristic != null)
                {
                    mCharacteristic.Characteristic.BicsObject = commandSelectMember.Member?.Characteristic?.Characteristic?.Characteristic;
                }

                // don't delete this: important for handling empty filter on characteristic
                if (mCharacteristic.SingleValueSelection)
                {
                    mTreeNodeOptioned = false;
                }

                RefreshNodes(RefreshOptions.CheckState);
                UpdateCheckStatesOfAncestorNodes(commandSelectMember.Member);
            }
            else if(eventArgs.Command is CnCommandSelectAllMembers)
            {
                mCnCommandSelectAllMembersExecuted = true;
                RefreshNodes(RefreshOptions.CheckState);
            }

            // PIO-19828 sorting must be applied at the end.
            if (eventArgs.Command is CnCommandChangePresentationInSelector && mCharacteristic != null)
            {
                if (mCharacteristic.Sorting.ResortByBackendRequired())
                {
                    mCharacteristic.GetMemberList();
                    BuildNodes();
                }
            }

            Cursor.Current = Cursors.Default;
        }

        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            CnCommandSelectMember commandSelectMember = new CnCommandSelectMember(commandProcessor);
            if (commandProcessor.GetCommand(commandSelectMember.Name) == null)
            {
                commandProcessor.AddCommand(commandSelectMember);
            }

            CnCommandSelectAllMembers commandSelectAllMembers = new CnCommandSelectAllMembers(commandProcessor);
            if (commandProcessor.GetCommand(commandSelectAllMembers.Name) == null)
            {
                commandProcessor.AddCommand(commandSelectAllMembers);
            }
        }

        #endregion

        private void mTreeView_BeforeNodePaint(object sender, TreeNodeAdvPaintEventArgs e)
        {
            SelectorTreeNodeAdv sNode = e.Node as SelectorTreeNodeAdv;

            if (sNode == null)
            {
                return;
            }

            ApplyNodeHighlighting(sNode, e);
        }

        private void ApplyNodeHighlighting(SelectorTreeNodeAdv iNode, TreeNodeAdvPaintEventArgs e) 
        {
            if (iNode.HighlightText == null)
            {
                return;
            }
        
            foreach (CrSelectorSearchTerm searchCriterion in iNode.HighlightText)
            {
                if (String.IsNullOrEmpty(searchCriterion.Pattern))
                {
                    continue;                   
                }

                if (searchCriterion.IsExactMatch)
                {
                    Highlight(iNode, 0, iNode.Text.Length, e);
                    continue;
                }
                
                if (searchCriterion.StartsWith != null && iNode.Text.StartsWith(searchCriterion.StartsWith, true, CultureInfo.CurrentCulture))
                {
                    Highlight(iNode, 0, searchCriterion.StartsWith.Length, e);
                }

                if (searchCriterion.EndsWith != null && iNode.Text.EndsWith(searchCriterion.EndsWith, true, CultureInfo.CurrentCulture))
                {
                    Highlight(iNode, iNode.Text.Length - searchCriterion.EndsWith.Length, searchCriterion.EndsWith.Length, e);
                }

                foreach (String containsString in searchCriterion.Contains)
                {
                    String containsStr = containsString.ToLower(CultureInfo.CurrentCulture);
                    String nodeText = iNode.Text.ToLower(CultureInfo.CurrentCulture);
                    int iStart = nodeText.IndexOf(containsStr, StringComparison.CurrentCulture);
                    while (iStart > -1)
                    {
                        Highlight(iNode, iStart, containsString.Length, e);
                        iStart = nodeText.IndexOf(containsStr, iStart + 1, StringComparison.CurrentCulture);
                    }
                }
            }
        }
        private void Highlight(SelectorTreeNodeAdv iNode, int iHighlightStart, int iLength, TreeNodeAdvPaintEventArgs e)
        {
            if (iHighlightStart >= 0 && iLength > 0)
            {
                String highlightText = iNode.Text.Substring(iHighlightStart, iLength);
                String text = iNode.Text.Substring(0, iHighlightStart);

                int textWidth = 0;
                int highlightTextWidth = 0;
            
                text = text.Replace(" ", "-"); // replace white spaces so the MeasureCharacterRanges method does not ignore it.

                if (iHighlightStart > 0)
                {
                    StringFormat formatTextMeasurements = new StringFormat();
                    formatTextMeasurements.Trimming = StringTrimming.None;
                    formatTextMeasurements.SetMeasurableCharacterRanges(new CharacterRange[] { new CharacterRange(0, text.Length) });
                    RectangleF textRect = e.Graphics.MeasureCharacterRanges(text, this.Font,
                        new System.Drawing.Rectangle(0, 0, 1000, 1000), formatTextMeasurements)[0].GetBounds(e.Graphics);
                    textWidth = (int)textRect.Width;
                }

                StringFormat formatHighlightTextMeasurements = new StringFormat();
                formatHighlightTextMeasurements.SetMeasurableCharacterRanges(new CharacterRange[] { new CharacterRange(0, iLength) });
                RectangleF highlightTextRect = e.Graphics.MeasureCharacterRanges(highlightText, this.Font,
                    new System.Drawing.Rectangle(0, 0, 1000, 1000), formatHighlightTextMeasurements)[0].GetBounds(e.Graphics);
                highlightTextWidth = (int)highlightTextRect.Width;

                int fontY = e.TextLocation.Y;
                int height = e.Bounds.Height;

                textWidth += e.TextLocation.X + 2;

                if (!e.Selected)
                {
                    using (SolidBrush brush = new SolidBrush(Color.Yellow))
                    {
                        e.Graphics.FillRectangle(brush, textWidth, fontY, highlightTextWidth, height);
                    }
                }
            }
        }

        private void mTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case (int)System.Windows.Forms.Keys.Enter:
                    {
                        this.ParentForm.AcceptButton.PerformClick();
                        break;
                    }
                case (int)System.Windows.Forms.Keys.Escape:
                    {
                        this.ParentForm.CancelButton.PerformClick();
                        break;
                    }
                default:
                    {
                        e.Handled = false;
                        break;
                    }
            }
        }

        public void RefreshUI()
        {
            RefreshColumns();
            RefreshNodes(RefreshOptions.All);
        }

        public void RefreshNodeSelection()
        {
            if (mTreeView.Nodes.Count > 0 && mTreeView.SelectedNode == null)
            {
                mTreeView.SelectedNode = mTreeView.Nodes[0];
            }
        }

        private void mTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            UnoptionTreeNodeIfNeeded(e);
            if(e.Button == MouseButtons.Left)
            {
                Point p = e.Location;
                mTreeView.SelectedNode = mTreeView.GetNodeAtPoint(p);
            }
        }

        private void UnoptionTreeNodeIfNeeded(MouseEventArgs e)
        {
            if (this.SingleValueSelection)
            {
                if (e.Button == MouseButtons.Left)
                {
                    Point p = e.Location;
                    TreeNodeAdv node = mTreeView.GetNodeAtPoint(p);
                    if (node != null && node.Optioned && node.OptionButton.Visible && node.EnabledButtons)
                    {
                        if (node.OptionButton.Bounds.Contains(p))
                        {
                            bool parentIsOptioned = (node.Parent != null && node.Parent.Optioned);
                            bool hasOptionedChild = (node.OptionedChild != null);

                            if (parentIsOptioned || hasOptionedChild)
                            {
                                node.Optioned = false;
                            }
                        }
                    }
                }
            }
        }

        public TreeColumnAdvCollection GetColumns()
        {
            return mTreeView.Columns;
        }

        public void SelectTreeView()
        {
            this.mTreeView.Select();
        }

        public void SelectNode(int iIndex)
        {
            if (iIndex < 0 || (mTreeView.Nodes.Count - 1) < iIndex)
            {
                return;
            }

            mTreeView.SelectedNode = mTreeView.Nodes[iIndex];
        }

        private CnMultiColumnTreeView mTreeView;
        private CnLabel mInfoLabel;
        private SuperToolTip mSuperToolTip;

        #region private members

        private bool mInternalShowSelected = false;

        private SelectorTreeNodeAdv mRootNodeHierarchical = null;

        private bool mRefreshing = false;
        private bool mTreeNodeOptioned = false;
        #endregion
    }
}
