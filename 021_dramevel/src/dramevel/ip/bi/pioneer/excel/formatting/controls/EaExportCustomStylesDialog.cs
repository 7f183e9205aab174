/*
 * Shows a dialog where the user ticks which styles from a given list to take, and exposes the
 * ticked ones afterwards through StylesSelection. BuildNodes fills a flat checkbox tree: a "Select
 * All" node with a null Tag at index 0, then one node per style, each tagged with its IStyle. A
 * tick does not change the tree directly. mTreeView_AfterCheck records the node index and checked
 * state in an EaCommandTreeViewAfterCheck and runs it through the control's command processor, and
 * ProcessingFinishedHandler then applies the state and keeps "Select All" and the style nodes in
 * step. mRefreshing stops those programmatic changes from being sent back as new commands.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.xl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;

namespace dramevel.ip.bi.pioneer.excel.formatting.controls
{
    /// <summary>
    /// Dialog for selecting the custom styles a style set is extended with.
    /// </summary>
    public class EaExportCustomStylesDialog : CnBaseDialog, ICnCommandEnabledDialog, ICnCommandEnabledControl
    {
        /// <summary>
        /// True while ProcessingFinishedHandler sets check states itself, so mTreeView_AfterCheck
        /// ignores the AfterCheck events this raises.
        /// </summary>
        bool mRefreshing;
        List<IStyle> _stylesList;
        List<IStyle> _selectionList = new List<IStyle>();
        /// <summary>
        /// Maps node text to the node's position in mTreeView.Nodes, so the command can carry a
        /// plain index. If two styles share a name, the later index overwrites the earlier one.
        /// </summary>
        Dictionary<string, int> _treeNodesCache = new Dictionary<string, int>();

        /// <summary>
        /// Result of GetCheckStateOfNodes, counting style nodes only.
        /// </summary>
        enum SelectionType { Checked, Unchecked, PartiallyChecked };
        /// <summary>
        /// Carries one tick as a node index plus its new checked state. ExecuteCommand does no
        /// work; ProcessingFinishedHandler applies the change when it receives this command.
        /// </summary>
        [Serializable]
        class EaCommandTreeViewAfterCheck : CoCommandBase
        {
            #region member variables
            public const string COMMAND_NAME = "EaCommandTreeViewAfterCheck";

            private int mTreeViewSelectionIndex;
            private bool mTreeViewNodeChecked;
            #endregion

            #region properties
            public bool TreeViewNodeChecked
            {
                get { return mTreeViewNodeChecked; }
                set { mTreeViewNodeChecked = value; }
            }

            public int TreeViewSelectionIndex
            {
                get { return mTreeViewSelectionIndex; }
                set { mTreeViewSelectionIndex = value; }
            }
            #endregion

            #region construction / destruction
            public EaCommandTreeViewAfterCheck(CoCommandProcessor iCommandProcessor)
                : base(iCommandProcessor)
            {
            }
            #endregion

            #region command implementation
            protected override void Init()
            {
                Init(EaCommandTreeViewAfterCheck.COMMAND_NAME, -1, EaCommandTreeViewAfterCheck.COMMAND_NAME);
            }

            protected override void Init(String iName, int iIconId, string iText)
            {
                base.Init(iName, iIconId, iText);
                Visible = true;
                // Marked as a changing command that cannot be undone and does not depend on
                // context.
                IsUndoable = false;
                IsChanging = true;
                IsContextDependent = false;
            }

            protected override bool ExecuteCommand()
            {
                return true;
            }
            #endregion
        }

        #region properties
        /// <summary>
        /// Returns the live list. It is filled only by OKHandler, so after Cancel it stays empty
        /// unless an earlier OK filled it.
        /// </summary>
        public List<IStyle> StylesSelection
        {
            get { return _selectionList; }
        }
        #endregion

        private System.ComponentModel.IContainer components;
        private CnMultiColumnTreeView mTreeView;
        private CnButton mCancelButton;
        private CnButton mOkButton;
        private CnLabel mLabel;

        // Constructor
        public EaExportCustomStylesDialog(List<IStyle> iStylesList)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            InitializeCommandInfrastructure();
            Text = CoLanguageOptions.GetLocalizedText("lbl.sty.exp.DlgText", "Extend Style Set");
            mLabel.Text = CoLanguageOptions.GetLocalizedText("lbl.sty.exp.ExplainText", "Define the styles the style set should be extended with.");
            mTreeView.ShowColumnsHeader = false;
            mTreeView.ShowLines = false;
            mTreeView.ShowPlusMinus = false;
            mTreeView.ThemesEnabled = true;
            // Subscribed after InitializeComponent so the designer setup raises no tick commands.
            // BuildNodes adds nodes unchecked, so building them sends none either.
            mTreeView.AfterCheck += new TreeNodeAdvEventHandler(mTreeView_AfterCheck);
            _stylesList = iStylesList;
            // Needs _stylesList assigned first. A null list makes the foreach in BuildNodes throw
            // a NullReferenceException.
            BuildNodes();
        }

        // Ok button
        public void OKHandler()
        {
            // Collects the ticked styles before closing, so the caller can read StylesSelection
            // once the dialog returns OK.
            UpdateSelectionList();
            DialogResult = DialogResult.OK;
            Close();
        }

        // Cancel button
        public void CancelHandler()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        public string CommandProcessorName
        {
            get { return "ExportCustomStylesDialog"; }
        }

        // command processing finished
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            EaCommandTreeViewAfterCheck command = eventArgs.Command as EaCommandTreeViewAfterCheck;
            if (command != null)
            {
                // The index comes from _treeNodesCache, so 0 is always "Select All" and 1..n
                // follow the order of the styles list.
                CnTreeNodeAdv node = mTreeView.Nodes[command.TreeViewSelectionIndex] as CnTreeNodeAdv;
                if (node == null)
                    return;
                // Sets the recorded state on the node, so the tree matches the command even when
                // the node was not ticked by hand.
                node.Checked = command.TreeViewNodeChecked;
                mTreeView.SuspendLayout();
                mRefreshing = true;
                // A null Tag marks the "Select All" node. Its state is copied to every style node.
                if (node.Tag == null)
                {
                    foreach (CnTreeNodeAdv childNode in mTreeView.Nodes)
                    {
                        if (childNode.Tag != null)
                            childNode.Checked = node.Checked;
                    }
                }
                else
                {
                    // A style node changed, so "Select All" is ticked only if every style node is
                    // now ticked. Mixed or all-unchecked leaves it cleared.
                    TreeNodeAdv node0 = mTreeView.Nodes[0];
                    node0.Checked = GetCheckStateOfNodes() == SelectionType.Checked;
                }
                mRefreshing = false;
                mTreeView.ResumeLayout();
            }
        }

        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            // no deserialization to be done here
        }

        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        /// <summary>
        /// Registers the tick command so that GetCommand(COMMAND_NAME) in mTreeView_AfterCheck can
        /// find it.
        /// </summary>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            commandProcessor.AddCommand(new EaCommandTreeViewAfterCheck(commandProcessor));
        }

        /// <summary>
        /// With a command processor, Cancel is sent as the generic DialogResult command. Without
        /// one, CancelHandler closes the dialog directly.
        /// </summary>
        private void mCancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                EaSession.Instance.CallbackStart();
                if (ControlCommandProcessor != null)
                {
                    // serialize dialog box result
                    CoCommandDialogResultParameters param = new CoCommandDialogResultParameters(DialogResult.Cancel);
                    CoCommandBase dialogResultCmd = ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");
                    if (dialogResultCmd != null)
                        ControlCommandProcessor.DoExecuteCommand(dialogResultCmd, param);
                }
                else
                {
                    CancelHandler();
                }
            }
            catch (Exception exception)
            {
                ProcessUnhandledException(exception);
            }
            finally
            {
                // Runs in finally, so CallBackCount is decremented even when the handler throws.
                --EaSession.Instance.CallBackCount;
            }
        }

        // Ok button
        private void mOkButton_Click(object sender, EventArgs e)
        {
            try
            {
                EaSession.Instance.CallbackStart();
                if (ControlCommandProcessor != null)
                {
                    // serialize dialog box result
                    CoCommandDialogResultParameters param = new CoCommandDialogResultParameters(DialogResult.OK);
                    CoCommandBase dialogResultCmd = ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");
                    if (dialogResultCmd != null)
                        ControlCommandProcessor.DoExecuteCommand(dialogResultCmd, param);
                }
                else
                {
                    OKHandler();
                }
            }
            catch (Exception exception)
            {
                ProcessUnhandledException(exception);
            }
            finally
            {
                --EaSession.Instance.CallBackCount;
            }
        }

        /// <summary>
        /// Reports the exception as an error message and ends the dialog with Abort, so the caller
        /// sees neither OK nor Cancel.
        /// </summary>
        protected override void ProcessUnhandledException(Exception exception)
        {
            EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, exception), null);
            DialogResult = DialogResult.Abort;
        }

        void mTreeView_AfterCheck(object sender, TreeNodeAdvEventArgs e)
        {
            // Skips events raised while ProcessingFinishedHandler sets check states, which would
            // otherwise trigger new commands.
            if (mRefreshing)
                return;
            // Without a command processor, ticks are not recorded as commands and "Select All"
            // does not propagate.
            if (ControlCommandProcessor == null)
                return;
            EaCommandTreeViewAfterCheck command = ControlCommandProcessor.GetCommand(EaCommandTreeViewAfterCheck.COMMAND_NAME) as EaCommandTreeViewAfterCheck;
            if (command == null)
                return;
            // Looks the index up by node text. A text missing from the cache would throw a
            // KeyNotFoundException.
            command.TreeViewSelectionIndex = _treeNodesCache[e.Node.Text];
            command.TreeViewNodeChecked = e.Node.Checked;
            ControlCommandProcessor.DoExecuteCommand(command);
        }

        /// <summary>
        /// Compares every style node with the first one seen and returns PartiallyChecked at the
        /// first mismatch. For example, with checked, checked, unchecked it returns
        /// PartiallyChecked at the third node. With no style nodes, checkStatus stays null and the
        /// result is Unchecked.
        /// </summary>
        private SelectionType GetCheckStateOfNodes()
        {
            bool? checkStatus = null;
            foreach (CnTreeNodeAdv node in mTreeView.Nodes)
            {
                // Skips the "Select All" node, whose Tag is null.
                if (node.Tag != null)
                {
                    if (!checkStatus.HasValue)
                        checkStatus = node.Checked;
                    else
                    {
                        if (checkStatus != node.Checked)
                            return SelectionType.PartiallyChecked;
                    }
                }
            }
            if (checkStatus == true)
                return SelectionType.Checked;
            else
                return SelectionType.Unchecked;
        }

        /// <summary>
        /// The order of nodes here sets the indices used by commands: "Select All" gets 0, and each
        /// style gets 1 plus its position in _stylesList.
        /// </summary>
        private void BuildNodes()
        {
            // add dummy node for Select All
            string sSelectAll = CoLanguageOptions.GetLocalizedText("tnt.selector.SelectAll", "Select All");
            CnTreeNodeAdv node = CreateTreeNode(sSelectAll, null);
            mTreeView.Nodes.Add(node);
            // A style whose name equals the localized "Select All" text would overwrite this
            // entry.
            _treeNodesCache[node.Text] = 0;

            int index = 1;
            foreach( IStyle style in _stylesList)
            {
                node = CreateTreeNode(style.Name, style);
                mTreeView.Nodes.Add(node);
                _treeNodesCache[node.Text] = index;
                ++index;
            }
        }

        /// <summary>
        /// A null iTag marks a node that is not a style. The handlers and UpdateSelectionList rely
        /// on this to tell "Select All" apart.
        /// </summary>
        private CnTreeNodeAdv CreateTreeNode(string iText, object iTag)
        {
            CnTreeNodeAdv newNode = new CnTreeNodeAdv(iText);
            newNode.ShowCheckBox = true;
            newNode.Checked = false;
            newNode.Tag = iTag;
            return newNode;
        }

        /// <summary>
        /// Rebuilds the selection from the current tick states in tree order. The "Select All" node
        /// is excluded by its null Tag.
        /// </summary>
        private void UpdateSelectionList()
        {
            _selectionList.Clear();
            foreach( CnTreeNodeAdv node in mTreeView.Nodes)
            {
                if (node.Checked && node.Tag != null)
                {
                    _selectionList.Add(node.Tag as IStyle);
                }
            }
        }

        private void EaExportCustomStylesDialog_Resize(object sender, System.EventArgs e)
        {
            // Keeps the auto-sized label no wider than the tree so its text wraps. A height of 0
            // leaves the height free.
            mLabel.MaximumSize = new Size(mTreeView.Width, 0);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is disposed only when disposing is true and it was created.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo4 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvStyleInfo();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvSubItemStyleInfo treeNodeAdvSubItemStyleInfo4 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvSubItemStyleInfo();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdvStyleInfo treeColumnAdvStyleInfo4 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdvStyleInfo();
            this.mTreeView = new dramevel.ip.bi.pioneer.controls.CommonControls.CnMultiColumnTreeView();
            this.mCancelButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mOkButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            ((System.ComponentModel.ISupportInitialize)(this.mTreeView)).BeginInit();
            this.SuspendLayout();
            // 
            // mTreeView
            // 
            this.mTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mTreeView.AutoAdjustMultiLineHeight = true;
            this.mTreeView.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard", treeNodeAdvStyleInfo4),
            new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard - SubItem", treeNodeAdvSubItemStyleInfo4),
            new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard - Column", treeColumnAdvStyleInfo4)});
            this.mTreeView.BeforeTouchSize = new System.Drawing.Size(194, 181);
            this.mTreeView.ColumnsHeaderBackground = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.mTreeView.ControlCommandProcessor = null;
            // 
            // mTreeView.HelpTextControl
            // 
            this.mTreeView.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mTreeView.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.mTreeView.HelpTextControl.Name = "m_helpText";
            this.mTreeView.HelpTextControl.Size = new System.Drawing.Size(49, 15);
            this.mTreeView.HelpTextControl.TabIndex = 0;
            this.mTreeView.HelpTextControl.Text = "help text";
            this.mTreeView.Location = new System.Drawing.Point(4, 56);
            this.mTreeView.Name = "mTreeView";
            this.mTreeView.Size = new System.Drawing.Size(194, 181);
            this.mTreeView.SkipFirstNodeWhileSorting = false;
            this.mTreeView.DoSortingByControl = false;
            this.mTreeView.TabIndex = 0;
            this.mTreeView.Text = "cnMultiColumnTreeView";
            // 
            // mTreeView.ToolTipControl
            // 
            this.mTreeView.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.mTreeView.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mTreeView.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.mTreeView.ToolTipControl.Name = "m_toolTip";
            this.mTreeView.ToolTipControl.Size = new System.Drawing.Size(41, 15);
            this.mTreeView.ToolTipControl.TabIndex = 1;
            this.mTreeView.ToolTipControl.Text = "toolTip";
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancelButton.BorderColor = System.Drawing.Color.Empty;
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.ImageListKey = "";
            this.mCancelButton.Location = new System.Drawing.Point(128, 243);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(70, 23);
            this.mCancelButton.TabIndex = 5;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.TextKey = "btn.Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            // 
            // mOkButton
            // 
            this.mOkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mOkButton.BorderColor = System.Drawing.Color.Empty;
            this.mOkButton.ImageListKey = "";
            this.mOkButton.Location = new System.Drawing.Point(52, 243);
            this.mOkButton.Name = "mOkButton";
            this.mOkButton.Size = new System.Drawing.Size(70, 23);
            this.mOkButton.TabIndex = 4;
            this.mOkButton.Text = "OK";
            this.mOkButton.TextKey = "btn.Ok";
            this.mOkButton.UseVisualStyleBackColor = true;
            this.mOkButton.Click += new System.EventHandler(this.mOkButton_Click);
            // 
            // mLabel
            // 
            this.mLabel.AutoSize = true;
            this.mLabel.ImageListKey = "";
            this.mLabel.Location = new System.Drawing.Point(4, 15);
            this.mLabel.MaximumSize = new System.Drawing.Size(194, 0);
            this.mLabel.Name = "mLabel";
            this.mLabel.Size = new System.Drawing.Size(193, 26);
            this.mLabel.TabIndex = 6;
            this.mLabel.Text = "Define the styles the style set should be extended with.";
            this.mLabel.TextKey = "";
            // 
            // EaExportCustomStylesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new System.Drawing.Size(202, 270);
            this.Controls.Add(this.mLabel);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mOkButton);
            this.Controls.Add(this.mTreeView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(218, 308);
            this.Name = "EaExportCustomStylesDialog";
            this.Text = "EaExportTDStyleSets";
            this.Resize += new System.EventHandler(this.EaExportCustomStylesDialog_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.mTreeView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
