/*
 * Wizard step that lets the user pick a connection, and accepts only nodes whose info object is a
 * BW RFC system info, or a data source info whose system info is one. Selection changes, becoming
 * visible, and restoring a step state all go through Update. Update keeps a qualifying node as the
 * current selection and reports button states through WsWizardStatusChanged, with only Next ever
 * enabled. GetWizardStep snapshots the selection, or a node built from system info passed to
 * ApplySystemInfo, into a private state object. SetWizardStep restores that state, and RefreshList
 * uses it to reselect the matching list entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.controls.opendialogs;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using System.ComponentModel;
using System.Windows.Media;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.core;

namespace dramevel.ip.bi.pioneer.controls.workspaces
{
    /// <summary>
    /// This class represents the get or open workspace control
    /// </summary>
    /// <remarks>
    /// This class is used for get or open a workspace from some connection.
    /// </remarks>
    public class CnWsOpenConnectionsControl : CnOpenConnectionsControl, ICnWsWizardStep, ICnSystemInfoApplicable
    {
        /// <summary>
        /// Snapshot of this step: the control id plus the selected node, or a node built from
        /// applied system info.
        /// </summary>
        private class WsOpenConnectionsControlState : ICnWizardStepState, ICnSystemInfoOwner
        {
            private string mId;
            private CoOpenTreeNode mNode;

            public WsOpenConnectionsControlState(string iId, CoOpenTreeNode iNode)
            {
                mId = iId;
                mNode = iNode;
            }

            public string Id
            {
                get
                {
                    return mId;
                }
            }

            public CoOpenTreeNode Node
            {
                get
                {
                    return mNode;
                }
            }

            public ISystemInfo SystemInfo
            {
                get
                {
                    // A state without a node has no system info.
                    if (Node == null)
                        return null;
                    // Only a BW RFC system info is returned; a node holding a data source info
                    // yields null here.
                    return Node.InfoObject as IBwRfcSystemInfo;
                }
                set
                {
                    // Writes into the node itself, so a node must exist before this setter is
                    // used.
                    Node.InfoObject = value;
                }
            }
        }

        #region Members
        /// <summary>
        /// Backs both Id and StateId.
        /// </summary>
        private string mId;
        //Current open tree node
        private CoOpenTreeNode mOpenTreeNode = null;

        /// <summary>
        /// Reset to false on every Update and never raised by this control.
        /// </summary>
        private bool mOkButtonEnabled = false;

        /// <summary>
        /// Reset on every Update; set to true only when the chosen node qualifies.
        /// </summary>
        private bool mNextButtonEnabled = false;

        /// <summary>
        /// Reset on every Update and never raised by this control.
        /// </summary>
        private bool mBackButtonEnabled = false;

        /// <summary>
        /// Last state accepted by SetWizardStep; RefreshList reads its node to reselect the
        /// matching list item.
        /// </summary>
        private WsOpenConnectionsControlState mState = null;

        /// <summary>
        /// Used by GetWizardStep only when no node has been selected.
        /// </summary>
        private ISystemInfo mSystemInfo = null;

        /// <summary>
        /// WsOpenConnectionsControl control id.
        /// </summary>
        public const string CONTROL_ID = "WsOpenConnectionsControl";

        /// <summary>
        /// The heaser text
        /// </summary>
        private string mHeaderText;

		#endregion

		/// <summary>
		/// Creates a new instance of CnWsOpenConnectionsControl.
        /// </summary>
        public CnWsOpenConnectionsControl(string iID, string iHeaderText)
        {
            mId = iID;
            mHeaderText = iHeaderText;

            // These handlers route list selection, Enter and Esc from the base list into the
            // wizard's own events.
            SelectionChanged += OnSelectionChanged;
            EnterPressed += OnEnterPressed;
            EscPressed += OnEscPressed;

            //For the initial loading
            this.VisibleChanged += OnVisibleChanged;
		}

		#region overrides
		/// <summary>
        /// Initializes the commands handling for this control.
        /// </summary>
        /// <param name="commandProcessor">Command processor object which handles the commands for this control.</param>
        public override void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
			// Registers the open-dialog command so the base list's commands are handled for this
			// step.
			CnOpenDialogsCommand command = new CnOpenDialogsCommand(commandProcessor);
			commandProcessor.AddCommand(command);
		}

        protected void OnSelectionChanged(object sender, opendialogs.browsingModel.EventArgs<CoOpenTreeNode> eventArgs)
        {
            // Null event data reaches Update as null, which falls back to the node already kept.
            Update(eventArgs?.Data);
        }

        protected void OnVisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // Passing null re-checks the kept node, so the buttons are reported again each
                // time the step is shown.
                Update(null);
            }
        }

        protected void OnEnterPressed(object sender, KeyEventArgs e)
        {
            // Runs through the session's user-action wrapper, like Update, with the wait-cursor
            // option used throughout this control.
            CnSession.Instance.DoControlUserAction(this, () => { WsWizardEnterPressed(); }, CoUseWaitCursorEnum.WhenCallback0);
        }

        protected void OnEscPressed(object sender, KeyEventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, () => { WsWizardEscPressed(); }, CoUseWaitCursorEnum.WhenCallback0);
        }
        #endregion

        /// <summary>
        /// Raised by Update with the Back, Next and OK enabled flags in that order.
        /// </summary>
        public event WsWizardStatusChangedHandler WsWizardStatusChanged;
        public event WsWizardEnterPressedHandler WsWizardEnterPressed;
        public event WsWizardEscPressedHandler WsWizardEscPressed;

        #region ICnWsWizardStep members
        /// <summary>
        /// Id of the control
        /// </summary>
        public string Id
        {
            get
            {
                return mId;
            }
            set
            {
                mId = value;
            }
        }

        /// <summary>
        /// Shares the value of Id, so a saved state carries the id of the step that produced it.
        /// </summary>
        public string StateId
        {
            get { return mId; }
        }

        /// <summary>
        /// Text of the header
        /// </summary>
        public string HeaderText
        {
            get
            {
                return mHeaderText;
            }
            set
            {
                mHeaderText = value;
            }
        }

        /// <summary>
        /// Inputs that are not tree nodes are ignored, but the call still reports success.
        /// </summary>
        public bool SetInputParamAndUpdate(object iInputParam)
        {
            CoOpenTreeNode openTreeNode = iInputParam as CoOpenTreeNode;
            if (openTreeNode != null)
            {
                Update(openTreeNode);
            }
            return true;
        }

        /// <summary>
        /// Returns the kept node's info object, which is either a BW RFC system info or a data
        /// source info, or null before any qualifying selection.
        /// </summary>
        public object OutputParam
        {
            get
            {
                if (mOpenTreeNode != null)
                    return mOpenTreeNode.InfoObject;
                return null;
            }
        }

        /// <summary>
        /// The workspace step doesn't have a result so "null" will be returned.
        /// </summary>
        public object Result
        {
            get { return null; }
        }

        /// <summary>
        /// This step never blocks navigation; its readiness shows only through the Next flag.
        /// </summary>
        public bool BeforeNext()
        {
            return true;
        }

        public void AfterBack()
        {
        }

        public bool BeforeOk()
        {
            return true;
        }

        public bool BeforeBack()
        {
            return true;
        }

        /// <summary>
        /// A selected node takes priority. Without one, applied system info is wrapped in a new
        /// node. Otherwise the state carries a null node.
        /// </summary>
        public ICnWizardStepState GetWizardStep()
        {
            CoOpenTreeNode node = null;
            if (mOpenTreeNode != null)
            {
                node = mOpenTreeNode;
            }
            else if (mSystemInfo != null)
            {
                node = new CoOpenTreeNode(mSystemInfo.SystemId, false, "");
                node.InfoObject = mSystemInfo;
            }
            return new WsOpenConnectionsControlState(Id, node);
        }

        public bool SetWizardStep(ICnWizardStepState iState)
        {
            // Requires the exact state type, so subclasses are rejected as well.
            if (iState.GetType() != typeof(WsOpenConnectionsControlState))
                return false;

            // Stored before the node check, so a state with a null node is kept, but RefreshList
            // then ignores it.
            mState = iState as WsOpenConnectionsControlState;
            if (mState.Node == null)
                return false;

            SetInputParamAndUpdate(mState.Node);
            return true;
        }
        #endregion

        /// <summary>
        /// After the base list is rebuilt, selects and focuses the first item whose BW RFC system
        /// name equals the restored state's. Items holding data source infos never match.
        /// </summary>
        protected override void RefreshList(dramevel.ip.bi.pioneer.core.Connections.FilterStates filterState)
        {
            base.RefreshList(filterState);

            //to select the node of open connection in the workbench iff the connection is selected in connection list
            ListView.ListViewItemCollection items = GetListViewItems();
            foreach (ListViewItem item in items)
            {
                CoOpenTreeNode currentNode = item.Tag as CoOpenTreeNode;
                if (currentNode != null && mState != null && mState.Node != null)
                {
                    IBwRfcSystemInfo systemInfo = currentNode.InfoObject as IBwRfcSystemInfo;
                    IBwRfcSystemInfo selectedSystemInfo = mState.Node.InfoObject as IBwRfcSystemInfo;
                    if (systemInfo != null && selectedSystemInfo != null && systemInfo.SystemName == selectedSystemInfo.SystemName)
                    {
                        items[item.Index].Selected = true;
                        items[item.Index].Focused = true;
                        // Only the first matching item is selected.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Example: picking a data source whose system info is not BW RFC resets all three flags,
        /// keeps the earlier mOpenTreeNode, and reports (false, false, false). OutputParam then
        /// still returns the earlier node's info object.
        /// </summary>
        private void Update(CoOpenTreeNode iSelectedConnection)
        {
            CnSession.Instance.DoControlUserAction(this, () =>
            {
                CoOpenTreeNode openTreeNode;
                // A null argument re-evaluates the node kept from an earlier call.
                if (iSelectedConnection != null)
                    openTreeNode = iSelectedConnection;
                else
                    openTreeNode = mOpenTreeNode;
                mOkButtonEnabled = false;
                mNextButtonEnabled = false;
                mBackButtonEnabled = false;

                if (openTreeNode != null)
                {
                    //keep only the selected infoObject for the current selection
                    if (openTreeNode.InfoObject is IBwRfcSystemInfo)
                    {
                        // Only qualifying nodes replace the kept selection.
                        mOpenTreeNode = openTreeNode;
                        mNextButtonEnabled = true;
                    }
                    else if (openTreeNode.InfoObject is IDataSourceInfo)
                    {
                        IDataSourceInfo dataSourceInfo = (IDataSourceInfo)openTreeNode.InfoObject;
                        if (dataSourceInfo != null)
                        {
                            if (dataSourceInfo.SystemInfo is IBwRfcSystemInfo)
                            {
                                mOpenTreeNode = openTreeNode;
                                mNextButtonEnabled = true;

                            }
                        }
                    }

                    // Raised only when some node is available; with no node at all, no status is
                    // reported.
                    WsWizardStatusChanged(mBackButtonEnabled, mNextButtonEnabled, mOkButtonEnabled);
                }

                // Repaints even when no status was raised.
                Refresh();
            }, CoUseWaitCursorEnum.WhenCallback0);
        }

        /// <summary>
        /// Save the result system information from other dialog
        /// </summary>
        /// <param name="iSystemInfo"></param>
        public void ApplySystemInfo(ISystemInfo iSystemInfo)
        {
            // Consumed only by GetWizardStep, and only while no node is selected.
            mSystemInfo = iSystemInfo;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private CommonControls.CnListView mWorkspaceListView;
        private ColumnHeader mNameColumnHeader;
        private ColumnHeader mTechColumnHeader;

        /// <summary>
        /// Lays out a details-view list with name and technical-name columns, single selection and
        /// selection kept visible, anchored on all four sides.
        /// </summary>
        private void InitializeComponent()
        {
            this.mWorkspaceListView = new dramevel.ip.bi.pioneer.controls.CommonControls.CnListView();
            this.mNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.mTechColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // mWorkspaceListView
            // 
            this.mWorkspaceListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mWorkspaceListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mNameColumnHeader,
            this.mTechColumnHeader});
            this.mWorkspaceListView.ControlCommandProcessor = null;
            this.mWorkspaceListView.HideSelection = false;
            this.mWorkspaceListView.Location = new System.Drawing.Point(8, 3);
            this.mWorkspaceListView.MultiSelect = false;
            this.mWorkspaceListView.Name = "mWorkspaceListView";
            this.mWorkspaceListView.ShowItemToolTips = true;
            this.mWorkspaceListView.Size = new System.Drawing.Size(482, 357);
            this.mWorkspaceListView.TabIndex = 1;
            this.mWorkspaceListView.UseCompatibleStateImageBehavior = false;
            this.mWorkspaceListView.View = System.Windows.Forms.View.Details;
            // 
            // mNameColumnHeader
            // 
            this.mNameColumnHeader.Text = "Name";
            this.mNameColumnHeader.Width = 250;
            // 
            // mTechColumnHeader
            // 
            this.mTechColumnHeader.Text = "Technical Name";
            this.mTechColumnHeader.Width = 150;
            // 
            // CnWsGetWorkspaceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mWorkspaceListView);
            this.Name = "CnWsGetWorkspaceControl";
            this.Size = new System.Drawing.Size(493, 364);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
