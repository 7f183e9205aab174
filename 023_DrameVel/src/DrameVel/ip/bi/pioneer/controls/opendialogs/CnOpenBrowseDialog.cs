using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BiControls.Configuration;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;

namespace dramevel.ip.bi.pioneer.controls.opendialogs {
	/// <summary>
	/// Dialog for opening documents
	/// </summary>
	public class CnOpenBrowseDialog : CnOpenBaseDialog {
		#region Variables
		private CoOpenTreeNode _lastSelectedNode;

		private CnOpenBrowseControl _openBrowseControl;

		/// <summary>
		/// Selected Node
		/// </summary>
		public CoOpenTreeNode SelectedNode { get; private set; }

		private IBrowsingModelInfo _initialBrowsingModel;
		/// <summary>
		/// <see cref="IBrowsingModelInfo"/> instance, containing the parameters of initial browsing model of the
		/// dialog. This property can be set only once. Any next <see cref="IBrowsingModel"/> is set by usage of
		/// <see cref="CurrentBrowsingModel"/> property.
		/// </summary>
		public IBrowsingModelInfo InitialBrowsingModel {
			get { return _initialBrowsingModel; }
			private set {
				// Null and re-assigning the same instance are ignored. Only a second, different
				// model throws, so the constructor can assign unconditionally.
				if (value == null || value == _initialBrowsingModel) {
					return;
				}

				if (value != null && _initialBrowsingModel != null) {
					throw new InvalidOperationException("Initial browsing model can only be set once.");
				}

				_initialBrowsingModel = value;
				CoLogger.Write(string.Format("Initial browsing model is set to {0}", _initialBrowsingModel), CoLogger.Severity.Verbose);
			}
		}

		/// <summary>
		/// Access to the current browsing model instance.
		/// </summary>
		/// <seealso cref="CnOpenBrowseControl.BrowsingModel"/>
		public override IBrowsingModel CurrentBrowsingModel {
			get { return _openBrowseControl.BrowsingModel; }
			set {
				if (_openBrowseControl.BrowsingModel == value) {
					return;
				}

				_openBrowseControl.BrowsingModel = value;
				_connectionsControl.ConnectionsTree.BrowsingModel = value;
			}
		}
		public CnOpenTreeControl ConnectionsTree {
			get { return _connectionsControl.ConnectionsTree; }
		}

		/// <summary>
		/// Indicates whether the Formula Mode is enabled
		/// </summary>
		public bool FormulaMode { get; set; }
		#endregion Variables

		/// <summary>
		/// Empty constructor to make Designer support work.
		/// </summary>
		private CnOpenBrowseDialog() {
			// The weak handler keeps the button's Click subscription from holding this dialog
			// alive. It is removed again in the finalizer.
			System.Windows.WeakEventManager<CnButton, EventArgs>.AddHandler(_backButton, "Click", BackButton_Clicked);
		}

		/// <summary>
		/// Create a new CnOpenFileDialog instance
		/// initialized  from the connectifon pane contents settings
		/// </summary>
		public CnOpenBrowseDialog(IBrowsingModel browsingModel, string dialogTitle = null)
			: this(browsingModel, false, false, browsingModel.Platform) {
			DialogTitle = dialogTitle;
		}

		/// <summary>
		/// Create new CnOpenFileDialog instance.
		/// </summary>
		/// <param name="browsingModel">Browsing model instance which is used to fill the dialog at opening.</param>
		/// <exception cref="ArgumentNullException"><paramref name="browsingModel"/> is <code>null</code></exception>
		public CnOpenBrowseDialog(IBrowsingModel browsingModel, bool showConnections, bool startWithNext = false, PlatformTypes? platform = null)
			: this() {
			// Initialize dialog
			InitializeComponent(browsingModel);
			InitialBrowsingModel = browsingModel;
			_connectionsControl.Platform = platform;
			// HANA systems are listed only when no platform filter is given and the helper allows
			// connections other than BW. Any explicit platform hides them.
			_connectionsControl.DisplayHanaSystems = platform == null && new CnOpenControlsHelper(browsingModel).DisplayNonBwConnections();

			if (DesignMode) {
				return;
			}

			try {
				InitializeCommandInfrastructure();

				if (!showConnections) {
					_connectionsControl.Visible = false;
					_backButton.Visible = false;
					_nextButton.Visible = false;
				} else {
					// Change WhereToDisplay
					_openBrowseControl.Visible = false;
					// Going straight to the next step needs a BICS model. Other model types stay
					// on the connection list, and a BICS model without system info makes
					// ExecuteNext return without doing anything.
					if (startWithNext) {
						IBicsObjectsBrowsingModel bicsBrowsingModel = browsingModel as IBicsObjectsBrowsingModel;
						if (bicsBrowsingModel != null) {
							ExecuteNext(bicsBrowsingModel);
						}
					}
				}

				// Initialize inner controls
				CurrentBrowsingModel = browsingModel ?? throw new ArgumentNullException("browsingModel");
				_openBrowseControl.SelectionChanged += ChildControl_SelectionChanged;
				_openBrowseControl.EnterPressed += ChildControl_EnterPressed;
				_openBrowseControl.EscPressed += ChildControl_EscPressed;
				AutoResize();

				AutoScaleDimensions = new SizeF(6F, 13F);
				AutoScaleMode = AutoScaleMode.Font;
			} finally {
				// Runs even if construction throws, so a dialog built but never opened (for
				// example, created without a following open) still carries the model's system
				// info. An existing SystemInfo is never overwritten here.
				if (browsingModel?.SystemInfo != null && SystemInfo == null) {
					// After construction for example at add-end feature from localfile explorer
					// No open function happens
					SystemInfo = browsingModel.SystemInfo;
				}
			}
		}

