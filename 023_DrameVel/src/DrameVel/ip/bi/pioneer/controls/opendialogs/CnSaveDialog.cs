/*
 * Runs a save dialog in which the user picks a target folder in a browsing model's tree, types a
 * document name and description, and confirms. The constructor builds the controls and calls
 * InitDialog, which assigns the browsing model and sets up the page and the optional controls.
 * Assigning CurrentBrowsingModel rebuilds a tab control with one tree per supported save view.
 * Every other member reads the active tree through CurrentOpenTreeControl, so they all follow
 * whichever tab is selected. Tree selection, typing, tab switches and deserialized commands each
 * re-evaluate whether OK is enabled, and OKHandler finally checks the name for invalid characters.
 * When connections are shown, NextHandler replaces the model with one for the chosen system.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.commands;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.common.Logging;
using System.Linq;
using BiControls.OpenDialogs;
using BiControls.OpenDialogs.BrowsingModel;
using BiControls.OpenDialogs.Helpers;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model;
using System.IO;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.@base.application.variableprocessor;
using Keys = System.Windows.Forms.Keys;

namespace dramevel.ip.bi.pioneer.controls.opendialogs
{
    using System.Runtime.CompilerServices;

    using dramevel.ip.bi.@base.application;

    using core.documents;
    using core.models;

    /// <summary>
    /// Save dialog to select a folder/connection and provide a document name and a description.
    /// </summary>
    public class CnSaveDialog : CnOpenBaseDialog
    {
        /// <summary>
        /// Stays null until UpdateTreeControls creates it. Once it is set, CurrentOpenTreeControl
        /// and DoRefreshTreeFilterControl work on the selected tab's tree instead of
        /// _treeFilterControl.
        /// </summary>
        private CnTabControl _tabControl;

        /// <summary>
        /// Gets the currently selected open tree control.
        /// </summary>
        public CnOpenTreeControl CurrentOpenTreeControl
        {
            get
            {
                // UpdateTreeControls adds each tree as the only child of its tab page, which is
                // why Controls[0] is read here. If there is no tab control or no selected tab yet,
                // the filter control's own tree is used.
                return _tabControl?.SelectedTab != null
                           ? (_tabControl.SelectedTab.Controls[0] as CnOpenTreeControl)
                           : _treeFilterControl.OpenTreeControl;
            }
        }

        /// <summary>
        /// Gets the connections tree.
        /// </summary>
        public CnOpenTreeControl ConnectionsTree
        {
            // The tree on the connections page that _connectionsControl shows before Next is
            // pressed.
            get { return _connectionsControl.ConnectionsTree; }
        }

        /// <summary>
        /// Gets the selected nodes.
        /// </summary>
        public CoOpenTreeNode SelectedNode { get; private set; }

        /// <summary>
        /// Gets or sets the name of the object.
        /// </summary>
        public string ObjectName
        {
            get { return _fileNameTextBox.Text; }
            // A null assignment is stored as an empty string.
            set { _fileNameTextBox.Text = value ?? ""; }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description
        {
            get { return _descriptionTextBox.Text; }
            // A null assignment is stored as an empty string.
            set { _descriptionTextBox.Text = value ?? ""; }
        }

        /// <summary>
        /// Gets or sets the current browsing model.
        /// </summary>
        public override IBrowsingModel CurrentBrowsingModel
        {
            get
            {
                return CurrentOpenTreeControl.BrowsingModel;
            }

            set
            {
                // A null model is still assigned and logged; only the runtime id step is skipped
                // for it.
                if (value != null)
                {
                    BrowsingModelHelper.SetRuntimeId(value.SystemInfo);
                }

                // The model goes to whichever tree is current at this moment. Before any tabs
                // exist, that is the filter control's tree.
                CurrentOpenTreeControl.BrowsingModel = value;
                CoLogger.Write(string.Format("Set browsing model of save dialog: {0}", value), CoLogger.Severity.Verbose);
                // This rebuilds all tabs, so every assignment throws away the existing trees and
                // creates new ones bound to this model.
                UpdateTreeControls();
            }
        }

        /// <summary>
        /// Indicates that the QueryView is saved with the current Variable Values
        /// </summary>
        public bool SaveQueryViewWithVariableValues
        {
            get { return _saveQueryViewVariableValues.Checked; }
            set { _saveQueryViewVariableValues.Checked = value; }
        }
        /// <summary>
        /// Refresh is [Synchronized], but that lock is re-entrant on the same thread. This flag is
        /// what stops a nested Refresh on the UI thread from clearing and reloading the model a
        /// second time.
        /// </summary>
        private volatile bool _isRefreshing;
        private IContainer components;
        private CnOpenTreeFilterControl _treeFilterControl;
        private CnLabel mFileNameLabel;
        private CnTextBox _fileNameTextBox;
        private CnLabel mDescriptionLabel;
        private CnTextBox _descriptionTextBox;
        /// <summary>
        /// Protected so that derived dialogs, which override ShowAvailableSaveFormatsComboBox, can
        /// reach the format label and combo box.
        /// </summary>
        protected CnLabel _availableSaveFormatsLabel;
        protected CnComboBox _availableSaveFormatsComboBox;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private CnCheckBox _saveQueryViewVariableValues;
        private CnPanel _treeFilterContainer;

        /// <summary>
        /// Initializes a new instance of the CnSaveDialog class.
        /// </summary>
        /// <param name="model">The browsing model.</param>
        /// <param name="commandProcessorName">Command processor the dialog's operations should be command driven.</param>
        public CnSaveDialog(dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces.IBrowsingModel model, String commandProcessorName, string dialogTitle = null)
            : this(model, false, false, commandProcessorName, null, dialogTitle)
        {
        }

        /// <summary>
        /// Initializes a new instance of the CnSaveDialog class.
        /// </summary>
        /// <param name="model">The browsing model.</param>
        /// <param name="showConnections">Indicates if the dialog should contain a connections control.</param>
        /// <param name="startWithNext">Indicates if the dialog should automatically jump to the next page.</param>
        /// <param name="commandProcessorName">Command processor the dialog's operations should be command driven.</param>
        /// <param name="platform">Platform (e.g. HANA Cube)</param>
        public CnSaveDialog(
            dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces.IBrowsingModel model,
            bool showConnections,
            bool startWithNext,
            String commandProcessorName,
            PlatformTypes? platform = null,
            string dialogTitle = null)
        {
            // The controls must exist before the following lines set properties on
            // _connectionsControl and before InitDialog configures them.
            InitializeComponent();

            _connectionsControl.Platform = platform;
            // Non-BW systems are listed only when no platform is given and the helper allows it.
            // InitDialog recomputes this flag without the platform check for a TlogoBrowsingModel.
            _connectionsControl.DisplayHanaSystems = platform == null &&
                                                     new CnOpenControlsHelper(model).DisplayNonBwConnections();
            DialogTitle = dialogTitle;
            // DialogTitle is set first, so the title is in place before initialization runs.
            InitDialog(model, showConnections, startWithNext, commandProcessorName);
        }

        /// <summary>
        /// Allows setting the expanded node in the tree.
        /// </summary>
        /// <param name="objectId">The ID of the object that should be expanded.</param>
        public void InitExpandedNodeId(string objectId)
        {
            // A connections model has no folder tree to expand, so nothing happens.
            var connectionsBrowsingModel = CurrentBrowsingModel as ConnectionsBrowsingModel;
            if (connectionsBrowsingModel != null)
            {
                return;
            }

            // If the object lives in a different view than the current one, a model for that view
            // is built. It keeps the same system, object types and platform, and assigning it
            // rebuilds the tabs through the setter.
            var viewMode = CurrentBrowsingModel.GetObjectViewType(objectId);
            if (!string.IsNullOrEmpty(viewMode))
            {
                if (!CurrentBrowsingModel.BrowsingObjectView.Equals(viewMode))
                {
                    var bmProvider = CurrentBrowsingModel.SystemInfo
                        .ToBmProvider()
                        .With(CurrentBrowsingModel.BrowsingObjectTypes)
                        .With(viewMode)
                        .With(Platform);
                    CurrentBrowsingModel = bmProvider.GetModel();
                }
            }
            // Expansion happens only after any model swap, so it runs on the tree that belongs to
            // the object's view.
            CurrentOpenTreeControl.InitExpandedNode(objectId);
        }

        /// <summary>
        /// Path-based variant of the method above; it expands to the last element of the path.
        /// </summary>
        public void InitExpandedNodeId(List<string> objectPath)
        {
            var connectionsBrowsingModel = this.CurrentBrowsingModel as ConnectionsBrowsingModel;
            if (connectionsBrowsingModel != null)
            {
                return;
            }

            // A null list, an empty list or a list of only blank ids does nothing. All() is true
            // on an empty list, so [] returns here.
            if (objectPath == null || objectPath.All(string.IsNullOrWhiteSpace))
            {
                return;
            }

            // Only the last id, the target object itself, decides which view is needed.
            var viewMode = this.CurrentBrowsingModel.GetObjectViewType(objectPath.Last());
            if (!string.IsNullOrEmpty(viewMode))
            {
                if (!this.CurrentBrowsingModel.BrowsingObjectView.Equals(viewMode))
                {
                    var bmProvider = this.CurrentBrowsingModel.SystemInfo
                        .ToBmProvider()
                        .With(this.CurrentBrowsingModel.BrowsingObjectTypes)
                        .With(viewMode)
                        .With(Platform);
                    this.CurrentBrowsingModel = bmProvider.GetModel();
                }
            }
            this.CurrentOpenTreeControl.InitExpandedNode(objectPath);
        }
        /// <summary>
        /// Gets the selected objects path.
        /// </summary>
        /// <returns></returns>
        public List<CoOpenTreeNode> GetObjectPath()
        {
            // The result is the tree's selected path, with the typed document name as the final
            // element. Callers therefore get the target folder followed by the name.
            var path = CurrentOpenTreeControl.GetObjectPath();
            // A leaf (existing document) is selected. If its name differs from the typed one, it
            // is replaced by a name-only node. For example, [Root, FolderA, Report1] with
            // "Report2" typed becomes [Root, FolderA, node "Report2"]. If the names match, the
            // leaf stays and the path points at the existing document.
            if (path.Count > 0 && !path[path.Count - 1].HierarchicalNode)
            {
                if (!path[path.Count - 1].GetPropertyValue(ColumnIndices.Name).Equals(_fileNameTextBox.Text))
                {
                    path.RemoveAt(path.Count - 1);
                    var newNode = new CoOpenTreeNode(null, false, "");
                    newNode.AddPropertyValue(_fileNameTextBox.Text);
                    path.Add(newNode);
                }
            }
            else if (CurrentBrowsingModel is BoeBrowsingModel && path.Count == 0)
            {
                CoOpenTreeNode rootFolder = CurrentBrowsingModel.GetRootFolder();
                if (rootFolder != null)
                {
                    path.Add(rootFolder);
                }
                // search also TreeView level for root folder name for 
                // hierarchy view and other folder displayed there (e.g. Personal Folders)
                CoOpenTreeNode newNode = CurrentOpenTreeControl.GetChildOfTopLevelTreeNodeByName(_fileNameTextBox.Text);
                // No top-level child carries the typed name, so a node holding only the name is
                // used instead.
                if (newNode == null)
                {
                    newNode = new CoOpenTreeNode(null, false, "");
                    newNode.AddPropertyValue(_fileNameTextBox.Text);
                }
                path.Add(newNode);
            }
            else
            {
                // A folder is selected, or the path is empty for a non-Boe model. The name node is
                // appended, so [Root, FolderA] with "Report2" becomes [Root, FolderA, node
                // "Report2"].
                CoOpenTreeNode newNode = new CoOpenTreeNode(null, false, "");
                newNode.AddPropertyValue(_fileNameTextBox.Text);
                path.Add(newNode);
            }
            return path;
        }


        public override void OKHandler()
        {
            // Only the character check runs here. Emptiness and permissions were already handled
            // by how OK was enabled.
            if (IsFileNameValid())
            {
                // DialogResult is set only on success; on failure it keeps its previous value.
                DialogResult = DialogResult.OK;
            }
            else
            {
                // Lists the printable invalid characters for the current model type, for the error
                // text.
                var invalidCharsAsString = GetInvalidCharactersAsString();
                
                DisplayInfo(CoLanguageOptions.GetLocalizedText("msg.InvalidCharsInDocumentName", "{0} are not valid in document names", invalidCharsAsString));
            }
            // Reset on both branches so a wait cursor set while handling the click does not
            // linger.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Refreshes the tree view control.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void Refresh()
        {
            if (_isRefreshing)
            {
                return;
            }

            // Cleared in the finally block, so an exception cannot leave later refreshes
            // permanently skipped.
            _isRefreshing = true;

            try
            {
                // For iBip and BO it does not refresh the view, because the IBip model
                // refresh expands all nodes, esp. in the favorites folder view this ends
                // up in all folders and documents in favorites plus all subfolders/subdocuments,
                // which can display hundred of nodes
                // The same happens at BICS with the public guest view vs. hierarchical view.
                // Public guest viewis a flat list and refresh the hierarchical view expands
                // all objects in the list.
                var bicsModel = CurrentBrowsingModel as IBicsObjectsBrowsingModel;
                IBicsObjectsBrowsingModel model = bicsModel;

                // Only a BICS model that is marked dirty is cleared and reloaded, and only while
                // the dialog is visible. All other models get just the base refresh.
                if (bicsModel != null && model.IsDirty && Visible)
                {
                    model.Clear();
                    // DoRefreshTreeFilterControl resets IsDirty, so the next Refresh will not
                    // reload again unless the model is marked dirty once more.
                    DoRefreshTreeFilterControl();
                }
                
                base.Refresh();
            }
            finally
            {
                _isRefreshing = false;
            }
        }

        /// <summary>
        /// Handles when previous button has been pressed.
        /// </summary>
        internal override void BackHandler()
        {
            base.BackHandler();
            // Returning to the connections page redisplays the connection list.
            _connectionsControl.Redisplay();
        }

        /// <summary>
        /// Initializes the dialog.
        /// </summary>
        /// <param name="abstractModel">The browsing model.</param>
        /// <param name="showConnections">Indicates if the dialog should contain a connections control.</param>
        /// <param name="startWithNext">Indicates if the dialog should automatically jump to the next page.</param>
        /// <param name="commandProcessorName">Command processor the dialog's operations should be command driven.</param>
        private void InitDialog(dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces.IBrowsingModel abstractModel, bool showConnections, bool startWithNext, String commandProcessorName)
        {
            // If in "Design Mode" of Visual Studio, do nothing
            if (DesignMode)
            {
                // In the designer no model or session exists, so setup stops here.
                return;
            }

            // init member controls
            if (!String.IsNullOrEmpty(commandProcessorName))
            {
                // An empty name keeps the processor name the base dialog already has.
                CommandProcessorName = commandProcessorName;
            }

            var bmModel = abstractModel as TlogoBrowsingModel;
            if (bmModel != null)
            {
                // For a TlogoBrowsingModel the helper alone decides, overriding the
                // platform-dependent value set in the constructor.
                var hasNonBwItems = new CnOpenControlsHelper(abstractModel).DisplayNonBwConnections();
                _connectionsControl.DisplayHanaSystems = hasNonBwItems;
            }

            // Runs before the model is assigned, because the setter's UpdateTreeControls hands
            // ControlCommandProcessor to every tree it creates.
            InitializeCommandInfrastructure();
            CurrentBrowsingModel = abstractModel;
            // Without connections the dialog is a single page with the folder tree, so Back and
            // Next are hidden.
            if (!showConnections)
            {
                // if no connections, hide them
                _connectionsControl.Visible = false;
                _backButton.Visible = false;
                _nextButton.Visible = false;
            }
            else
            {
                // With connections, the folder page starts hidden until a system is chosen and
                // Next is pressed.
                _treeFilterContainer.Visible = false;
                _tableLayoutPanel.Visible = false;
                _tableLayoutPanel.Refresh();

                if (startWithNext)
                {
                    // Only a BicsObjectsBrowsingModel can skip the connection page; other models
                    // stay on it.
                    var bicsObjectsModel = abstractModel as BicsObjectsBrowsingModel;
                    if (bicsObjectsModel != null)
                    {
                        SystemInfo = bicsObjectsModel.SystemInfo;
                        // A missing ContextId is taken from the session's open-services context,
                        // and the runtime id is registered for the system before Next runs.
                        if (string.IsNullOrEmpty(SystemInfo.ContextId))
                        {
                            SystemInfo.ContextId = CnSession.Instance.GetOpenServicesConnectivityContext().ContextId;
                            CnSession.Instance.ConnectionManager.SetSystemRuntimeId(SystemInfo);
                        }

                        var nextCmd =
                            (CnOpenDialogsCommand)
                            ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.controls.opendialogs.CnOpenDialogsCommand");
                        nextCmd.Action = CnOpenDialogsCommand.ActionEnum.Next;
                        nextCmd.Parameter = SystemInfo;
                        nextCmd.IsInnerCommand = true;
                        // Executed as an inner command through the processor, so it takes the same
                        // path as a user pressing Next.
                        ControlCommandProcessor.DoExecuteCommand(nextCmd);
                    }
                }
            }

            // Hooks Enter and Escape on the dialog and its direct children only. Trees created in
            // UpdateTreeControls subscribe their own TreeView separately.
            this.KeyUp += ChildControl_KeyUp;
            foreach (var childControl in Controls)
            {
                ((Control)childControl).KeyUp += ChildControl_KeyUp;
            }

            _okButton.Text = CoLanguageOptions.GetLocalizedText("btn.docbrsr.save", "Save");
                  
            // Loads the tree for the model assigned above.
            DoRefreshTreeFilterControl();

            if (ShowAvailableSaveFormatsComboBox(abstractModel))
            {
                // The combo box lists the model's formats and preselects its current one.
                foreach (ServerObjectFormat availableFormat in abstractModel.AvailableServerObjectFormats)
                {
                    _availableSaveFormatsComboBox.Items.Add(availableFormat);
                }
                _availableSaveFormatsLabel.Visible = true;
                _availableSaveFormatsComboBox.Visible = true;
                _availableSaveFormatsComboBox.SelectedItem = abstractModel.SelectedServerObjectFormat;
                // Subscribed after SelectedItem is set, so the initial preselection does not send
                // a format-change command.
                _availableSaveFormatsComboBox.SelectedIndexChanged += AvailableSaveFormatsComboBoxOnSelectedIndexChanged;
            }
            else
            {
                _availableSaveFormatsLabel.Visible = false;
                // Hidden controls also get height 0 so the auto-sized table rows collapse and
                // leave no gap.
                _availableSaveFormatsLabel.Height = 0;
                _availableSaveFormatsComboBox.Visible = false;
                _availableSaveFormatsComboBox.Height = 0;
            }

            var qbModel = abstractModel as QueryViewBrowsingModel;
            if (qbModel != null)
            {
                // Query views get upper-case names, and switching views is disabled.
                _fileNameTextBox.ForceUpperCase = true;
                bool hasVariables = ((IVariableRequestor)qbModel.QueryView.QueryView).hasVariables();
                if (_treeFilterControl?.ViewsComboBox != null)
                {
                    _treeFilterControl.ViewsComboBox.Enabled = false;
                }
                // The checkbox is usable only if the query view has variables.
                SetupSaveQueryViewVariableValuesCheckBox(hasVariables);
            }
            else
            {
                var boeBrowsingModel = abstractModel as BoeBrowsingModel;
                if (boeBrowsingModel != null)
                {
                    if (boeBrowsingModel.ContainsPQuery())
                    {
                        bool hasVariables = false;
                        // For a Boe model containing a PQuery, the variables are read from the
                        // first view of the main command context. With no such view, hasVariables
                        // stays false.
                        var firstSelectedCommandView = ((CoSession) CrSession.Instance).CommandManager.MainCommandProcessor.CommandContext?.FirstView;
                        if (firstSelectedCommandView != null)
                        {
                            var crQueryView = CrTypes.Instance.TryGetCrQueryView(firstSelectedCommandView.ModelObject);
                            if (crQueryView != null)
                            {
                                hasVariables = ((IVariableRequestor)crQueryView.QueryView).hasVariables();
                            }
                        }
                        SetupSaveQueryViewVariableValuesCheckBox(hasVariables);
                    }
                    else
                    {
                        // Non-query saves re-enable view switching and collapse the variables
                        // checkbox.
                        EnableTreeFilterControlAndHideSaveQueryViewVariablesCheckBox();
                    }
                }
                else
                {
                    EnableTreeFilterControlAndHideSaveQueryViewVariablesCheckBox();
                }
            }
            // Called last, after every visibility change above, so the size reflects the final
            // layout.
            AutoResize();
        }

        private void EnableTreeFilterControlAndHideSaveQueryViewVariablesCheckBox()
        {
            if (_treeFilterControl?.ViewsComboBox != null)
            {
                _treeFilterControl.ViewsComboBox.Enabled = true;
            }
            this._saveQueryViewVariableValues.Visible = false;
            this._saveQueryViewVariableValues.Height = 0;
        }

        /// <summary>
        /// The box is always shown. Enabled and Checked both follow hasVariables, so a query
        /// without variables shows it greyed out and unchecked.
        /// </summary>
        private void SetupSaveQueryViewVariableValuesCheckBox(bool hasVariables)
        {
            _saveQueryViewVariableValues.Visible = true;
            _saveQueryViewVariableValues.Enabled = hasVariables;
            _saveQueryViewVariableValues.Checked = hasVariables;
        }

        protected override bool IsSupported(CrConnection connection)
        {
            var rfcConnection = connection as CrBwRfcConnection;
            // RFC connections that report the Bic document version are rejected. An error message
            // naming the system is queued and shown, and false is returned.
            if (rfcConnection != null && rfcConnection.SupportedDocumentVersion == CrBwRfcConnection.CoDocumentVersion.Bic)
            {
                // Save document on pre 73 servers is not supported, display a notification message and skip
                var rCoMessengerConfig = new CoMessengerConfig(CoeMessageType.Error, 115001) {Var1 = rfcConnection.SystemInfo.SystemName};
                CnSession.Instance.Messenger.Add(rCoMessengerConfig);
                CnSession.Instance.MessageUi.Show();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determines whether the available formats combobox should be displayed.
        /// </summary>
        /// <returns>True, if the combobox should be displayed, otherwise false.</returns>
        protected virtual bool ShowAvailableSaveFormatsComboBox(IBrowsingModel model)
        {
            // The base dialog never shows the format selector; derived dialogs override this to
            // show it.
            return false;
        }

        protected virtual void DoRefreshTreeFilterControl()
        {
            // Without a model or system there is nothing to load.
            if (CurrentBrowsingModel?.SystemInfo == null)
            {
                return;
            }

            try
            {
                // With tabs, only the selected tab's tree is reloaded; the others load when their
                // tab is selected.
                if (_tabControl != null)
                {
                    CurrentOpenTreeControl.DoRefresh();
                }
                else
                {
                    _treeFilterControl.DoRefresh();
                }
            }
            finally
            {
                // Runs even if the refresh throws, so Refresh does not keep clearing the model on
                // every call.
                var model = CurrentBrowsingModel as IBicsObjectsBrowsingModel;
                if (model != null)
                {
                    model.IsDirty = false;
                }
            }
        }

        /// <summary>
        /// Displays the information message to the user.
        /// </summary>
        /// <param name="info">The Info message.</param>
        private static void DisplayInfo(String info)
        {
            // Posted with CoeMessageType.Error and shown immediately.
            var msgConfig = new CoMessengerConfig(CoeMessageType.Error, info);
            CnSession.Instance.Messenger.Add(msgConfig);
            CnSession.Instance.MessageUi.Show();
        }

        /// <summary>
        /// Handler for the tree's on-selection-change event.
        /// </summary>
        /// <param name="selectedNode">The selected node.</param>
        protected override void ChildControl_SelectionChangedSpecific(Object selectedNode)
        {
            var node = selectedNode as CoOpenTreeNode;

            // Anything other than a CoOpenTreeNode is ignored, and SelectedNode keeps its previous
            // value.
            if (node == null)
            {
                return;
            }

            SelectedNode = node;

            // The resource comes from the node itself or from its document info's Source. It is
            // null for every other kind of object.
            Resource resource = node.InfoObject as Resource ?? (node.InfoObject as CrDocumentInfo)?.Source;

            // check for object type "Leaf" or "Hierarchical".
            if (!node.HierarchicalNode)
            {
                // update filename and description
                if (node.InfoObject is CrDocumentInfo)
                {
                    string name = node.GetPropertyValue(ColumnIndices.Name).ToString();
                    string description = node.GetPropertyValue(ColumnIndices.Description).ToString();

                    // If the name or the description is blank, the name falls back to the
                    // description and the description box is emptied. For example, name "" and
                    // description "Q1 sales" give the name box "Q1 sales" and an empty description
                    // box.
                    if (!string.IsNullOrWhiteSpace(name) && !string.IsNullOrWhiteSpace(description))
                    {
                        _fileNameTextBox.Text = name;
                        _descriptionTextBox.Text = description;
                    }
                    else
                    {
                        _fileNameTextBox.Text = string.IsNullOrWhiteSpace(name) ? description : name;
                        _descriptionTextBox.Text = string.Empty;
                    }
                }
                else if (node.InfoObject is ICrInfoObjectWrap)
                {
                    _fileNameTextBox.Text = node.GetPropertyValue(ColumnIndices.Name).ToString();
                    _descriptionTextBox.Text = node.GetPropertyValue(ColumnIndices.Description).ToString();
                }
                else
                {
                    // For other object types, the Description column goes into the name box and
                    // the Name column into the description box.
                    _fileNameTextBox.Text = node.GetPropertyValue(ColumnIndices.Description).ToString();
                    _descriptionTextBox.Text = node.GetPropertyValue(ColumnIndices.Name).ToString();
                }
            }

            // Setting the name above has already run FileNameTextBox_TextChanged. This call
            // settles the final OK state for the newly selected node.
            if (resource != null)
            {
                UpdateOkButton(resource);
            }
            else
            {
                // With no resource, the view-based overload decides, using the current tree's view
                // because the argument is empty.
                UpdateOkButton(string.Empty);
            }
        }

        protected override void SetVisibleSpecific(bool visible)
        {
            _treeFilterContainer.Visible = visible;
            _tableLayoutPanel.Visible = visible;
            // Recomputes the size after the folder page is shown or hidden.
            AutoResize();
        }

        protected override void SetEnablementSpecific(bool enabled)
        {
            _okButton.Enabled = enabled;
            if (!enabled)
            {
                // Disabling also clears both fields, so a later enable starts with empty text.
                _fileNameTextBox.Text = string.Empty;
                _descriptionTextBox.Text = string.Empty;
            }
        }

        protected override bool IsConnectionSupported(CrConnection connection)
        {
            // The diagnostic text is only built when verbose logging is on; otherwise msg stays
            // empty.
            string msg = "";
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                msg += "Check if Save to Connection is supported" + Environment.NewLine; 
            }

            // The extra rule applies only to a TlogoBrowsingModel combined with an RFC connection.
            var bmModel = CurrentBrowsingModel as TlogoBrowsingModel;
            if (bmModel != null)
            {
                var bwConnection = connection as CrBwRfcConnection;
                if (bwConnection != null)
                {
                    var supportsWbSave = bwConnection.SupportsWbSave;
                    if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                    {
                        msg += "\tBW system " + bwConnection.SystemInfo.Alias + Environment.NewLine;
                        msg += string.Format("\tSupportsWBSave {0}{1}", supportsWbSave, Environment.NewLine);
                    }

                    var boTypes = CurrentBrowsingModel.BrowsingObjectTypes;
                    if (boTypes != null)
                    {
                        if (!boTypes.IsEmpty)
                        {
                            var names = CurrentBrowsingModel.BrowsingObjectTypes.TypeNames;
                            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                            {
                                msg += "\tAvailable BrowsingObjectTypes: ";
                                foreach (string name in names)
                                {
                                    msg += name + "\t";
                                }

                                msg += Environment.NewLine;
                            }

                            foreach (String typeName in names)
                            {
                                // If any object type is "Excel" or "Powerpoint" and the connection
                                // cannot save workbooks, false is returned without consulting the
                                // base check.
                                if (typeName == "Excel" || typeName == "Powerpoint")
                                {
                                    if (!supportsWbSave)
                                    {
                                        if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                                        {
                                            msg += "\tFound BrowsingObjectType " + typeName +
                                                   " andSupportsWBSave is false" + Environment.NewLine;
                                            msg += "\tSave to Connection is not supported" + Environment.NewLine;
                                            CoLogger.Write(msg, CoLogger.Severity.Verbose);
                                        }

                                        return false;
                                    }

                                }
                            }
                        }
                    }

                }
            }

            // In every other case the base dialog decides.
            bool result = base.IsConnectionSupported(connection);

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                msg += result ? "\tSave to Connection is supported" + Environment.NewLine : "\tSave to Connection is not supported" + Environment.NewLine;
                CoLogger.Write(msg, CoLogger.Severity.Verbose);
            }

            return result;
        }

        private void FileNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // Uses the resource of the last selected node, so permissions still count while the
            // user types.
            Resource resource = SelectedNode?.InfoObject as Resource ?? (SelectedNode?.InfoObject as CrDocumentInfo)?.Source;
            
            if (resource != null)
            {
                UpdateOkButton(resource);
            }
            else
            {
                // Without a resource, the quick name and selection check decides, using the
                // current tree's view.
                _okButton.Enabled = UpdateOkButtonFast(null, _fileNameTextBox.Text);
            }
        }

        /// <summary>
        /// Used instead of Path.GetInvalidFileNameChars when the model is a TlogoBrowsingModel. The
        /// returned array is one element shorter than that list.
        /// </summary>
        private static char[] CreateInvalidCharsTlogo()
        {
            var charArray = Path.GetInvalidFileNameChars();
        
            var res = new char[charArray.Length - 1];
        
            var i = 0;
            var j = 0;
        
            for (; i < res.Length; i++)
            {
                if (res[i] != '/')
                {
                    res[j++] = charArray[i];
                }
            }
        
            return res;
        }

        private bool IsFileNameValid()
        {
            var bmModel = CurrentBrowsingModel as TlogoBrowsingModel;
            // Trimmed first, so leading and trailing spaces never count as invalid. An empty name
            // passes this check.
            var documentName = _fileNameTextBox.Text.Trim();
            if (bmModel != null)
            {
                char[] invalidChars = CreateInvalidCharsTlogo();

                if (documentName.IndexOfAny(invalidChars) != -1)
                {
                    return false;
                }
            }
            else
            {
                if (documentName.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
                {
                    return false;
                }
            }
            
            return true;
        }

        private char[] GetInvalidCharacters()
        {
            var bmModel = CurrentBrowsingModel as TlogoBrowsingModel;
            
            // Chooses the same set that IsFileNameValid checks, so the message matches the rule
            // that failed.
            char[] invalidChars = bmModel != null ? CreateInvalidCharsTlogo() : Path.GetInvalidFileNameChars();

            return invalidChars;
        }

        private string GetInvalidCharactersAsString()
        {
            var invalidChars = GetInvalidCharacters();
            var res = "";
            
            foreach (var invalidChar in invalidChars)
            {
                // Control characters cannot be displayed, so they are skipped. The result is each
                // printable character followed by a space, with a trailing space.
                if (!Char.IsControl(invalidChar))
                {
                    res += $"{invalidChar} ";
                }
            }

            return res;
        }

        /// <summary>
        /// Updates the state of the ok button.
        /// </summary>
        /// <param name="hierarchicalObjectType">The HOT to use.</param>
        /// <param name="fileNameTextBoxText">The file/document name</param>
        protected bool UpdateOkButtonFast(string hierarchicalObjectType, string fileNameTextBoxText)
        {
            if (hierarchicalObjectType == null)
            {
                // A null view means the current tree's view.
                hierarchicalObjectType = CurrentOpenTreeControl.BrowsingModel.BrowsingObjectView;
            }

            // File name has to be filled in
            var enable = !string.IsNullOrEmpty(fileNameTextBoxText);

            var qvBrowsingModel = CurrentBrowsingModel as QueryViewBrowsingModel;
            if (qvBrowsingModel != null)
            {
                // Query views need only a name.
                return enable;
            }

            // Enable if either "My Documents", "Favorites" or current folder selected
            if (hierarchicalObjectType != "MyDocuments"
                && hierarchicalObjectType != "FavoritesFolder"
                && GetMultiColumnTreeViewSelectedNode() == null)
            {
                // Other views also need a node selected in the multi-column tree. For example, a
                // view named "PublicFolders" with a name typed but no selected node gives false.
                enable = false;
            }

            return enable;
        }

        /// <summary>
        /// Virtual so that derived dialogs can supply the selected node from elsewhere.
        /// </summary>
        protected virtual TreeNodeAdv GetMultiColumnTreeViewSelectedNode()
        {
            return CurrentOpenTreeControl.MultiColumnTreeView.SelectedNode;
        }

        private void UpdateOkButton(Resource resource)
        {
            // A blank or whitespace-only name disables OK before permissions are looked at.
            var fileName = _fileNameTextBox.Text?.Trim();
            if (string.IsNullOrEmpty(fileName))
            {
                _okButton.Enabled = false;
                return;
            }

            // The root resource is never a target. Otherwise at least one authorization must be at
            // or above Update in AuthorizationType's enum order.
            _okButton.Enabled = !"ROOT".Equals(resource.ResourceId)
                                && resource.Authorizations.Any(
                                    a => a >= AuthorizationType.Update); 
        }

        /// <summary>
        /// Updates the state of the ok button.
        /// </summary>
        /// <param name="objectView">The tab that is active. Use it if you don't want to use SelectedTab.Tag property</param>
        protected internal override void UpdateOkButton(string objectView = null)
        {
            // Callers pass the tab's view when SelectedTab.Tag is not yet reliable; otherwise the
            // current tree's view is used.
            if (string.IsNullOrWhiteSpace(objectView))
            {
                objectView = CurrentOpenTreeControl.BrowsingModel.BrowsingObjectView;
            }

            // In "MyDocuments" a non-blank name alone enables OK.
            if (objectView == "MyDocuments")
            {
                if (!string.IsNullOrEmpty(_fileNameTextBox.Text) &&
                    !string.IsNullOrEmpty(_fileNameTextBox.Text.Trim()))
                {
                    _okButton.Enabled = true;
                }
                else
                {
                    _okButton.Enabled = false;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(_fileNameTextBox.Text) &&
                    !string.IsNullOrEmpty(_fileNameTextBox.Text.Trim()))
                {
                    var objPath = CurrentOpenTreeControl.GetObjectPath();
                    // Other views also need something below the top level selected. A path of
                    // [Root] disables OK, while [Root, FolderA] enables it.
                    if (objPath != null && objPath.Count > 1)
                    {
                        _okButton.Enabled = true;
                    }
                    else
                    {
                        _okButton.Enabled = false;
                    }
                }
                else
                {
                    _okButton.Enabled = false;
                }
            }

        }

        /// <summary>
        /// Sends a combo box changed event to control command processor.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="eventArgs">Event arguments.</param>
        private void AvailableSaveFormatsComboBoxOnSelectedIndexChanged(object sender, EventArgs eventArgs)
        {
            // Sent as a command through the processor, under a wait cursor, with the newly
            // selected format as the parameter.
            CnSession.Instance.DoControlUserAction(this, delegate
            {
                CnOpenDialogsCommand cmdSelectionChanged = (CnOpenDialogsCommand)ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.controls.opendialogs.CnOpenDialogsCommand");
                cmdSelectionChanged.Action = CnOpenDialogsCommand.ActionEnum.AvailableBoeFormatsDropdown_SelectionChanged;
                cmdSelectionChanged.Parameter = this._availableSaveFormatsComboBox.SelectedItem;
                ControlCommandProcessor.DoExecuteCommand(cmdSelectionChanged);
            }, CoUseWaitCursorEnum.Yes);
        }
        /// <summary>
        /// Forwards the key up event of the dialog to the child controls specific key up handler.
        /// </summary>
        /// <param name="sender">Message dispatcher.</param>
        /// <param name="e">Provided key inforamtion.</param>
        private void ChildControl_KeyUp(object sender, KeyEventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, delegate
            {
                // Enter is not forwarded while the sender is a CnTextBox with an active IME
                // composition, so committing composed text does not trigger save.
                if (e.KeyCode == Keys.Return && (sender as CnTextBox)?.ImeActive != true)
                {
                    ChildControl_EnterPressed(sender, e);
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    ChildControl_EscPressed(sender, e);
                }
            }, CoUseWaitCursorEnum.Yes);
        }
        /// <summary>
        /// Forwards the double click event.
        /// </summary>
        /// <param name="sender">Message dispatcher.</param>
        /// <param name="e">Provided key inforamtion.</param>
        private void OpenTreeControl_DoubleClick(object sender, EventArgs e)
        {
            // Only unexpanded leaf nodes act on double click; nodes with children keep the normal
            // expand behaviour.
            if (CurrentOpenTreeControl.TreeView.SelectedNode == null ||
                CurrentOpenTreeControl.TreeView.SelectedNode.HasNodes ||
                CurrentOpenTreeControl.TreeView.SelectedNode.Expanded)
                return;
            // A double click carries plain EventArgs, so a Return key event is created to reuse
            // the Enter path.
            ChildControl_EnterPressed(sender, e as KeyEventArgs ?? new KeyEventArgs(Keys.Return));
        }

        /// <summary>
        /// Handles when next button has been pressed.
        /// </summary>
        /// <param name="systemInfo">The system info of selected system.</param>
        internal override void NextHandler(ISystemInfo systemInfo)
        {
            CnSession.Instance.DoControlUserAction(this, delegate
            {
                if (systemInfo == null)
                {
                    // This return leaves only the delegate; base.NextHandler below still runs.
                    CoLogger.Write("Cannot go Next on save dialog as no valid system info is provided.", CoLogger.Severity.Error);
                    return;
                }

                if (systemInfo != SystemInfo)
                {
                    // Stored only when it is a different object from the one already held.
                    this.SystemInfo = systemInfo;
                }

                // The context id is always replaced, even if the system already had one.
                systemInfo.ContextId = BrowsingModelHelper.GetContextId(); 

                // The transportability check is skipped for the SAC platform.
                if (Platform != PlatformTypes.SAC)
                {
                    var application = CnSession.Instance.ActiveApplication;
                    CnOpenSaveCommandsHelper.CheckDataSourcesTransportable(application, systemInfo);
                }

                // Requests a save-mode model in the "RoleSave" view for default documents. Any
                // result that is not an IBicsObjectsBrowsingModel throws.
                var newModel = systemInfo.ToBmProvider()
                    .With(BrowsingObjectTypes.DefaultDocument)
                    .With("RoleSave")
                    .WithSave(true)
                    .With(Platform).GetModel() as IBicsObjectsBrowsingModel ?? throw new InvalidOperationException("Could not get a valid BicsObjectsBrowsingModel");

                // Reference inequality triggers the swap. The setter rebuilds the tabs, the old
                // nodes are cleared, the tree reloads and queued messages are shown.
                if (CurrentBrowsingModel != newModel)
                {
                    CurrentBrowsingModel = newModel;
                    CurrentOpenTreeControl.TreeView.Nodes.Clear();
                    DoRefreshTreeFilterControl();
                    CnSession.Instance.MessageUi.Show();
                }
            }, CoUseWaitCursorEnum.Yes);

            // Moves to the folder page after the model is in place.
            base.NextHandler(systemInfo);

            // Focuses the name box so the user can type straight away.
            ConnectionsControlHelper.TryFocus(_fileNameTextBox, 5);
        }

        /// <summary>
        /// Initializes query view select control tree
        /// </summary>
        private void UpdateTreeControls()
        {
            // Nothing is built in the designer or without a system.
            if (DesignMode || CurrentBrowsingModel?.SystemInfo == null)
            {
                return;
            }
            // Asks the model which views support saving; a null answer keeps the existing tree
            // untouched.
            var viewMode = CurrentBrowsingModel.GetSupportedObjectViews(BrowsingModes.SaveDocument);
            if (viewMode == null)
            {
                return;
            }

            var currentModel = CurrentOpenTreeControl.BrowsingModel;

            // Removes the current content, either the original filter control or an older tab
            // control, before the new tabs are added.
            _treeFilterContainer.Controls.Clear();
            _tabControl = new CnTabControl { Dock = DockStyle.Fill };
            _treeFilterContainer.Controls.Add(_tabControl);
            var currentViewMode = CurrentBrowsingModel.BrowsingObjectView;
            // Keeps the tree that CurrentOpenTreeControl now returns bound to the model it held
            // before the container was cleared.
            CurrentOpenTreeControl.BrowsingModel = currentModel;

            foreach (var mode in viewMode)
            {
                // The tab shows the display text, while Tag and Name hold the key that
                // TabControlTabIndexChanged reads.
                var keyDisplayName = new CnKeyDisplayText(mode);
                var tabPage = new TabPage(keyDisplayName.ToString())
                {
                    BackColor = SystemColors.Window,
                    Padding = new Padding(2, 3, 3, 3),
                    Tag = keyDisplayName.Key,
                    Name = keyDisplayName.Key,
                    Dock = DockStyle.Fill
                };
                // Every tab's tree shares the same CurrentBrowsingModel instance.
                var openTreeControl = new CnOpenTreeControl
                {
                    Dock = System.Windows.Forms.DockStyle.Fill,
                    ControlCommandProcessor = ControlCommandProcessor,
                    BrowsingModel = CurrentBrowsingModel
                };
                openTreeControl.TreeView.DoubleClick += OpenTreeControl_DoubleClick;
                openTreeControl.TreeView.KeyUp += ChildControl_KeyUp;
                openTreeControl.SelectionChanged += ChildControl_SelectionChanged;

                tabPage.Controls.Add(openTreeControl);
                _tabControl.TabPages.Add(tabPage);
                // Selects the tab whose key matches the model's current view, so the dialog opens
                // in that view.
                if (keyDisplayName.IsHierarchicalObjectTypeMatching(currentViewMode))
                {
                    _tabControl.SelectedTab = tabPage;
                }

                openTreeControl.InitializeCommandsHandler(ControlCommandProcessor);
                openTreeControl.MultiColumnTreeView.InitializeCommandsHandler(ControlCommandProcessor);
                openTreeControl.ControlCommandProcessor = ControlCommandProcessor;
                openTreeControl.MultiColumnTreeView.ControlCommandProcessor = ControlCommandProcessor;

                RegisterCommandEnabledControls(openTreeControl);
            }

            // Subscribed after the loop, so selecting the initial tab does not trigger a view
            // switch or reload.
            _tabControl.SelectedIndexChanged += TabControlTabIndexChanged;
        }

        private void TabControlTabIndexChanged(object sender, EventArgs e)
        {
            var selectedacks = this._tabControl.SelectedTab.Tag.ToString();
            // A tab keyed "Role" is mapped to the "RoleSave" object view; every other key is used
            // as is.
            var newViewMode = selectedacks == "Role" ? "RoleSave" : selectedacks;
            CurrentOpenTreeControl.SetObjectView(newViewMode);
            // OK is re-evaluated for the new view before the tree reloads.
            _okButton.Enabled = UpdateOkButtonFast(null, _fileNameTextBox.Text);
            CurrentOpenTreeControl.DoRefresh();
        }

        internal override void SelectionChangedHandler(string hierarchicalObjectType)
        {
            // Clears the selection so OK depends only on the new view. "MyDocuments" and
            // "FavoritesFolder" then enable with just a name.
            CurrentOpenTreeControl.MultiColumnTreeView.SelectedNode = null;
            _okButton.Enabled = UpdateOkButtonFast(hierarchicalObjectType, _fileNameTextBox.Text);
        }

        /// <summary>
        /// Is called when CnOpenViewCommand is sent by the browse dialog and looks for document name changes
        /// </summary>
        /// <param name="sender">CoCommandProcessor sending the event</param>
        /// <param name="eventArgs">Event arguments from CoCommandProcessor</param>
        public override void ContextDeserializedHandler(CoCommandProcessor sender, CoContextDeserializedEventArgs eventArgs)
        {
            // Only a CnOpenView from this dialog's own processor is handled; anything else is
            // ignored.
            var receivedView = eventArgs.Context?.FirstView as CnOpenView;
            if (receivedView == null || !sender.Equals(ControlCommandProcessor))
                return;

            if (receivedView.SenderControl == CnOpenView.SenderControlEnum.SaveTextBox)
            {
                // Parameter must be a string, because the direct cast throws otherwise. Setting
                // the text also raises FileNameTextBox_TextChanged.
                _fileNameTextBox.Text = (string)receivedView.Parameter;
                _okButton.Enabled = UpdateOkButtonFast(null, _fileNameTextBox.Text);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal, and the base dialog is
            // always disposed after it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the content with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._treeFilterControl = new dramevel.ip.bi.pioneer.controls.opendialogs.CnOpenTreeFilterControl();
            this.mFileNameLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this._fileNameTextBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox();
            this.mDescriptionLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this._descriptionTextBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox();
            this._availableSaveFormatsLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this._availableSaveFormatsComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._treeFilterContainer = new CnPanel();
            this._saveQueryViewVariableValues = new CnCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this._availableSaveFormatsComboBox)).BeginInit();
            this._tableLayoutPanel.SuspendLayout();
            this._treeFilterContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _backButton
            // 
            this._backButton.Location = new System.Drawing.Point(160, 334);
            // 
            // _nextButton
            // 
            this._nextButton.Location = new System.Drawing.Point(241, 334);
            // 
            // _cancelButton
            // 
            this._cancelButton.Location = new System.Drawing.Point(402, 334);
            // 
            // _okButton
            // 
            this._okButton.Location = new System.Drawing.Point(321, 334);
            // 
            // _connectionsControl
            // 
            this._connectionsControl.Location = new System.Drawing.Point(0, 0);
            this._connectionsControl.Size = new System.Drawing.Size(477, 331);
            // 
            // _treeFilterControl
            // 
            this._treeFilterControl.AlreadyShowed = false;
            this._treeFilterControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._treeFilterControl.BrowsingModel = null;
            this._treeFilterControl.ControlCommandProcessor = null;
            this._treeFilterControl.DialogAcceptButton = null;
            this._treeFilterControl.DialogCancelButton = null;
            this._treeFilterControl.DialogHeight = -1;
            this._treeFilterControl.DialogIconKey = "";
            this._treeFilterControl.DialogLocation = new System.Drawing.Point(0, 0);
            this._treeFilterControl.DialogWidth = -1;
            this._treeFilterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._treeFilterControl.FormContainer = null;
            this._treeFilterControl.FormDialogResult = System.Windows.Forms.DialogResult.None;
            this._treeFilterControl.Header = null;
            this._treeFilterControl.HeaderTextKey = "";
            this._treeFilterControl.Initialized = false;
            this._treeFilterControl.Location = new System.Drawing.Point(0, 0);
            this._treeFilterControl.Name = "_treeFilterControl";
            this._treeFilterControl.Size = new System.Drawing.Size(472, 200);
            this._treeFilterControl.TabIndex = 17;
            this._treeFilterControl.UseType = CnBaseControl.Types.Taskpane;
            // 
            // mFileNameLabel
            // 
            this.mFileNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mFileNameLabel.AutoSize = true;
            this.mFileNameLabel.ImageListKey = "";
            this.mFileNameLabel.Location = new System.Drawing.Point(3, 219);
            this.mFileNameLabel.Name = "mFileNameLabel";
            this.mFileNameLabel.Size = new System.Drawing.Size(60, 13);
            this.mFileNameLabel.TabIndex = 18;
            this.mFileNameLabel.Text = "Name";
            this.mFileNameLabel.TextKey = "lbl.Name";
            // 
            // _fileNameTextBox
            // 
            this._fileNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._fileNameTextBox.BorderColor = System.Drawing.Color.Empty;
            this._fileNameTextBox.Location = new System.Drawing.Point(69, 209);
            this._fileNameTextBox.Name = "_fileNameTextBox";
            this._fileNameTextBox.Size = new System.Drawing.Size(406, 20);
            this._fileNameTextBox.TabIndex = 19;
            this._fileNameTextBox.TextKey = "";
            this._fileNameTextBox.TextChanged += FileNameTextBox_TextChanged;
            // 
            // mDescriptionLabel
            // 
            this.mDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mDescriptionLabel.AutoSize = true;
            this.mDescriptionLabel.ImageListKey = "";
            this.mDescriptionLabel.Location = new System.Drawing.Point(3, 245);
            this.mDescriptionLabel.Name = "mDescriptionLabel";
            this.mDescriptionLabel.Size = new System.Drawing.Size(60, 13);
            this.mDescriptionLabel.TabIndex = 20;
            this.mDescriptionLabel.Text = "Description";
            this.mDescriptionLabel.TextKey = "lbl.docs.os.Description";
            // 
            // _descriptionTextBox
            // 
            this._descriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._descriptionTextBox.BorderColor = System.Drawing.Color.Empty;
            this._descriptionTextBox.Location = new System.Drawing.Point(69, 235);
            this._descriptionTextBox.Name = "_descriptionTextBox";
            this._descriptionTextBox.Size = new System.Drawing.Size(406, 20);
            this._descriptionTextBox.TabIndex = 21;
            this._descriptionTextBox.TextKey = "";
            // 
            // _availableSaveFormatsLabel
            // 
            this._availableSaveFormatsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._availableSaveFormatsLabel.AutoSize = true;
            this._availableSaveFormatsLabel.ImageListKey = "";
            this._availableSaveFormatsLabel.Location = new System.Drawing.Point(3, 272);
            this._availableSaveFormatsLabel.Name = "_availableSaveFormatsLabel";
            this._availableSaveFormatsLabel.Size = new System.Drawing.Size(39, 13);
            this._availableSaveFormatsLabel.TabIndex = 16;
            this._availableSaveFormatsLabel.Text = "Format";
            this._availableSaveFormatsLabel.TextKey = "lbl.BoeFormat";
            this._availableSaveFormatsLabel.Visible = false;
            // 
            // _availableSaveFormatsComboBox
            // 
            this._availableSaveFormatsComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._availableSaveFormatsComboBox.ControlCommandProcessor = null;
            this._availableSaveFormatsComboBox.DisableCommand = false;
            this._availableSaveFormatsComboBox.Location = new System.Drawing.Point(69, 261);
            this._availableSaveFormatsComboBox.Name = "_availableSaveFormatsComboBox";
            this._availableSaveFormatsComboBox.Size = new System.Drawing.Size(164, 21);
            this._availableSaveFormatsComboBox.TabIndex = 17;
            this._availableSaveFormatsComboBox.TraceSerializingForSelectedItemsOnly = false;
            this._availableSaveFormatsComboBox.Visible = false;
            // 
            // _tableLayoutPanel
            // 
            this._tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tableLayoutPanel.ColumnCount = 2;
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.Controls.Add(this._treeFilterContainer, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._descriptionTextBox, 1, 2);
            this._tableLayoutPanel.Controls.Add(this._availableSaveFormatsLabel, 0, 3);
            this._tableLayoutPanel.Controls.Add(this._availableSaveFormatsComboBox, 1, 3);
            this._tableLayoutPanel.Controls.Add(this._saveQueryViewVariableValues, 1, 5);
            this._tableLayoutPanel.Controls.Add(this._fileNameTextBox, 1, 1);
            this._tableLayoutPanel.Controls.Add(this.mDescriptionLabel, 0, 2);
            this._tableLayoutPanel.Controls.Add(this.mFileNameLabel, 0, 1);
            this._tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            this._tableLayoutPanel.RowCount = 6;
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.Size = new System.Drawing.Size(478, 331);
            this._tableLayoutPanel.TabIndex = 24;
            // 
            // _treeFilterContainer
            // 
            this._treeFilterContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tableLayoutPanel.SetColumnSpan(this._treeFilterContainer, 2);
            this._treeFilterContainer.Controls.Add(this._treeFilterControl);
            this._treeFilterContainer.Location = new System.Drawing.Point(3, 3);
            this._treeFilterContainer.Name = "_treeFilterContainer";
            this._treeFilterContainer.Size = new System.Drawing.Size(472, 200);
            this._treeFilterContainer.TabIndex = 25;
            // 
            // _saveQueryViewVariableValues
            // 
            this._saveQueryViewVariableValues.AutoSize = true;
            this._saveQueryViewVariableValues.Dock = DockStyle.Left;
            this._saveQueryViewVariableValues.Location = new System.Drawing.Point(69, 311);
            this._saveQueryViewVariableValues.Name = "_saveQueryViewVariableValues";
            this._saveQueryViewVariableValues.Size = new System.Drawing.Size(127, 17);
            this._saveQueryViewVariableValues.TabIndex = 26;
            this._saveQueryViewVariableValues.Text = "Save Variable Values";
            this._saveQueryViewVariableValues.TextKey = "chk.SaveQvWithVariables";
            this._saveQueryViewVariableValues.UseVisualStyleBackColor = true;
            // 
            // CnSaveDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 364);
            this.Controls.Add(this._tableLayoutPanel);
            this.Name = "CnSaveDialog";
            this.Text = "CnSaveDialog";
            this.MinimizeBox = false;
            this.Controls.SetChildIndex(this._okButton, 0);
            this.Controls.SetChildIndex(this._cancelButton, 0);
            this.Controls.SetChildIndex(this._nextButton, 0);
            this.Controls.SetChildIndex(this._backButton, 0);
            this.Controls.SetChildIndex(this._connectionsControl, 0);
            this.Controls.SetChildIndex(this._tableLayoutPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this._availableSaveFormatsComboBox)).EndInit();
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            this._treeFilterContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
