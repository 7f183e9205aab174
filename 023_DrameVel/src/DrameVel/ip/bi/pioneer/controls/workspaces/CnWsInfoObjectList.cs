using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.core.models.workspaces;
using dramevel.ip.bi.pioneer.core.views;

namespace dramevel.ip.bi.pioneer.controls.workspaces
{
    public partial class CnWsInfoObjectList : CnBaseDialog,
        ICnCommandEnabledDialog
    {
        #region private fields

        ColumnHeader mNameColumnHeader;
        ColumnHeader mTechColumnHeader;
        // The current context model
        private common.models.ICoModel mCurrentContextModel;

        // flag that indicates if the dialog was called in measure or characteristic mode
        private bool mIsMeasureMode;

        #endregion

        /// <summary>
        /// Gets the selected object
        /// </summary>
        public CrInfoObject InfoObject => mCurrentContextModel as CrInfoObject;

        /// <summary>
        /// Creates a new CnInfoObjectList for measures or characteristics
        /// </summary>
        /// <param name="iIsMeasureMode">Flag that indicates if the dialog was called in measure
        /// or characteristic mode</param>
        public CnWsInfoObjectList(bool iIsMeasureMode) : this()
        {
            // Set after this() runs, so the mode is known before FillInfoObjects decides which
            // kind of object becomes a list row.
            mIsMeasureMode = iIsMeasureMode;
        }

        /// <summary>
        /// dictionary of measures
        /// </summary>
        private Dictionary<string, ICrInfoObject> mInfoObjectMeasureDict = new Dictionary<string, ICrInfoObject>();

        /// <summary>
        /// dictionary of characteristics
        /// </summary>
        private Dictionary<string, ICrInfoObject> mInfoObjectCharDict = new Dictionary<string, ICrInfoObject>();

        /// <summary>
        /// Creates a new CnInfoObjectList
        /// </summary>
        public CnWsInfoObjectList()
        {
            InitializeComponent();
            InitializeCommandInfrastructure();

            // The columns are added in code, so Columns[0] is the description and Columns[1] the
            // technical name used below.
            mNameColumnHeader = new ColumnHeader();
            mTechColumnHeader = new ColumnHeader();
            mNameColumnHeader.Width = 250;
            mTechColumnHeader.Width = 150;

            cnLVInfoObjects.Columns.AddRange(new[] { mNameColumnHeader, mTechColumnHeader });

            Text = "";
            cnLVInfoObjects.Columns[0].Text = CoLanguageOptions.GetLocalizedText("lbl.openDsColDescription", "Description");
            cnLVInfoObjects.Columns[1].Text = CoLanguageOptions.GetLocalizedText("lbl.openDsColTechName", "Technical Name");
            cnLVInfoObjects.FullRowSelect = true;
            cnLVInfoObjects.MultiSelect = false;
            cnLVInfoObjects.View = View.Details;
            // Selection is not tracked by index; ContextDeserializedHandler restores it through
            // the info object stored on each item.
            cnLVInfoObjects.SelectionChangeViaIndex = false;
            cnLVInfoObjects.SelectedIndexChanged += ListView_SelectedIndexChanged;
            cnLVInfoObjects.DoubleClick += ListView_DoubleClick;

            UpdateButtonEnablement();
        }

        /// <summary>
        /// Fill the info objects list
        /// </summary>
        /// <param name="iInfoObjectList">List of info objects</param>
        public void FillInfoObjects(List<ICrInfoObject> iInfoObjectList)
        {
            // Both kinds are stored whatever the mode, but only the kind matching mIsMeasureMode
            // becomes list rows. An empty list adds nothing and leaves OK disabled.
            List<ICrInfoObject> measures =
                iInfoObjectList.FindAll(lInfObj => lInfObj.SelectForMeasure == true);

            List<ICrInfoObject> chars =
                iInfoObjectList.FindAll(lInfObj => lInfObj.SelectForMeasure == false);

            foreach (ICrInfoObject lInfoObject in measures)
            {
                // The first object with a given Name wins and later duplicates are dropped, both
                // from the dictionary and from the list; calling this again with the same objects
                // therefore adds nothing.
                if (!mInfoObjectMeasureDict.ContainsKey(lInfoObject.Name))
                {
                    mInfoObjectMeasureDict.Add(lInfoObject.Name, lInfoObject);
                    if (mIsMeasureMode)
                    {
                        AddInfoObjectListViewItem(lInfoObject);
                    }
                }
            }

            foreach (ICrInfoObject lInfoObject in chars)
            {
                if (!mInfoObjectCharDict.ContainsKey(lInfoObject.Name))
                {
                    mInfoObjectCharDict.Add(lInfoObject.Name, lInfoObject);
                    if (!mIsMeasureMode)
                    {
                        AddInfoObjectListViewItem(lInfoObject);
                    }
                }
            }
        }

        /// <summary>
        /// Add an info object to the infoobject list view.
        /// </summary>
        /// <param name="lInfoObject">the CrInfoObject to add</param>
        private void AddInfoObjectListViewItem(ICrInfoObject lInfoObject)
        {
            CnGenericListViewItem<ICrInfoObject> newListViewItem =
                new CnGenericListViewItem<ICrInfoObject>(lInfoObject);

            // Objects without a short description show their technical name in both columns.
            newListViewItem.Text = string.IsNullOrEmpty(lInfoObject.DescriptionShort) ?
                lInfoObject.Name : lInfoObject.DescriptionShort;

            newListViewItem.SubItems.Add(lInfoObject.Name);
            cnLVInfoObjects.Items.Add(newListViewItem);
        }

        #region helper methods

        /// <summary>
        /// Update button enablement
        /// </summary>
        private void UpdateButtonEnablement()
        {
            // OK stays disabled until a selection has set a context model, which never happens for
            // an empty list.
            cnBtnOK.Enabled = (mCurrentContextModel != null);
        }

        /// <summary>
        /// Calculate context
        /// </summary>
        /// <param name="iModel">the object to use to calculate the context</param>
        private void CalculateContext(ICrInfoObject iModel)
        {
            // Only calculate context if item does not equal current
            if (iModel != mCurrentContextModel)
            {
                // Tree item
                CrView lTreeView = new CrView();
                // The current model is set before the context is sent, so UpdateButtonEnablement
                // and InfoObject see the new pick even if CalculateContext in the processor fails.
                mCurrentContextModel = iModel as common.models.ICoModel;
                lTreeView.ModelObject = iModel as common.models.ICoModel;
                // The Name becomes the view key; ContextDeserializedHandler finds the object again
                // by this key on replay.
                lTreeView.Key = iModel.Name;

                List<common.views.ICoSelectable> lSelectables = new List<common.views.ICoSelectable>();
                lSelectables.Add(lTreeView);

                ControlCommandProcessor.CalculateContext(lSelectables);
            }
        }

        private CrInfoObject GeSelectedtListItem(ListViewItem iItem)
        {
            // The item built in AddInfoObjectListViewItem carries the info object in its Tag; an
            // item holding anything other than a CrInfoObject makes this throw, even though the
            // dictionaries accept any ICrInfoObject.
            CrInfoObject returnValue = iItem.Tag as CrInfoObject;

            if (returnValue == null)
            {
                throw new ApplicationException("Empty or unsupported List Item Type");
            }

            return returnValue;
        }

        private void TriggerOK()
        {
            try
            {
                // CallbackStart pairs with the decrement in finally, so the session count stays
                // balanced even when the OK handler throws.
                CnSession.Instance.CallbackStart();
                CallOkHandler();
            }
            catch (Exception lException)
            {
                ProcessUnhandledException(lException);
            }
            finally
            {
                CnSession.Instance.CallBackCount--;
            }
        }

        #endregion helper methods

        #region Events

        /// <summary>
        /// Handler called when selection changed
        /// </summary>
        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The ListView beatifully constructs an object in the case
            // of the item being unselected (sets focussed item to none)
            CnSession.Instance.DoControlUserAction(this, delegate
            {
                // A deselect fires this event with no selection; that case is skipped so the last
                // pick and the OK state are kept.
                if (cnLVInfoObjects.SelectedIndices != null && cnLVInfoObjects.SelectedIndices.Count > 0)
                {
                    CrInfoObject selectedItem = GeSelectedtListItem(cnLVInfoObjects.SelectedItems[0]);
                    CalculateContext(selectedItem);
                    UpdateButtonEnablement();
                }
            }, CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Handler called when user double clicks into the list view
        /// </summary>
        private void ListView_DoubleClick(object sender, EventArgs e)
        {
            // A double click triggers OK without checking that anything is selected; OKHandler
            // only sets the dialog result, so InfoObject may then still be null.
            TriggerOK();
        }

        /// <summary>
        /// Handler called when user clicks "OK"
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            TriggerOK();
        }

        /// <summary>
        /// Handler called when user clicks "Cancel"
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Assure model / UI action only
                CnSession.Instance.CallbackStart();
                CallCancelHandler();
            }
            catch (Exception ex)
            {
                ProcessUnhandledException(ex);
            }
            finally
            {
                CnSession.Instance.CallBackCount--;
            }
        }

        #endregion Events

        #region ICnCommandEnabledDialog Members

        /// <summary>
        /// Handler called for selecting "OK"
        /// </summary>
        public void OKHandler()
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Handler called for selecting "Cancel"
        /// </summary>
        public void CancelHandler()
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion ICnCommandEnabledDialog Members

        #region ICnCommandEnabledControl Members

        /// <summary>
        /// Returns the name of the command processor factory
        /// </summary>
        public string CommandProcessorName => "WsInfoObjectListDialog";

        /// <summary>
        /// Handler called when command was processed
        /// </summary>
        public void ProcessingFinishedHandler(Object sender,
                                              common.commands.CoProcessingFinishedEventArgs eventArgs)
        {
            // Only list selection commands update the context here; every other processed command
            // is ignored.
            if (!(eventArgs.Command is CnListView.CommandSelectionChanged))
            {
                return;
            }

            // Update button statuses
            if (cnLVInfoObjects.SelectedIndices != null && cnLVInfoObjects.SelectedIndices.Count > 0)
            {
                CrInfoObject selectedItem = GeSelectedtListItem(cnLVInfoObjects.SelectedItems[0]);
                CalculateContext(selectedItem);
                UpdateButtonEnablement();
            }
        }

        /// <summary>
        /// Handler called when command was desserialized. The UI should be prepared
        /// and show the user what the command is going to do, but not do anything.
        /// </summary>
        /// <param name="iEventArgs">Event args</param>
        public void CommandDeserializedHandler(common.commands.CoCommandProcessor commandProcessor,
            common.commands.CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        /// <summary>
        /// Handler called when context was displaylized.
        /// Should prepare UI to show which data would be processed.
        /// </summary>
        public void ContextDeserializedHandler(common.commands.CoCommandProcessor iSender,
                                               common.commands.CoContextDeserializedEventArgs iEventArgs)
        {
            // retrieve the desrialized view
            common.views.ICoSelectable lView = iEventArgs.Context.FirstView;

            // Only the dictionary of the current mode is searched, so a replayed name from the
            // other mode is ignored even though both dictionaries are filled.
            Dictionary<string, ICrInfoObject> haystack =
                mIsMeasureMode ? mInfoObjectMeasureDict : mInfoObjectCharDict;

            if (haystack != null)
            {
                string lInfoObjectName = lView.Key;

                ICrInfoObject lInfoObject;
                // The lookup uses the Name stored as the view Key in CalculateContext, so a
                // replayed context only finds objects that were loaded by FillInfoObjects before
                // it arrives; an unknown name leaves selection and buttons unchanged.
                if (haystack.TryGetValue(lInfoObjectName, out lInfoObject))
                {
                    CalculateContext(lInfoObject);
                    UpdateButtonEnablement();

                    // Find the item in the list that refers to the desired info object
                    foreach (CnGenericListViewItem<ICrInfoObject> lListViewItem in cnLVInfoObjects.Items)
                    {
                        // Stops at the first item that accepts the object; the dictionaries hold
                        // each Name once, so only one list item refers to it.
                        if (lListViewItem.TrySelectByObjectInTag(lInfoObject))
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handler called when context initialization is needed
        /// </summary>
        public void InitializeCommandsHandler(common.commands.CoCommandProcessor commandProcessor)
        {
        }

        #endregion ICnCommandEnabledControl Members
    }
}