		/// <summary>
		/// The finalizer runs on the finalizer thread, not the UI thread. It only detaches the weak
		/// handler and touches nothing else on the form.
		/// </summary>
		~CnOpenBrowseDialog() {
			System.Windows.WeakEventManager<CnButton, EventArgs>.RemoveHandler(_backButton, "Click", BackButton_Clicked);
		}

		/// <summary>
		/// Refreshes the CnOpenBrowseDialog.
		/// </summary>
		/// <param name="force">Indicates whether a system connection check should be performed forcefully.</param>
		/// <param name="gotoNext">Indicates whether the dialog should go to 'next' step (create new connection) after refresh.</param>
		public void Refresh(bool force, bool gotoNext = false) {
			// Child controls are null-checked because Refresh may run before InitializeComponent
			// has created them.
			_openBrowseControl?.Refresh();
			_connectionsControl?.Refresh(force);
			base.Refresh();

			if (gotoNext) {
				IBicsObjectsBrowsingModel bicsBrowsingModel = CurrentBrowsingModel as IBicsObjectsBrowsingModel;
				if (bicsBrowsingModel != null) {
					ExecuteNext(bicsBrowsingModel);
				}
			}
		}

		#region Processing framework events for processing state changes
		/// <summary>
		/// Called when the asynchronous command has finished processing to allow for any updates after processing is complete.
		/// </summary>
		/// <param name="sender">Sender of the processing finished event. Must be a CoCommandProcessor.</param>
		/// <param name="eventArgs">Named event parameters object containing the details of the command processing result.</param>
		public override void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs) {
			base.ProcessingFinishedHandler(sender, eventArgs);
			// After a tab change, the model's top-level type is resynchronized with the newly
			// selected tab.
			if (eventArgs.Command is CnTabChangeByCommandImpl.CommandTabSelected) {
				CurrentBrowsingModel.SynchronizeTopLevelType();
			}
		} // ProcessingFinishedHandler
		#endregion

		/// <summary>
		/// End the dialog with OK
		/// </summary>
		public override void OKHandler() {
			// Without a visible dialog and a selected node, the result is left unchanged.
			if (!Visible || SelectedNode == null) {
				return;
			}

			DialogResult = DialogResult.OK;
			Cursor.Current = Cursors.Default;

			//get current object content only if tlogo , otherwize this could destroy other exec commands and not open the object itself
			if (SelectedNode?.InfoObject is CoDocumentInfo && CurrentBrowsingModel is TlogoBrowsingModel) {
				((TlogoBrowsingModel)CurrentBrowsingModel).GetObjectContent(SelectedNode);
			}
			// Set selected system info, if available
			if (CurrentBrowsingModel.SystemInfo != null) {
				// Assigns only when the system differs, so an equal SystemInfo keeps its existing
				// instance and its ContextId.
				if (SystemInfo == null || !CurrentBrowsingModel.SystemInfo.Equals(SystemInfo)) {
					SystemInfo = CurrentBrowsingModel.SystemInfo;
				}
			}
		} // OKHandler

