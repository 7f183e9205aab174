/*
 * Combines a "View" combo box with an embedded CnOpenTreeControl. DoRefresh fills the combo from
 * the views the browsing model supports, selects the current one, and then refreshes the tree. A
 * combo change does not switch the view directly: it executes a CnOpenDialogsCommand through
 * ControlCommandProcessor. ProcessingFinishedHandler then applies the change, but only when the
 * command's ControlId matches the parent dialog. The deserialization handlers restore the combo
 * selection and the tree selection from deserialized commands and contexts.
 */
using System;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.UIFramework;

namespace dramevel.ip.bi.pioneer.controls.opendialogs
{
    public class CnOpenTreeFilterControl : CnBaseControl, ICnCommandEnabledControl
    {
        private CnLabel folderSelectLabel;
        private TableLayoutPanel mTableLayoutPanel;

        public CnOpenTreeFilterControl()
        {
            InitializeComponent();

            // In the designer the combo is left unwired.
            if (DesignMode)
                return;

            // The combo's own command is switched off; selection changes are routed through
            // FolderComboBox_SelectedIndexChanged instead.
            ViewsComboBox.DisableCommand = true;
            ViewsComboBox.SelectedIndexChanged += FolderComboBox_SelectedIndexChanged;
        }

        public CnOpenTreeControl OpenTreeControl { get; private set; }

        public CnComboBox ViewsComboBox { get; private set; }

        /// <summary>
        /// Delegates to the embedded tree control, which InitializeComponent creates, so it is set
        /// once the constructor has run.
        /// </summary>
        public IBrowsingModel BrowsingModel
        {
            get { return OpenTreeControl.BrowsingModel; }
            set { OpenTreeControl.BrowsingModel = value; }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                CnSession.Instance.DoControlUserAction(this, delegate
                {
                }, CoUseWaitCursorEnum.Yes);
            }
        }

        /// <summary>
        /// Each change of SelectedIndex here raises FolderComboBox_SelectedIndexChanged and so
        /// executes a command. If several items match the current view, the last match stays
        /// selected.
        /// </summary>
        public new void DoRefresh()
        {
            if (OpenTreeControl.BrowsingModel == null)
                return;

            var supportedViews = OpenTreeControl.BrowsingModel.GetSupportedObjectViews(BrowsingModes.OpenTreeFilter);

            ViewsComboBox.Items.Clear();
            var currentView = BrowsingModel.BrowsingObjectView;
            for (var index = 0; index < supportedViews.Count; ++index)
            {
                var item = new CnKeyDisplayText(supportedViews[index]);

                ViewsComboBox.Items.Add(item);

                if (item.IsHierarchicalObjectTypeMatching(currentView))
                    ViewsComboBox.SelectedIndex = index;
            }

            // Falls back to the first view when the model's current view is not among the
            // supported ones.
            if (ViewsComboBox.SelectedIndex < 0 && ViewsComboBox.Items.Count > 0)
                ViewsComboBox.SelectedIndex = 0;

            OpenTreeControl.DoRefresh();
        }

        /// <summary>
        /// Acts only on open-dialog commands from this control's own processor. The ControlId check
        /// makes sure a command from another dialog does not change this one.
        /// </summary>
        public new void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            if (!(eventArgs.Command is CnOpenDialogsCommand command) || !sender.Equals(ControlCommandProcessor))
                return;

