/*
 * Backs a comments pane that shows the document history of the grid cell under the current command
 * context. The file also holds a planning-object member selector that captures a selection without
 * applying it. SetContext stores the context, and ContextChanged walks from it to a data provider,
 * an item grid, a grid cell and that cell's result-set cell. Along the way it fills the data
 * source and context labels and, when the pane is visible and the provider supports documents,
 * loads the history. The grid and result-set cell found there are the shared state that
 * RefreshCommand and SyncAndRedisplayVersionHistory depend on. SetTraceableDialogService must run
 * before ActivateForNextStepExecution or Dispose.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;
using System.Windows.Input;
using DrameVel.Cof.Interfaces.Office;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.ViewModels;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.utils.Tracing;
using dramevel.ip.bi.pioneer.excel.utils.Tracing.Interfaces;
using dramevel.ip.bi.pioneer.controls.commands;
using GalaSoft.MvvmLight.CommandWpf;
using BiExcelBase.ViewModels.Interfaces;

namespace BiExcelBase.ViewModels
{
    /// <summary>
    /// Starts in the "No Comments Supported" state and stays there until SetContext reaches a data
    /// provider that supports documents.
    /// </summary>
    public sealed class CommentsPaneViewModel : CommandEnabledViewModel, ICommentsPaneViewModel
    {
        #region FIELDS

        /// <summary>
        /// Set only by SetTraceableDialogService; ActivateForNextStepExecution and Dispose
        /// dereference it, so that call must come first.
        /// </summary>
        private CnTraceableDialogService mTraceableDialogService;
        /// <summary>
        /// Taken from the session in the constructor; CreateModelAdapter delegates to it.
        /// </summary>
        private readonly CrBicsFactory _bicsFactory;
        private CoCommandProcessor _commandProcessor;

        private string _dataSourceText;
        private string _contextText;
        private bool _noComments;
        private string _noCommentsText;
        /// <summary>
        /// The "available" text replaces the "supported" one as soon as ContextChanged finds a
        /// provider that supports documents, even if no cell is found after that.
        /// </summary>
        private readonly string _noCommentsAvailableText;
        private readonly string _noCommentsSupportedText;

        /// <summary>
        /// Non-null only after ContextChanged reached its last step; this is the cell whose
        /// documents FillVersionHistory reads.
        /// </summary>
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell _rsDataCell;

        /// <summary>
        /// ContextChanged can leave this set while _rsDataCell stays null when no data cell is
        /// found; a refresh needs both to be non-null.
        /// </summary>
        private EaItemGrid _eaItemGrid;

        #endregion FIELDS


        #region USER INTERFACE

        #region Labels and Images

        public string HistorySectionImageId { get; set; }
        public string HistorySectionTitleText { get; set; }
        public string ContextSectionImageId { get; set; }
        public string ContextSectionTitleText { get; set; }
        public string DataSourceTitleText { get; set; }
        public string ContextTitleText { get; set; }

        public string NoCommentsText
        {
            get { return this._noCommentsText; }
            set { Set(ref this._noCommentsText, value); }
        }

        public string NoCommentsImageId { get; set; }

        /// <summary>
        /// FillVersionHistory recomputes this from the list count after each load, so it is true
        /// exactly when Comments is empty afterwards.
        /// </summary>
        public bool NoComments
        {
            get { return this._noComments; }
            set { Set(ref this._noComments, value); }
        }

        public string RefreshButtonToolTip { get; set; }
        public string RefreshButtonImageId { get; set; }

        public string DataSourceText
        {
            get { return _dataSourceText; }
            set
            {
                Set(ref _dataSourceText, value);
            }
        }
        public string ContextText
        {
            get { return _contextText; }
            set 
            { 
                Set(ref _contextText, value); 
            }
        }
        #endregion


        #region List of Comments
        /// <summary>
        /// Cleared by ContextChanged and by FillVersionHistory before it refills it; Dispose sets
        /// it to null.
        /// </summary>
        public ObservableCollection<string> Comments { get; set; }
        #endregion

        #region Commands

        #region CommandProcessor

        /// <summary>
        /// Setting a non-null processor subscribes CommandDeserializedHandler to its
        /// CommandDeserialized event; setting null only clears the field.
        /// </summary>
        public CoCommandProcessor CommandProcessor
        {
            get { return _commandProcessor; }
            set
            {
                _commandProcessor = value;
                if (_commandProcessor != null)
                {
                    _commandProcessor.CommandDeserialized += CommandDeserializedHandler;
                }
            }
        }

        #endregion

        public CoCommandContext CommandContext { get; set; }

        #region Refresh
        /// <summary>
        /// Each read builds a new RelayCommand; CanExecute requires both the grid and the
        /// result-set cell from the last ContextChanged.
        /// </summary>
        public ICommand RefreshCommand
        {
            get
            {
                return new RelayCommand(ExecuteRefreshCommand, CanExecuteRefreshCommand);
            }
        }

        private bool CanExecuteRefreshCommand()
        {
            return _eaItemGrid != null && _rsDataCell != null;
        }

        /// <summary>
        /// Same sequence as SyncAndRedisplayVersionHistory, without its null guard, plus showing
        /// the session's MessageUi between the grid update and the reload; the CanExecute check is
        /// what keeps both fields non-null here.
        /// </summary>
        private void ExecuteRefreshCommand()
        {
            _eaItemGrid.UpdateCommentsFromGrid(false);
            EaSession.Instance.MessageUi.Show();
            FillVersionHistory(_rsDataCell);
        }

        #endregion Refresh

        #endregion COMMANDS

        #endregion USER INTERFACE

        #region CONSTRUCTOR and INTIALLIZE

        /// <summary>
        /// Reads the factory from the session and fills every label from localized text, with the
        /// English text beside each key as the fallback.
        /// </summary>
        public CommentsPaneViewModel()
            : base()
        {
            _bicsFactory = EaSession.Instance.BicsFactory;

            HistorySectionImageId = "COMMENTSPANE_HISTORY";
            HistorySectionTitleText = CoLanguageOptions.GetLocalizedText(
                       "grp.comments.history",
                       "History");
            // Under Office 2013 the two section titles are upper-cased; other versions keep the
            // localized casing.
            if (CrCofGlobals.CofApplication.OfficeVersion == DrameVel.Cof.Interfaces.Office.OfficeVersionEnum.Office2013)
            {
                HistorySectionTitleText = HistorySectionTitleText.ToUpper();
            }
            
            ContextSectionImageId = "COMMENTSPANE_SCOPE";
            ContextSectionTitleText = CoLanguageOptions.GetLocalizedText(
                       "grp.comments.context",
                       "Context");
            if (CrCofGlobals.CofApplication.OfficeVersion == DrameVel.Cof.Interfaces.Office.OfficeVersionEnum.Office2013)
            {
                ContextSectionTitleText = ContextSectionTitleText.ToUpper();
            }

            RefreshButtonImageId = "COMMENTSPANE_REFRESH";

            RefreshButtonToolTip = CoLanguageOptions.GetLocalizedText(
                       "ttp.comments.refresh.ttp",
                       "Update History");

            DataSourceTitleText = CoLanguageOptions.GetLocalizedText(
                       "lbl.comments.ds",
                       "Data Source");

            // Uses the same key as the context section title, so both show the same text apart
            // from the Office 2013 upper-casing.
            ContextTitleText = CoLanguageOptions.GetLocalizedText(
                       "grp.comments.context",
                       "Context");

            DataSourceText = string.Empty;
            ContextText = string.Empty;
            
            _noCommentsAvailableText = CoLanguageOptions.GetLocalizedText(
                       "lbl.comments.na",
                       "No Comments Available");

            _noCommentsSupportedText = CoLanguageOptions.GetLocalizedText(
                       "lbl.comments.ns",
                       "No Comments Supported");

            NoCommentsImageId = "SELECTOR_NOMEMBERS";
            // Initial state matches the reset in ContextChanged: no comments and the "supported"
            // message.
            NoCommentsText = _noCommentsSupportedText;
            NoComments = true;

            Comments = new ObservableCollection<string>();
            // Reads the session's active workbook application and discards the value.
            var _ = EaSession.Instance.ActiveWbApplication; ;
        }

        #endregion CONSTRUCTOR and INTIALLIZE

        #region VIEW MODEL LOGIC

        #region Prepare View

        /// <summary>
        /// Returns silently unless ContextChanged found both a grid and a result-set cell.
        /// Otherwise it calls UpdateCommentsFromGrid(false) on the grid and then reloads the
        /// history for the cell.
        /// </summary>
        public void SyncAndRedisplayVersionHistory()
        {
            if (_eaItemGrid == null || _rsDataCell == null)
            {
                return;
            }
            _eaItemGrid.UpdateCommentsFromGrid(false);
            FillVersionHistory(_rsDataCell);
        }

        #endregion Prepare View

        #region Dialog Handling

        public void OKHandler() { }
        public void CancelHandler() { }

        /// <summary>
        /// Reports the ID of the base class's ControlCommandProcessor, or an empty string when
        /// there is none.
        /// </summary>
        public override string CommandProcessorName
        {
            get
            {
                if (ControlCommandProcessor != null)
                {
                    return ControlCommandProcessor.ID;
                }
                return string.Empty;
            }
        }

        public void ActivateForNextStepExecution()
        {
            mTraceableDialogService.DoActivate();
        }

        public override bool CreateCommandProcessor
        {
            get { return false; }
        }

        public override bool CreateOwnUndoStack
        {
            get { return false; }
        }

        /// <summary>
        /// The processing, deserialization and initialization handlers are empty overrides, so
        /// events routed to them have no effect here.
        /// </summary>
        public override void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
        }

        public override void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public override void ContextDeserializedHandler(CoCommandProcessor iSender,
                                                 CoContextDeserializedEventArgs iEventArgs)
        {
        }

        public override void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
        }

        #endregion Dialog Handling

        #region COMMAND PROCESSOR

        private ICoModel CreateModelAdapter(Object iBicsObject, Object iSemanticParent)
        {
            return _bicsFactory.createModelAdapter(iBicsObject, iSemanticParent);
        }

        #endregion COMMAND PROCESSOR

        #region Set Content

        /// <summary>
        /// Stores the service and initializes its command infrastructure with false and the command
        /// context of the session's main command processor.
        /// </summary>
        public void SetTraceableDialogService(CnTraceableDialogService service)
        {
            this.mTraceableDialogService = service;
            this.mTraceableDialogService.InitializeCommandInfrastructure(false,
                CrSession.Instance.CommandManager.MainCommandProcessor.CommandContext);
        }


        /// <summary>
        /// Disposes the dialog service, clears and nulls Comments, unregisters this instance from
        /// the default MVVM Light messenger, then calls Cleanup. Comments is null afterwards, so
        /// SetContext and the refresh paths must not run again.
        /// </summary>
        public void Dispose()
        {
            mTraceableDialogService.Dispose();
            mTraceableDialogService = null;
            Comments.Clear();
            Comments = null;
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Unregister(this);
            Cleanup();
        }
        #endregion Set Content

        /// <summary>
        /// The context must be stored before ContextChanged runs, because every lookup there reads
        /// CommandContext.FirstView.ModelObject.
        /// </summary>
        public void SetContext(CoCommandContext iCommandContext, bool iVisible)
        {
            CommandContext = iCommandContext;
            ContextChanged(iVisible);
        }

        /// <summary>
        /// Resets all displayed state, then walks provider, item grid, grid cell and result-set
        /// cell, returning at the first one missing. Example: a provider that supports documents
        /// but has no item grid leaves NoComments true, the "No Comments Available" text and empty
        /// labels. A provider without document support whose cell is found shows data source and
        /// context, but keeps the "supported" text and loads nothing.
        /// </summary>
        private void ContextChanged(bool iVisible)
        {
            _rsDataCell = null;
            _eaItemGrid = null;

            Comments.Clear();

            DataSourceText = string.Empty;
            ContextText = string.Empty;
            NoCommentsText = _noCommentsSupportedText;
            NoComments = true;
            // A missing context or first view passes null to the lookup.
            var dataProvider = EaTypes.Instance.TryGetDataProvider(CommandContext?.FirstView?.ModelObject);
            if (dataProvider == null)
            {
                return;
            }
            // A provider without a query view counts as not supporting documents.
            bool supportdocuments = dataProvider.CrQueryView?.QueryView.supportsDocuments() ?? false;
            if (supportdocuments)
            {
                NoCommentsText = _noCommentsAvailableText;
            }
            _eaItemGrid = EaTypes.Instance.TryGetEaItemGrid(CommandContext?.FirstView?.ModelObject);
            if (_eaItemGrid == null)
            {
                return;
            }
            // Only cells of the ICrDataCell type carry a result-set cell; any other cell ends the
            // walk with the grid set but no cell.
            var iDataCell = EaTypes.Instance.TryGetGridCell(CommandContext?.FirstView?.ModelObject) as dramevel.ip.bi.pioneer.core.models.grid.sectionIV.ICrDataCell;
            if (iDataCell == null)
            {
                return;
            }
            var rsDataCell = iDataCell.RsDataCell;
            if (rsDataCell == null)
            {
                return;
            }
            // Labels are filled only once a result-set cell exists, so any earlier return leaves
            // them empty.
            _rsDataCell = rsDataCell as dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell;
            DataSourceText = dataProvider.DisplayDescription;
            ContextText = iDataCell.GetContextInfo(false);
            // History is loaded only when the pane is visible and documents are supported;
            // otherwise it stays empty until a refresh.
            if (supportdocuments && iVisible)
            {
                SyncAndRedisplayVersionHistory();
            }
        }

        /// <summary>
        /// Rebuilds Comments from the documents CrDocumentApplicationService returns for the cell.
        /// When GetDocuments returns false nothing is added, and NoComments becomes true.
        /// </summary>
        private void FillVersionHistory(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell iRsDataCell)
        {
            Comments.Clear();
            List<string> documents;
            Int32 numPossibleComments;
            if (CrDocumentApplicationService.GetDocuments(
                    iRsDataCell,
                    out documents,
                    out numPossibleComments))
            {
                foreach (String comment in documents)
                {
                    Comments.Add(comment);
                }
            }
            NoComments = Comments.Count == 0;
        }


        #endregion

    }

    /// <summary>
    /// contains the logic to receive the selected characteristic value for the planning object class
    /// without showing up the selector users would need to see.
    /// </summary>
    public class PlanningObjectSelector : ICrSelectorMemberContextProvider, ICrSelectorMemberReceiver
    {
        private readonly dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic _characteristic;
        private readonly string _value;

        /// <summary>
        /// Stores the characteristic and preset value, then switches the characteristic's member
        /// access mode right away, before any selector reads it.
        /// </summary>
        public PlanningObjectSelector(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic, string value)
        {
            _characteristic = characteristic;
            _value = value;
            SetMemberAccessModeToMasterData();
        }

        /// <summary>
        /// Only method which should be used after the PlanningObjectSelector instance has been used with Cof.selectMembers.
        /// Currently there exists no contract how the selected or entered data is represented over ICofMemberSelectionResult and 
        /// copling to ICrSelectorMemberReceiver.applySelectionComponents() is not possible as this code doesn't really want to
        /// set the selected characteristic value but instead do something else with it.
        /// </summary>
        public dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList Result { get; private set; }

        /// <summary>
        /// Looks up a named access mode: DIMENSION_TABLE for the characteristic named 0INFOPROV,
        /// MASTER_DATA for any other. When the lookup yields null, the characteristic keeps its
        /// current mode.
        /// </summary>
        private void SetMemberAccessModeToMasterData()
        {
            var modes = _characteristic.getMemberAccessModes();
            // handle differently for specific characteristics
            dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode accessMode;
            if (_characteristic.getName() == "0INFOPROV")
            {
                accessMode = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode)modes.get("DIMENSION_TABLE");
            }
            else
            {
                accessMode = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode)modes.get("MASTER_DATA");
            }
            if (accessMode != null)
            {
                _characteristic.setMemberAccessMode(accessMode);
            }
        }

        #region ICofMemberContextProvider Interface

        /// <summary>
        /// Each read wraps the characteristic in a new CrCharacteristic and runs the hierarchy node
        /// variable handling on it again.
        /// </summary>
        public dramevel.ip.bi.pioneer.core.models.ICrCharacteristic Characteristic
        {
            get
            {
                var crCharacteristic = new CrCharacteristic { BicsObject = _characteristic };
                CrHierarchyNodeVariableHelper.PerformSpecialHandlingForHierarchyNodeVariable(_characteristic);

                return crCharacteristic;
            }
        }

        /// <summary>
        /// Cached members, space restriction and context object all return null.
        /// </summary>
        public CrSelectorCachedMembers SelectorCachedMembers { get { return null; } }

        public ICrSelectorSelectionCapabilities SelectionCapabilities
        {
            get { return new CrSelectorSelectionCapabilities(_characteristic.getSelectionStateCapabilities()); }
        }

        /// <summary>
        /// Each read creates a fresh component list from the characteristic; a non-null preset
        /// value is written into it as the input string with the flag true.
        /// </summary>
        public dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList ComponentList
        {
            get
            {
                var componentList = _characteristic.createSelectionComponentList();

                if (_value != null)
                    componentList.setInputString(_value, true);
                return componentList;
            }
        }

        public dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection SpaceRestriction { get { return null; } }

        public object ContextObject { get { return null; } }

        /// <summary>
        /// Selections come back to this instance, which keeps them in Result instead of applying
        /// them.
        /// </summary>
        public ICrSelectorMemberReceiver Receiver { get { return this; } }

        #endregion

        #region ICofMemberSelectionResult Interface
        public string SearchString { get; set; }
        public bool UseRangeSelector { get; set; }

        /// <summary>
        /// Validates against the characteristic's selection state capabilities, passing true for
        /// both remaining flags.
        /// </summary>
        public bool validateComponentsBeforeApply(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList components)
        {
            return components.validate(_characteristic.getSelectionStateCapabilities(), true, true);
        }

        //dummy, as we just need this for copy planning object
        public void applySelectionComponents(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList components, object contextObject)
        {
            // Keeps the list exactly as passed; contextObject is ignored.
            Result = components;
        }

        #endregion
    }
}
