/*
 * Shows the workspaces of a BW system as a wizard step and hands the chosen one on as the step's
 * output. SetInputParamAndUpdate gets the system info from its input, connects, and calls
 * Redisplay to fill the list and preselect an item; clicks, keys and sorting all run through
 * CnSession.DoControlUserAction. Each selection change is recorded as a CnOpenView context on the
 * command processor. ContextDeserializedHandler replays such a context by selecting the item again
 * by name. Column clicks run a sort command that comes back through ProcessingFinishedHandler.
 * mWorkspaceSelected is the shared state behind OutputParam, Result, the wizard button flags and
 * the snapshot that GetWizardStep and SetWizardStep exchange.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.workspaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.workspaces
{
    /// <summary>
    /// Wizard step for choosing a workspace. ControlCommandProcessor must be set before the user
    /// selects an item or clicks a column, because both handlers use it without a null check.
    /// </summary>
    public class CnWsGetWorkspaceControl : UserControl, ICnWsWizardStep, ICnCommandEnabledControl, ICnSystemInfoApplicable
    {
        /// <summary>
        /// Workspace currently chosen. It is set from the list selection, reset and found again by
        /// GetIndexByWspName, and put back from a saved state by SetWizardStep before the list is
        /// rebuilt.
        /// </summary>
        private ICrWorkspace mWorkspaceSelected;

       /// <summary>
       /// Read only by GetWizardStep when no CrWorkspace is selected; it is set through
       /// ApplySystemInfo.
       /// </summary>
       private ISystemInfo mSystemInfo; // sysInfo for connection
        /// <summary>
        /// BW system whose workspaces are listed. Redisplay does nothing while this is null, and a
        /// rejected input to SetInputParamAndUpdate sets it back to null.
        /// </summary>
        private IBwRfcSystemInfo mInputParam;
        public event WsWizardStatusChangedHandler WsWizardStatusChanged;
        public event WsWizardEnterPressedHandler WsWizardEnterPressed;
        public event WsWizardEscPressedHandler WsWizardEscPressed;

        /// <summary>
        /// Also used as the control's Name in InitializeComponent.
        /// </summary>
        public const string CONTROL_ID = "CnWsGetWorkspaceControl";

        private IContainer components;
        private CnListView mWorkspaceListView;
        private ColumnHeader mNameColumnHeader;
        private ColumnHeader mTechColumnHeader;

        /// <summary>
        /// Another name for StateId, so setting Id changes the identifier written into saved wizard
        /// states.
        /// </summary>
        public string Id { get { return this.StateId;}set {this.StateId = value;} }

        public string StateId { get; private set; }

        public string HeaderText { get; set; }

        public bool DisableBackButton { get; set; }

        public CoCommandProcessor ControlCommandProcessor { get; set; }

        /// <summary>
        /// Snapshot of this step kept by the wizard. It holds a workspace and a system info and
        /// keeps the two consistent with each other.
        /// </summary>
        private class WsGetWorkspaceControlState : ICnWizardStepState, ICnWorkspaceOwner, ICnSystemInfoOwner
        {
            private ICrWorkspace mWorkspace;
            private ISystemInfo mSystemInfo;

            /// <summary>
            /// When the workspace has a connection, that connection's BwSystemInfo becomes the
            /// stored system info.
            /// </summary>
            public WsGetWorkspaceControlState(string iId, ICrWorkspace iWorkspace)
            {
                this.Id = iId;
                this.mWorkspace = iWorkspace;
                if (this.mWorkspace != null && this.mWorkspace.Connection != null)
                {
                    this.mSystemInfo = this.mWorkspace.Connection.BwSystemInfo;
                }
            }

            public WsGetWorkspaceControlState(string iId, ISystemInfo iSystemInfo)
            {
                this.Id = iId;
                this.mSystemInfo = iSystemInfo;
            }

            public string Id { get; }

            /// <summary>
            /// Setting a workspace that has a connection replaces the stored system info with that
            /// connection's SystemInfo. Setting null leaves the stored value unchanged.
            /// </summary>
            public ICrWorkspace Workspace { get { return this.mWorkspace; } set
                {
                    this.mWorkspace = value;
                    if (this.mWorkspace != null && this.mWorkspace.Connection != null)
                    {
                        this.mSystemInfo = ((CrConnection)this.mWorkspace.Connection).SystemInfo;
                    }
                } }

            /// <summary>
            /// The workspace's connection wins over the stored value. The stored value is returned
            /// only when no workspace with a connection is held.
            /// </summary>
            public ISystemInfo SystemInfo { get { if (this.mWorkspace?.Connection != null)
                    {
                        return ((CrConnection)this.mWorkspace.Connection).SystemInfo;
                    }

                    return  this.mSystemInfo ; }
                // Setting a system info that does not equal the held workspace's BwSystemInfo
                // drops the workspace, and so does setting null. For example, switching to another
                // system while a workspace of the first is held leaves Workspace null.
                set
                {
                    this.mSystemInfo = value;
                    if (this.mSystemInfo != null && this.mWorkspace != null && this.mWorkspace.Connection != null)
                    {
                        if (!this.mSystemInfo.Equals(this.mWorkspace.Connection.BwSystemInfo))
                        {
                            this.mWorkspace = null;
                        }
                    }
                    else if (this.mSystemInfo == null)
                    {
                        this.mWorkspace = null;
                    }
                }
            }
        }

        /// <summary>
        /// The column headers are relabelled with localized text after InitializeComponent. The
        /// case-insensitive sorter is installed before any items exist, so later code can cast
        /// ListViewItemSorter to CnListViewColumnSorterBase.
        /// </summary>
        public CnWsGetWorkspaceControl(string iID, string iHeaderText)
        {

            this.InitializeComponent();

            this.StateId = iID;
            this.HeaderText = iHeaderText;

            this.mWorkspaceListView.SmallImageList = CoSharedImageList.GetImageList(CoSharedImageList.ImageSizesEnum.Image16x16);

            this.mWorkspaceListView.ListViewItemSorter = new CnListViewCurrentCultureIgnoreCaseColumnSorter();

            this.mWorkspaceListView.Columns[0].Text = CoLanguageOptions.GetLocalizedText("lbl.openDsColDescription", "Description");
            this.mWorkspaceListView.Columns[1].Text = CoLanguageOptions.GetLocalizedText("lbl.openDsColTechName", "Technical Name");

            this.mWorkspaceListView.FullRowSelect = true;
            this.mWorkspaceListView.MultiSelect = false;
            this.mWorkspaceListView.SelectedIndexChanged += this.WorkspaceListView_SelectedIndexChanged;
            this.mWorkspaceListView.DoubleClick +=this.WorkspaceListView_DoubleClick;
            this.mWorkspaceListView.ColumnClick += this.WorkspaceListView_ColumnClick;

            this.VisibleChanged += this.CnWsGetWorkspaceControl_VisibleChanged;

            this.KeyDown += this.CnOpenDatasourceWorkspacesControl_KeyDown;
            // Only the direct children present after InitializeComponent get the key handler,
            // which here is just the list view, so Enter and Escape work while the list has focus.
            foreach (Control c in this.Controls)
            {
                c.KeyDown += this.CnOpenDatasourceWorkspacesControl_KeyDown;
            }
            this.SizeChanged += this.CnWsGetWorkspaceControl_SizeChanged;
        }

        private void CnWsGetWorkspaceControl_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Second half of a column click: the sort command executed in
        /// WorkspaceListView_ColumnClick arrives here, and its Parameter holds the clicked column
        /// index.
        /// </summary>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            if (eventArgs.Command is CnOpenDialogsCommand)
            {
                CnOpenDialogsCommand lCommand = (CnOpenDialogsCommand)eventArgs.Command;
                CnOpenDialogsCommand.ActionEnum lAction = ((CnOpenDialogsCommand)eventArgs.Command).Action;
                if (lAction == CnOpenDialogsCommand.ActionEnum.WsList_Sort)
                {
                    this.WorkspaceListSortHandler(Convert.ToInt32(lCommand.Parameter));
                }
                
            }
        }

        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            
        }

        /// <summary>
        /// Replays a selection recorded as a CnOpenView by WorkspaceListView_SelectedIndexChanged.
        /// The list is rebuilt first so the name is matched against fresh items.
        /// </summary>
        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
            if (iEventArgs.Context != null && iEventArgs.Context.FirstView is CnOpenView)
            {
                CnOpenView lView = (CnOpenView)iEventArgs.Context.FirstView;
                CnOpenView.SenderControlEnum lSenderControl = lView.SenderControl;
                if (lSenderControl == CnOpenView.SenderControlEnum.WorkspaceList)
                {
                    this.Redisplay();
                    if (lView.Parameter != null)
                    {
                        // select item given by name
                        string lWspName = (string)lView.Parameter;

                        // GetIndexByWspName returns -1 without searching while no workspace is
                        // held, and in that case nothing is selected here.
                        int lIndex = this.GetIndexByWspName(lWspName);

                        if (lIndex >= 0)
                        {
                            this.mWorkspaceListView.Items[lIndex].Selected = true;
                            this.mWorkspaceListView.Items[lIndex].Focused = true;
                        }
                    }
                    else if (this.mWorkspaceListView.SelectedItems != null && this.mWorkspaceListView.SelectedItems.Count > 0)
                    {
                        // A null parameter means the recorded context had no selection, so the
                        // current selection is cleared to match it.
                        this.mWorkspaceListView.SelectedItems[0].Selected = false; // this triggers the processing logic
                    }
                }
                
            }
         
        }

        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
        }

        /// <summary>
        /// Attached to the control and its list view in the constructor. Enter and Escape are
        /// forwarded to the wizard events without a null check, so those events need subscribers.
        /// </summary>
        private void CnOpenDatasourceWorkspacesControl_KeyDown(object sender, KeyEventArgs e)
        {
            // catch return, answer with OK
            if (e.KeyCode == Keys.Return)
            {
                CnSession.Instance.DoControlUserAction(this, delegate
                {
                    this.WsWizardEnterPressed();
                }, CoUseWaitCursorEnum.Yes);
            }
            // catch ESC, answer with cancel
            else if (e.KeyCode == Keys.Escape)
            {
                CnSession.Instance.DoControlUserAction(this, delegate
                {
                    this.WsWizardEscPressed();
                }, CoUseWaitCursorEnum.Yes);
            }
        }

        /// <summary>
        /// Raises the same WsWizardEnterPressed event as the Enter key.
        /// </summary>
        private void WorkspaceListView_DoubleClick(object sender, EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, delegate
            {
                this.WsWizardEnterPressed();
            }, CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Records the new selection as a CnOpenView context that carries the workspace name, or
        /// null when nothing is selected, so ContextDeserializedHandler can replay it. It then
        /// updates the wizard buttons.
        /// </summary>
        private void WorkspaceListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, delegate
            {
                CnOpenView lView = new CnOpenView();

                lView.SenderControl = CnOpenView.SenderControlEnum.WorkspaceList;
                lView.Parameter = null;
                if (this.mWorkspaceListView.SelectedIndices != null && this.mWorkspaceListView.SelectedIndices.Count > 0)
                {
                    lView.Parameter = this.GetListItemId(this.mWorkspaceListView.SelectedItems[0]);
                }


                List<ICoSelectable> selectedItems = new List<ICoSelectable>();
                selectedItems.Add(lView);

                ControlCommandProcessor.CalculateContext(selectedItems);

                this.WorkspaceListSelectionChangedHandler();
            }, CoUseWaitCursorEnum.Yes);
            
             
        }

        /// <summary>
        /// Takes the name from the item's CrWorkspace tag. An item tagged with anything else,
        /// including a different ICrWorkspace type, throws.
        /// </summary>
        private string GetListItemId(ListViewItem iItem)
        {
            string result = "";

            CrWorkspace lWsp = iItem.Tag as CrWorkspace;
            if (lWsp != null)
            {
                result = lWsp.Name;

            }
            else
            {
                throw new Exception("Empty or unsupported List Item Type");
            }


            return result;
        }

        /// <summary>
        /// Each time the step is shown, the wizard button state is worked out again from the
        /// current selection.
        /// </summary>
        private void CnWsGetWorkspaceControl_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.WorkspaceListSelectionChangedHandler();
            }
        }

        /// <summary>
        /// Sorting is not done here. It runs as a CnOpenDialogsCommand, which reaches
        /// ProcessingFinishedHandler and then WorkspaceListSortHandler.
        /// </summary>
        private void WorkspaceListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, delegate
            {
                CnOpenDialogsCommand lCommand = (CnOpenDialogsCommand)this.ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.controls.opendialogs.CnOpenDialogsCommand");
                lCommand.Action = CnOpenDialogsCommand.ActionEnum.WsList_Sort;
                lCommand.Parameter = e.Column;
                this.ControlCommandProcessor.DoExecuteCommand(lCommand);
            }, CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Clicking the current sort column toggles the order; clicking another column starts
        /// ascending. For example, clicking column 1 twice gives ascending and then descending, and
        /// a click on column 0 then sorts column 0 ascending. Order None, which Redisplay sets,
        /// counts as not ascending, so the next click on the same column gives ascending.
        /// </summary>
        private void WorkspaceListSortHandler(int iColIndex)
        {
            CnSession.Instance.DoControlUserAction(this, delegate
            {
                CnListViewColumnSorterBase lSorter = (CnListViewColumnSorterBase)this.mWorkspaceListView.ListViewItemSorter;

                if (iColIndex == lSorter.SortColumn)
                {
                    if (lSorter.Order == SortOrder.Ascending)
                    {
                        lSorter.Order = SortOrder.Descending;
                    }
                    else
                    {
                        lSorter.Order = SortOrder.Ascending;
                    }
                }
                else
                {
                    lSorter.SortColumn = iColIndex;
                    lSorter.Order = SortOrder.Ascending;
                }
                // sort
                this.mWorkspaceListView.Sort();
            }, CoUseWaitCursorEnum.Yes);

           
        }

        /// <summary>
        /// Sets mWorkspaceSelected and Result from the list and raises WsWizardStatusChanged. The
        /// first flag is the inverse of DisableBackButton, the second is true only when an item is
        /// selected, and the third is false in both branches.
        /// </summary>
        private void WorkspaceListSelectionChangedHandler()
        {
            CnSession.Instance.DoControlUserAction(this, delegate
            {

                bool lEnableBack = !this.DisableBackButton;
                // enable OK only if there is an active workspace item
                if (this.mWorkspaceListView.SelectedItems != null && this.mWorkspaceListView.SelectedItems.Count > 0)
                {
                    this.mWorkspaceSelected = this.mWorkspaceListView.SelectedItems[0].Tag as CrWorkspace;
                    if (this.WsWizardStatusChanged != null)
                    {
                        this.WsWizardStatusChanged(lEnableBack, true, false);
                    }
                }
                else
                {
                    this.mWorkspaceSelected = null;
                    if (this.WsWizardStatusChanged != null)
                    {
                        this.WsWizardStatusChanged(lEnableBack, false, false);
                    }
                }
                this.Result = this.mWorkspaceSelected;
            }, CoUseWaitCursorEnum.Yes);

            

        }

        /// <summary>
        /// Rebuilds the list for mInputParam and preselects one item. It returns false only when
        /// loading the workspaces throws, and true otherwise, including when mInputParam is null.
        /// </summary>
        private bool Redisplay()
        {
            if (this.mInputParam != null)
            {
                // The list view's own selection handler is detached while items are cleared and
                // added again, and attached again at the end.
                this.mWorkspaceListView.SelectedIndexChanged -= this.mWorkspaceListView.CnListView_SelectedIndexChanged;

                int lIndex = -1;
                
                if (this.mWorkspaceListView.SelectedItems.Count > 0)
                {
                    // Position in the old list, read before clearing. It is reused on the rebuilt
                    // list, so an earlier selection is kept by position, not by name.
                    lIndex = this.mWorkspaceListView.SelectedItems[0].Index;
                }

                // Clearing the items and setting the sorter order to None make the items appear in
                // load order until the next column click.
                this.mWorkspaceListView.Items.Clear();


                ((CnListViewColumnSorterBase)this.mWorkspaceListView.ListViewItemSorter).Order = SortOrder.None;

                bool lIsInitial = false;

                List<ICrWorkspace> lWorkspaces = null;

                try
                {
                    CrBwRfcConnection lBwConn = CrSession.Instance.ConnectionManager.GetConnection(this.mInputParam.Alias) as CrBwRfcConnection;

                    if (lBwConn != null)
                    {
                        // The result may be null or empty. In that case the list stays empty and
                        // nothing is selected.
                        lWorkspaces = lBwConn.Workspaces.GetWorkspaces(false, out lIsInitial);

                    }
                }
                catch (Exception e)
                {
                    // Any failure here is reported as a non-BW system, logged and shown, and then
                    // turned into a full cancel.
                    string lText = CoLanguageOptions.GetLocalizedText("msg.WsOnlySupportedInBw", "Workspaces only supported in BW systems");
                    CoLogger.Write(lText, e, CoLogger.Severity.Error, null, false);
                    CoMessengerConfig lMessage = new CoMessengerConfig(CoeMessageType.Error, lText);
                    CnSession.Instance.Messenger.Add(lMessage);
                    // full cancel
                    this.WsWizardStatusChanged(false, false, false);
                    return false;
                }

                if (lWorkspaces != null && lWorkspaces.Count > 0)
                {
                    int lActiveIndex = -1;

                    // BuildListViewItem never returns null, so i equals each item's index and
                    // lActiveIndex can index Items directly. If several workspaces are active, the
                    // last one wins.
                    for (int i = 0; i < lWorkspaces.Count; i++)
                    {
                        CnListViewItem lWspSelectItem = BuildListViewItem(lWorkspaces[i]);
                        if (lWspSelectItem != null)
                        {
                            this.mWorkspaceListView.Items.Add(lWspSelectItem);

                            if (lWorkspaces[i].IsActive)
                            {
                                lActiveIndex = i;
                            }
                        }

                    }

                    // in case of a non-empty list, initial (i.e. because of back from next screen)
                    // select item in list
                    if (lIndex < 0)
                    {
                        // select wsp based on the persisted wsp name if available
                        if (this.mWorkspaceSelected != null)
                        {
                            lIndex = this.GetIndexByWspName(this.mWorkspaceSelected.Name);
                        }
                    }

                    if (lIndex < 0)
                    {
                        // select active wsp as default if nothing was selected
                        lIndex = lActiveIndex;
                    }

                    // The order is: previous position, then the saved name, then the active
                    // workspace, then the first item. For example, with no prior selection, no
                    // saved name and workspaces 0 to 2 where 1 is active, item 1 is selected.
                    if (lIndex < 0)
                    {
                        // if nothing is active, select first item
                        lIndex = 0;
                    }

                    // Setting Selected can raise SelectedIndexChanged. Only the list view's own
                    // handler is detached, so this control's handler still runs.
                    this.mWorkspaceListView.Items[lIndex].Selected = true;
                    this.mWorkspaceListView.Items[lIndex].Focused = true;

                }
                this.mWorkspaceListView.Refresh();
                
                this.mWorkspaceListView.Select();

                this.mWorkspaceListView.Visible = true;
                this.mWorkspaceListView.SelectedIndexChanged += this.mWorkspaceListView.CnListView_SelectedIndexChanged;
                
                
            }
            return true;

        }

        /// <summary>
        /// Returns the index of the first item whose CrWorkspace name matches and also sets
        /// mWorkspaceSelected to that workspace, or to null when nothing matches. It returns -1 at
        /// once when no workspace is held.
        /// </summary>
        private int GetIndexByWspName(string iWspName)
        {
            if (this.mWorkspaceSelected == null)
            {
                return -1;
            }

            int result = -1;

            this.mWorkspaceSelected = null;

            foreach (ListViewItem lItem in this.mWorkspaceListView.Items)
            {
                CrWorkspace lWsp = lItem.Tag as CrWorkspace;
                if (lWsp != null && lWsp.Name == iWspName)
                {
                    result = lItem.Index;
                    this.mWorkspaceSelected = lWsp;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// With lColumns at 2 the loop runs once, so each item shows the description as its text
        /// and the technical name as its only subitem, matching the two columns.
        /// </summary>
        private CnListViewItem BuildListViewItem(ICrWorkspace lWorkspace)
        {
            int lColumns = 2;
       
            CnListViewItem lWspSelectItem = new CnListViewItem();
            lWspSelectItem.Tag = lWorkspace;
            lWspSelectItem.Text = lWorkspace.Description;
            for (int lInd = 1; lInd < lColumns; lInd++)
            {
                lWspSelectItem.SubItems.Add(lWorkspace.Name);
            }

            return lWspSelectItem;
        }

        /// <summary>
        /// Accepts a data source info, whose system info is cast, or a BW RFC system info; anything
        /// else is reported and leads to a full cancel. Returns true only when a connection was
        /// made and Redisplay succeeded.
        /// </summary>
        public bool SetInputParamAndUpdate(object iInputParam)
        {
            IBwRfcSystemInfo lBwSi = null;


            if (iInputParam is IDataSourceInfo)
            {
                lBwSi = ((ISystemInfoHolder)((IDataSourceInfo)iInputParam).SystemInfo) as IBwRfcSystemInfo;
            }
            else if (iInputParam is IBwRfcSystemInfo)
            {
                lBwSi = (IBwRfcSystemInfo)iInputParam;
            }

            if (lBwSi == null)
            {
                string lText = "Workspaces only supported in BW systems";
                CoLogger.Write(lText, CoLogger.Severity.Error, null);
                CoMessengerConfig lMessage = new CoMessengerConfig(CoeMessageType.Error, lText);
                CnSession.Instance.Messenger.Add(lMessage);
                // full cancel
                this.WsWizardStatusChanged(false, false, false);
                this.mInputParam = null;
                return false;

            }
            else
            {
                // A different system name clears the old list. The same system keeps it, so
                // Redisplay can restore the previous position.
                if (this.mInputParam != null && this.mInputParam.SystemName != lBwSi.SystemName)
                {
                    this.mWorkspaceListView.Items.Clear();
                }
                this.mInputParam = lBwSi;
                
                bool result = false;

                CoConnectionInfo lCi = new CoConnectionInfo(this.mInputParam);

                // The connection info is tied to the open-services context before connecting.
                lCi.SystemInfo.ContextId = CnSession.Instance.GetOpenServicesConnectivityContext().ContextId;

                bool lhasConnection = CnSession.Instance.ConnectionManager.Connect(lCi);

                // When Connect returns false, nothing is reported here and the method returns
                // false.
                if (lhasConnection)
                {
                    // The connection is looked up by alias, as Redisplay also does. It must be a
                    // BW RFC connection that supports workspaces.
                    CrBwRfcConnection lBwConn = CnSession.Instance.ConnectionManager.GetConnection(lCi.SystemInfo.Alias) as CrBwRfcConnection;

                    if (lBwConn != null)
                    {
                        if (lBwConn.SupportsWorkspaces)
                        {
                            result = this.Redisplay();
                        }
                        else
                        {
                            string lText = CoLanguageOptions.GetLocalizedText("msg.GetWsControl.NotSupported", "Workspaces not supported in this system");

                            CoLogger.Write(lText, CoLogger.Severity.Error, null);
                            CoMessengerConfig lMessage = new CoMessengerConfig(CoeMessageType.Error, lText);
                            CnSession.Instance.Messenger.Add(lMessage);
                            // full cancel
                            this.WsWizardStatusChanged(false, false, false);

                        }

                    }
                    else
                    {
                        string lText = CoLanguageOptions.GetLocalizedText("msg.WsOnlySupportedInBw", "Workspaces only supported in BW systems");

                        CoLogger.Write(lText, CoLogger.Severity.Error, null);
                        CoMessengerConfig lMessage = new CoMessengerConfig(CoeMessageType.Error, lText);
                        CnSession.Instance.Messenger.Add(lMessage);
                        // full cancel
                        this.WsWizardStatusChanged(false, false, false);
                    }
                   

                }

                // Non-short-circuit AND. result is already false whenever there is no connection,
                // so the value equals result.
                return result & lhasConnection;
            }
        }

        /// <summary>
        /// Returns the current selection directly, while Result changes only in
        /// WorkspaceListSelectionChangedHandler.
        /// </summary>
        public object OutputParam
        {
            get
            {
                return this.mWorkspaceSelected;
            }
        }

        public object Result { get; private set; }

        public bool BeforeNext()
        {
            return true;
        }

        public bool BeforeOk()
        {
            // button not shown in ok, return context
            return true;
        }

        public bool BeforeBack()
        {
            // wizard back should not be interceptable here
            return true;
        }

        public void AfterBack()
        {
            return ;
        }

        /// <summary>
        /// Saves the step. A CrWorkspace selection is saved together with its connection's system
        /// info; otherwise the system info from ApplySystemInfo is saved.
        /// </summary>
        public ICnWizardStepState GetWizardStep()
        {
            if (this.mWorkspaceSelected is CrWorkspace lWorkspace)
            {
                return new WsGetWorkspaceControlState(this.Id, lWorkspace);
            }
            else
            {
                return new WsGetWorkspaceControlState(this.Id, this.mSystemInfo);
            }


        }

        /// <summary>
        /// Restores a snapshot from GetWizardStep; states of other types are ignored and give
        /// false. The saved workspace is put back before SetInputParamAndUpdate so Redisplay can
        /// select it again by name. True is returned whenever system info is present, whatever the
        /// update result.
        /// </summary>
        public bool SetWizardStep(ICnWizardStepState iState)
        {
            bool lResult = false;

            if (!(iState is WsGetWorkspaceControlState lWsState))
            {
                return lResult;
            }


            if (lWsState.SystemInfo != null)
            {
                this.mWorkspaceSelected = lWsState.Workspace;
                ISystemInfo lSi = lWsState.SystemInfo;
                this.SetInputParamAndUpdate(lSi);
                lResult = true;
            }
            
            return lResult;

        }

        /// <summary>
        /// Stored only for GetWizardStep; it does not reload the list.
        /// </summary>
        public void ApplySystemInfo(ISystemInfo iSystemInfo)
        {
            this.mSystemInfo = iSystemInfo;
        }

        /// <summary>
        /// Disposes the designer components; the list view is disposed by base.Dispose as a child
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the list view is anchored on all sides and uses details view with two
        /// columns, whose headers the constructor relabels.
        /// </summary>
        private void InitializeComponent()
        {
            this.mWorkspaceListView = new CnListView();
            this.mNameColumnHeader = new ColumnHeader();
            this.mTechColumnHeader = new ColumnHeader();
            this.SuspendLayout();
            // 
            // mWorkspaceListView
            // 
            this.mWorkspaceListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mWorkspaceListView.Columns.AddRange(new ColumnHeader[] { this.mNameColumnHeader, this.mTechColumnHeader });
            this.mWorkspaceListView.ControlCommandProcessor = null;
            this.mWorkspaceListView.HideSelection = false;
            this.mWorkspaceListView.Location = new Point(8, 3);
            this.mWorkspaceListView.MultiSelect = false;
            this.mWorkspaceListView.Name = "mWorkspaceListView";
            this.mWorkspaceListView.ShowItemToolTips = true;
            this.mWorkspaceListView.Size = new Size(482, 357);
            this.mWorkspaceListView.TabIndex = 1;
            this.mWorkspaceListView.UseCompatibleStateImageBehavior = false;
            this.mWorkspaceListView.View = View.Details;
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
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.mWorkspaceListView);
            this.Name = CONTROL_ID;
            this.Size = new Size(493, 364);
            this.ResumeLayout(false);
        }

    }
}