            switch (command.Action)
            {
                case CnOpenDialogsCommand.ActionEnum.FolderDropdown_SelectionChanged:
                    var parentForm = ParentForm as CnOpenBaseDialog;
                    if (parentForm?.ControlId == null || (parentForm.ControlId != command.ControlId))
                        break;
                    // Parameter holds the view key that FolderComboBox_SelectedIndexChanged
                    // stored.
                    FolderComboBoxSelectionChangeHandler((string)command.Parameter);
                    break;
            }
        }

        public new void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs eventArgs)
        {
            if (!(eventArgs.Command is CnOpenDialogsCommand command)) return;

            switch (command.Action)
            {
                case CnOpenDialogsCommand.ActionEnum.FolderDropdown_SelectionChanged:
                    // Restores the combo to the view key carried by the deserialized command.
                    var selectItem = new CnKeyDisplayText((string)command.Parameter);
                    ViewsComboBox.SelectedItem = selectItem;
                    break;
            }
        }

        public new void ContextDeserializedHandler(CoCommandProcessor sender, CoContextDeserializedEventArgs eventArgs)
        {
            // Only contexts from the folder tree are handled; their Parameter is a node path,
            // which is resolved back to a tree node.
            var commandContext = (eventArgs.Context?.FirstView as CnOpenView);
            if (commandContext == null || !sender.Equals(ControlCommandProcessor))
                return;

            if (commandContext.SenderControl == CnOpenView.SenderControlEnum.DsFolderTree)
            {
                var treeView = OpenTreeControl.MultiColumnTreeView;

                treeView.SelectedNode = treeView.GetNodeFromPath((string)commandContext.Parameter);

                OpenTreeControl.FolderTreeSelectionChangeHandler(treeView.SelectedNode);
            }
        }

        public new void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
        }

        #region Private Methods Impl

        /// <summary>
        /// Needs a selected item and a CnOpenBaseDialog as parent form; otherwise the index or the
        /// cast throws.
        /// </summary>
        private void FolderComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, delegate
            {
                var command = (CnOpenDialogsCommand)ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.controls.opendialogs.CnOpenDialogsCommand");
                command.Action = CnOpenDialogsCommand.ActionEnum.FolderDropdown_SelectionChanged;

                var item = (CnKeyDisplayText)ViewsComboBox.Items[ViewsComboBox.SelectedIndex];
                command.Parameter = item.Key;

                command.ControlId = ((CnOpenBaseDialog)(ParentForm)).ControlId;

                ControlCommandProcessor.DoExecuteCommand(command);
            }, CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Skips the call when the view is already active. "Role" opened from a CnSaveDialog
        /// switches to the "RoleSave" view instead.
        /// </summary>
        private void FolderComboBoxSelectionChangeHandler(string selectedView)
        {
            if (OpenTreeControl.BrowsingModel.BrowsingObjectView == selectedView)
                return;

            if (selectedView == "Role" && ParentForm is CnSaveDialog)
                OpenTreeControl.SetObjectView("RoleSave");
            else
                OpenTreeControl.SetObjectView(selectedView);
        }

        /// <summary>
        /// Puts the label and the combo in a one-row table at the top, with the tree below it
        /// anchored on all four sides.
        /// </summary>
        private void InitializeComponent()
        {
            this.ViewsComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
            this.folderSelectLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.OpenTreeControl = new CnOpenTreeControl();
            this.mTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ViewsComboBox)).BeginInit();
            this.mTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ViewsComboBox
            // 
            this.ViewsComboBox.ControlCommandProcessor = null;
            this.ViewsComboBox.DisableCommand = false;
            this.ViewsComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ViewsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ViewsComboBox.Location = new System.Drawing.Point(39, 3);
            this.ViewsComboBox.Name = "ViewsComboBox";
            this.ViewsComboBox.Size = new System.Drawing.Size(449, 21);
            this.ViewsComboBox.TabIndex = 31;
            this.ViewsComboBox.TraceSerializingForSelectedItemsOnly = false;
            // 
            // folderSelectLabel
            // 
            this.folderSelectLabel.AutoSize = true;
            this.folderSelectLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderSelectLabel.ImageListKey = "";
            this.folderSelectLabel.Location = new System.Drawing.Point(3, 3);
            this.folderSelectLabel.Margin = new System.Windows.Forms.Padding(3);
            this.folderSelectLabel.Name = "folderSelectLabel";
            this.folderSelectLabel.Size = new System.Drawing.Size(30, 21);
            this.folderSelectLabel.TabIndex = 30;
            this.folderSelectLabel.Text = "View";
            this.folderSelectLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.folderSelectLabel.TextKey = "lbl.openDsView";
            // 
            // OpenTreeControl
            // 
            this.OpenTreeControl.AlreadyShowed = false;
            this.OpenTreeControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.OpenTreeControl.BrowsingModel = null;
            this.OpenTreeControl.ControlCommandProcessor = null;
            this.OpenTreeControl.DialogAcceptButton = null;
            this.OpenTreeControl.DialogCancelButton = null;
            this.OpenTreeControl.DialogHeight = -1;
            this.OpenTreeControl.DialogIconKey = "";
            this.OpenTreeControl.DialogLocation = new System.Drawing.Point(0, 0);
            this.OpenTreeControl.DialogWidth = -1;
            this.OpenTreeControl.FilterState = default(dramevel.ip.bi.pioneer.core.Connections.FilterStates);
            this.OpenTreeControl.FormContainer = null;
            this.OpenTreeControl.FormDialogResult = System.Windows.Forms.DialogResult.None;
            this.OpenTreeControl.Header = null;
            this.OpenTreeControl.HeaderTextKey = "";
            this.OpenTreeControl.Initialized = false;
            this.OpenTreeControl.Location = new System.Drawing.Point(3, 31);
            this.OpenTreeControl.Name = "OpenTreeControl";
            this.OpenTreeControl.Size = new System.Drawing.Size(491, 306);
            this.OpenTreeControl.SkipUpdate = false;
            this.OpenTreeControl.TabIndex = 32;
            this.OpenTreeControl.UseType = dramevel.ip.bi.pioneer.controls.UIFramework.CnBaseControl.Types.Taskpane;
            // 
            // mTableLayoutPanel
            // 
            this.mTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mTableLayoutPanel.ColumnCount = 2;
            this.mTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.mTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.mTableLayoutPanel.Controls.Add(this.ViewsComboBox, 1, 0);
            this.mTableLayoutPanel.Controls.Add(this.folderSelectLabel, 0, 0);
            this.mTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.mTableLayoutPanel.Name = "mTableLayoutPanel";
            this.mTableLayoutPanel.RowCount = 1;
            this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mTableLayoutPanel.Size = new System.Drawing.Size(491, 27);
            this.mTableLayoutPanel.TabIndex = 34;
            // 
            // CnOpenTreeFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.mTableLayoutPanel);
            this.Controls.Add(this.OpenTreeControl);
            this.Name = "CnOpenTreeFilterControl";
            this.Size = new System.Drawing.Size(497, 340);
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.ViewsComboBox)).EndInit();
            this.mTableLayoutPanel.ResumeLayout(false);
            this.mTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