		/// <summary>
		/// Called when selection changes in the document pane to allow setting the dialog up appropriate to the selected object.
		/// </summary>
		/// <param name="selectedNode">Selected tree node of the document pane.</param>
		protected override void ChildControl_SelectionChangedSpecific(object selectedNode) {
			CoOpenTreeNode node = selectedNode as CoOpenTreeNode;
			if (node == null) {
				_okButton.Enabled = false;
				return;
			}
			bool supported = false;
			IDataSourceInfo info = node.InfoObject as IDataSourceInfo;
			if (info != null) {
				// Only these data source types count as openable, whether or not the node is
				// hierarchical. Any other leaf node is accepted too, because of the
				// HierarchicalNode check below.
				if (info.Type == "Cube" || info.Type == "Query" || info.Type == "HanaCube" || info.Type == "BocModel" || info.Type == "HanaAttributeView" || info.Type == "HanaDimensionView") {
					supported = true;
				}
			}
			// OK and Next are exclusive by default. The cube branch below may re-enable Next for
			// the same node.
			if (supported || !node.HierarchicalNode) {
				SelectedNode = node;
				_okButton.Enabled = true;
				_nextButton.Enabled = false;
			} else {
				_okButton.Enabled = false;
			}

			//take over side actions from original browsing dialog
			if (OpenDialogConfiguration.Instance.UseOlapHanaCubeAsHanaInstance.Value &&
			   supported &&"Cube".Equals(info.Type) &&   //non explicit cube, but true supported snapshot
			   node.Parent != null && !String.IsNullOrEmpty(((ICoObjectServiceInfo)info).Id) &&
			   !(((ISystemInfoHolder)info).SystemInfo is IBwSystemInfo)) //Skip only for ABAP Cubes!
			{
				//nur remote systems
				if (((ISystemInfoHolder)info).SystemInfo?.IsLocal != true) {
					_nextButton.Enabled = true;
					_lastSelectedNode = node;
				}
			}
			//take over side actions from original browsing dialog - end

		} // ChildControl_SelectionChangedSpecific

		/// <summary>
		/// Refresh button status (especially for OK button).
		/// </summary>
		/// <param name="objectView">Optional parameter to be used indicating the type of object view to be considered.</param>
		protected internal override void UpdateOkButton(string objectView = null) {
			// The OK state is recomputed by replaying the active tab's selection through
			// ChildControl_SelectionChangedSpecific, so objectView is not used.
			_openBrowseControl.TriggerSelectionChangedForActiveTab();
		}

		/// <summary>
		/// Sets the visibility of the given <see cref="Control"/>.
		/// </summary>
		/// <remarks>
		/// Overriding is required for specializations of <see cref="CnOpenBrowseDialog"/> like <see cref="CnLocalFileExplorerDialog"/>. If the
		/// visibility is to be changed for standard <see cref="CnOpenBrowseDialog"/>, explicit call of implementation of <see cref="CnOpenBaseDialog"/>
		/// is not necessary because this will be done in <see cref="CnOpenBaseDialog.SetVisible(bool)"/>. Nevertheless if one would call this
		/// implementation for <see cref="CnOpenBrowseDialog"/> instance, <see cref="CnOpenBaseDialog.SetVisibleSpecific"/> will be called as well.
		/// </remarks>
		/// <param name="visible">Indicates whether the given control shall be visible or not.</param>
		protected override void SetVisibleSpecific(bool visible) {
			_openBrowseControl.Visible = visible;

			if (visible) {
				// Showing the control again replays the selection so the buttons match what is
				// visible.
				_openBrowseControl.TriggerSelectionChangedForActiveTab();
			}
		}

		/// <summary>
		/// Checks, if the system supports the current browsing model.
		/// </summary>
		/// <param name="connection">Connection that shall be checked to decide whether it supports current browsing model or not.</param>
		/// <returns><c>True</c>, if the connection supports the current browsing model, <c>false</c> else.</returns>
		protected override bool IsConnectionSupported(CrConnection connection) {
			CrBwRfcConnection connectionBw = connection as CrBwRfcConnection;
			if (connectionBw == null) {
				return base.IsConnectionSupported(connection);
			}

			// Non-BW connections go straight to the base check. For BW, each requested type is
			// checked against the server's capabilities, and the first unsupported type rejects
			// the connection.
			var browsingObjectTypes = CurrentBrowsingModel.BrowsingObjectTypes;

			// We need to check whether queries can be saved if this is a TlogoBrowsingModel
			if (CurrentBrowsingModel is TlogoBrowsingModel) {
				if (browsingObjectTypes != null && !browsingObjectTypes.IsEmpty) {
					foreach (string type in CurrentBrowsingModel.BrowsingObjectTypes.TypeNames) {
						// Saving Excel or PowerPoint workbooks needs workbook save support on the
						// server. Analyzer needs conversion support.
						if (type == "Excel" || type == "Powerpoint") {
							if (!connectionBw.SupportsWbSave) {
								return false;
							}
						}

						if (type == "Analyzer" && !connectionBw.SupportsConversion) {
							return false;
						}
					}
				}
			} else if (CurrentBrowsingModel is IBicsObjectsBrowsingModel && browsingObjectTypes != null && !browsingObjectTypes.IsEmpty) {
				foreach (string type in CurrentBrowsingModel.BrowsingObjectTypes.TypeNames) {
					// Planning models need data area property support on the server.
					if (type == "PlanningModel" && !connectionBw.SupportsDataAreaProperties) {
						return false;
					}
				}
			}

			return base.IsConnectionSupported(connection);
		}

		/// <summary>
		/// Handles the backwards event triggered by the back button only.
		/// </summary>
		internal override void BackHandler() {
			base.BackHandler();
			_connectionsControl.Redisplay();
		}

		#region Event handling
		private void BackButton_Clicked(object sender, EventArgs e) {
			if (_lastSelectedNode == null) {
				return;
			}

			try {
				// Replays the last remembered cube selection so that OK and Next return to that
				// node's state. Exceptions are only logged so the back click cannot bring down the
				// dialog.
				ChildControl_SelectionChanged(this, new pioneer.controls.opendialogs.browsingModel.EventArgs<CoOpenTreeNode>(_lastSelectedNode));
			} catch (Exception ex) {
				CoLogger.Write("Exception in back button handler: " + ex.Message, CoLogger.Severity.Error);
			}
		}

		private void ExecuteNext(IBicsObjectsBrowsingModel model) {
			if (model?.SystemInfo == null) {
				return;
			}
			SystemInfo = model.SystemInfo;
			// A missing context id is generated and the runtime id is derived from it, before the
			// system info is handed to the Next command.
			if (string.IsNullOrEmpty(SystemInfo.ContextId)) {
				SystemInfo.ContextId = BrowsingModelHelper.GetContextId();
				BrowsingModelHelper.SetRuntimeId(SystemInfo);
			}
			CnOpenDialogsCommand command = (CnOpenDialogsCommand)ControlCommandProcessor
				.GetCommand("dramevel.ip.bi.pioneer.controls.opendialogs.CnOpenDialogsCommand");
			command.Action = CnOpenDialogsCommand.ActionEnum.Next;
			command.Parameter = SystemInfo;
			// Marked as an inner command because the dialog issues it itself, not the user.
			command.IsInnerCommand = true;
			ControlCommandProcessor.DoExecuteCommand(command);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Method required for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent(IBrowsingModel iModel) {
			_openBrowseControl = new pioneer.controls.opendialogs.CnOpenBrowseControl(iModel);
			this.SuspendLayout();
			// 
			// _openBrowseControl
			// 
			this._openBrowseControl.AlreadyShowed = false;
			this._openBrowseControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this._openBrowseControl.BrowsingModel = null;
			this._openBrowseControl.ControlCommandProcessor = null;
			this._openBrowseControl.DialogAcceptButton = null;
			this._openBrowseControl.DialogCancelButton = null;
			this._openBrowseControl.DialogHeight = -1;
			this._openBrowseControl.DialogIconKey = "";
			this._openBrowseControl.DialogLocation = new System.Drawing.Point(0, 0);
			this._openBrowseControl.DialogWidth = -1;
			this._openBrowseControl.FormContainer = null;
			this._openBrowseControl.FormDialogResult = System.Windows.Forms.DialogResult.None;
			this._openBrowseControl.Header = null;
			this._openBrowseControl.HeaderTextKey = "";
			this._openBrowseControl.Initialized = false;
			this._openBrowseControl.Location = new System.Drawing.Point(4, 4);
			this._openBrowseControl.Margin = new System.Windows.Forms.Padding(0);
			this._openBrowseControl.Name = "_openBrowseControl";
			this._openBrowseControl.Size = new System.Drawing.Size(476, 324);
			this._openBrowseControl.TabIndex = 16;
			this._openBrowseControl.UseType = pioneer.controls.UIFramework.CnBaseControl.Types.Taskpane;
			// 
			// CnOpenBrowseDialog
			// 
			this.ClientSize = new System.Drawing.Size(484, 364);
			this.Controls.Add(this._openBrowseControl);
			this.Name = "CnOpenBrowseDialog";
			this.Text = "CnOpenDocumentDialog";
			this.Controls.SetChildIndex(this._connectionsControl, 0);
			this.Controls.SetChildIndex(this._openBrowseControl, 0);
			this.Controls.SetChildIndex(this._okButton, 0);
			this.Controls.SetChildIndex(this._cancelButton, 0);
			this.Controls.SetChildIndex(this._nextButton, 0);
			this.Controls.SetChildIndex(this._backButton, 0);
			this.ResumeLayout(false);

		} // InitializeComponent
		#endregion

		#region ICnOpenBaseControl interface
		/// <summary>
		/// Refreshes the CnOpenBrowseDialog.
		/// </summary>
		public override void Refresh() {
			// The parameterless refresh does not force a connection check and does not advance to
			// the next step.
			Refresh(false, false);
		}
		#endregion
	} // CnOpenBrowseDialog
}
