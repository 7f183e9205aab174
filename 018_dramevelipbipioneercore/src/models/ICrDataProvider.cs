using dramevel.ip.bi.pioneer.core.commands;
namespace dramevel.ip.bi.pioneer.core.models
{
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.core.Interfaces;
    using dramevel.ip.bi.pioneer.common.models;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using System.Collections.Generic;
    using dramevel.ip.bi.pioneer.core.models.workspaces;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using System.Xml;
    using dramevel.ip.bi.pioneer.core.models.items;
    using dramevel.ip.bi.pioneer.core.models.grid;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
    using dramevel.ip.bi.pioneer.core.utils;
    using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
    using dramevel.ip.bi.pioneer.core.models.shared;
    using dramevel.ip.bi.pioneer.core;
    using dramevel.ip.bi.pioneer.core.selector;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.core.models.SAC;

    /// <summary>
    /// Core data provider contract: query view assignment, readiness, new-line handling and
    /// serialization.
    /// </summary>
    public interface ICrDataProvider : ICrModel,
        ICoModel, IReleasable,
        dramevel.ip.bi.pioneer.common.utils.ICoNameTextSupport
    {
        CrCommentList Comments { get; set; }

        string DisplayDescription { get; set; }

        /// <summary>
        /// CrQueryView and CrSelector are the two resource kinds; IsQueryViewReady and
        /// IsSelectorReady check each one.
        /// </summary>
        CrQueryView CrQueryView { get; }

        CrSelector CrSelector { get; }

        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvServiceDescription QvServiceDescription { get; }
        dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelectorServiceDescription SelectorServiceDescription { get; }

        /// <summary>
        /// Cleaned is a flag property; several methods accept a way to ignore it.
        /// </summary>
        dramevel.ip.bi.pioneer.common.models.CoPropertyBool Cleaned { get; }

        bool SyncRequested { get; set; }

        /// <summary>
        /// Set when creating the data provider's resources fails; compare IsFailed.
        /// </summary>
        bool InstantiationFailed { get; set; }

        /// <summary>
        /// If all resources the data provider has assigned are available at the BEx server and in the UI
        /// This is set at the end of the method which assigns the data provider.
        /// </summary>
        bool AssignedFinished { get; }

        /// <summary>
        /// Initial state XML for the navigation state and table design, captured after assignment.
        /// </summary>
        string QvNavStateXmlInitial { get; set; }
        string QvTableDesignXmlInitial { get; set; }
        /// <summary>
        /// Navigation state saved for a restart and reapplied afterwards.
        /// </summary>
        string QvNavStateXmlRestart { get; set; }

        /// <summary>
        /// Set while the saved navigation state is being reapplied after submit.
        /// </summary>
        bool InRestartReapplyNavStateAfterSubmit { get; set; }

        CrServiceCreationResult LastCreationResult { get; set; }
        CrDataProviderManager DataProviderManager { get; }

        IDataSourceInfo DataSourceInfo { get; }

        /// <summary>
        /// The model items attached to this data provider.
        /// </summary>
        List<CrModelItem> ItemList { get; }

        /// <summary>
        /// We need this to keep the new lines transfered to BEx even after a sync object is invalidated and rebuilt.
        /// </summary>
        int NumberFillInTemplate { get; set; }

        /// <summary>
        /// Its initial value is mapped only once; see RefreshDataEntryEnabledIsInitial.
        /// </summary>
        CoPropertyBool RefreshDataEntryEnabled { get; set; }

        /// <summary>
        /// To check if CrRefreshDataEntryEnabled has been assigned. The initial value need to be mapped only once after creation, then the user might change it.
        /// (wheres in the models there is a difference e.g. tables map it immediately while charts wait for a redisplay) 
        /// </summary>
        bool RefreshDataEntryEnabledIsInitial { get; set; }

        /// <summary>
        /// While true, redisplays are held back; IsReadyAndNotRedisplayPaused takes this into
        /// account.
        /// </summary>
        bool IsRedisplayPaused { get; set; }

        /// <summary>
        /// This flag is initially set to true in Assign BICSQueryView. It means if a view is assigned which has BExConditions the first
        /// redisplay sould recalculate them. This flag remains true until the redisplay is perforemd. In the redisplay it is set to false.
        /// The reason is due to the assign process as well as task Defect 12490 it might happen that the data provider has AssignedFinished==true (which is normal)
        /// but the resource (query view or query) are not aready updated (correct data flow is not yet done). In BWC after that point in time there might be calls to
        /// RecalculateBExCondition which tries to get the resutlset which is not yet updated (there is a correction not to do but to make the data source resource valid (ready))
        /// This led to an activity error.  IsReady is just this: resource ready and active and in a working conndition.
        /// So flag name is something like "RecalculateBExConditionsAfterQueryAssigned"
        /// </summary>
        bool FlagBExConditionsAfterAssigningQuery { get; set; }

        /// <summary>
        /// Flag properties asking for the data source to be reset, with or without table design
        /// rules.
        /// </summary>
        CoPropertyBool ResetDataSource { get; }
        CoPropertyBool ResetDataSourceAndTableDesignRules { get; }
        bool DataProviderContainsDependent { get; }
        bool DataProviderIsInGridContainer { get; }
        bool IsFormulaDriven { get; set; }
        bool ShowScalingFactorInAsyFormulaMode { get; set; }
        bool ShowUnitsInAsyFormulaMode { get; set; }
        /// <summary>
        /// Current synchronization state of the dimensions.
        /// </summary>
        CrDimensionSyncState DimensionSynchronizationState { get; }
        bool AreNewLinesEnabled { get; }
        /// <summary>
        /// The overload without a flag leaves out iIgnoreCleanFlag.
        /// </summary>
        bool HasNewValues();
        bool HasNewValues(bool iIgnoreCleanFlag);
        /// <summary>
        /// Detects a mismatch between the data entry states.
        /// </summary>
        bool HasDataEntryStateMismatch();
        /// <summary>
        /// Switch the query between edit and display mode; each returns whether it succeeded.
        /// </summary>
        bool ChangeQueryToEditStatus();
        bool ChangeQueryToDisplayStatus();

        /// <summary>  Warning: Will modify (remove) new lines which are not valid (incorrect values). </summary>
        /// <param name="iShowMessages">    The show messages. </param>
        /// <param name="iDiscardInvalidValues">    True to discard invalid values. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns> 
        bool CheckNewValues(bool iShowMessages, bool iDiscardInvalidValues);
        /// <summary>
        /// New lines move to BICS in steps: check, transfer, mark or discard.
        /// </summary>
        bool TransferDataOfNewLinesToBics();
        bool AtLeastOneNewLineIsValid();
        /// <summary>
        /// Resets the transfer marks so the lines will be sent again.
        /// </summary>
        bool MarkAllNewLinesAsNotTransferredToBics();
        bool DiscardNewLines();
        /// <summary>
        /// Three overloads; the extra flags add a new-lines check and skip the Cleaned flag.
        /// </summary>
        bool IsResultSetAvailable();
        /// <param name="iIgnoreCleanFlag">If set the clean flag will be ignored, necessary for first redisplay</param>
        bool IsResultSetAvailable(bool iIgnoreCleanFlag);
        bool IsResultSetAvailable(bool iCheckForPossibleNewLines, bool iIgnoreCleanedFlag);
        bool IsQueryViewReady();
        bool IsSelectorReady();
        /// <summary>
        /// IsReady means the resource is ready, active and in working condition.
        /// </summary>
        bool IsReady();
        bool IsReadyAndNotRedisplayPaused();
        ISelector GetBicsSelector();
        /// <summary>
        /// The argument says whether values are read from the server.
        /// </summary>
        ICrProviderBase GetProvider(CreReadFromServer iReadFromServer);
        bool IsSelector();
        bool IsFailed();
        bool IsOffline();
        /// <summary>
        /// Ensures a logon exists before any server access.
        /// </summary>
        bool EnsureLogon();
        void SetDataSourceInfo(IDataSourceInfo dataSourceInfo);
        /// <summary>
        /// Assignment is split into prepare, after creation and finish steps; keep that order.
        /// </summary>
        bool AssignFirstQueryViewCompletely(CreWithVariablePrompt withPrompt, bool withMsgIfNoVar);
        bool AssignCompletely(CrVarContextChangeCommandHelper cVarContextChangeCommandHelper, CreWithVariablePrompt iWithPrompt);
        /// <summary>
        /// skipCreation leaves the creation of the service out.
        /// </summary>
        void AssignQueryViewPrepare(bool skipCreation);
        void AssignBICSQueryViewAfterCreation(ISelector iSelector);
        bool AssignQueryViewFinish(CrePromptShown lPromptShown);
        /// <summary>
        /// Returns the selector that was detached; the flags keep the restart XML and keep the
        /// service alive.
        /// </summary>
        ISelector UnAssignQueryView(bool iKeepRestartXml, bool iKeepServiceAlive = false);
        void PrepareForRestart();
        /// <summary>
        /// keepServiceAlive leaves the backend service running after release.
        /// </summary>
        void Release(bool keepServiceAlive);
        /// <summary>
        /// Processes the post creation events. For example caculations of bex condition and refvalues can be triggered here. This needs to be done before redisplay and
        /// faster than in redisplay.
        /// </summary>
        void DoPendingCalculations();
        string GetDescription();
        string GetDescriptionWithKey();
        /// <summary>
        /// The type decides whether variables are included and whether state is omitted.
        /// </summary>
        string GetCurrentStateXml(StateXmlType type);
        void Deserialize(XmlNode lNode);
        /// <summary>
        /// Returns object, so callers must cast the result.
        /// </summary>
        object Clone();
        string GetInplaceMessage();
        void RaiseRedisplayNecessary();
        /// <summary>
        /// iDefaultText defaults to an empty string.
        /// </summary>
        string GetDataSourceKeyText(string iDefaultText = "");
        string GetDataSourceText(string iDefaultText = "");
        /// <summary>
        /// Refreshes the IAxisSharing flags of dependent grids.
        /// </summary>
        void UpdateAxisSharingInfo();
        /// <summary>
        /// Handlers that pair with the QueryViewAssigned and BeforeQueryViewRemove events.
        /// </summary>
        void OnQueryViewAssigned();
        void OnBeforeQueryViewRemove();
        /// <summary>
        /// to execute action on result set change
        /// </summary>
        void OnQueryViewResultSetChanged(CoEventArgs iEventArgs);
        /// <summary>
        /// Runs when the selector changes.
        /// </summary>
        void OnSelectorChanged(CoEventArgs iEventArgs);
        /// <summary>
        /// Returns the presentable for the given info object; ClearPresentables empties them.
        /// </summary>
        CrPresentable GetPresentable(IInfoObject iInfoObject);
        void ClearPresentables();
        /// <summary>
        /// Will be overridden for tables and charts and internally used to set CrNewLinesEnabled
        /// </summary>
        void UpdateNewLinesEnabled();

        /// <summary>
        /// True if a new line can be added to this data provider
        /// In Web it must existas a hi for a new line in the grid. If no headeritem visible no new lines are possible.
        /// This is overloaded in COM, there the header is always considered visible.
        /// </summary>
        bool AreNewLinesPossible();
        /// <summary>
        /// Sets a CrDocumentFilter candidate to the CrDocument. This value gets destroyed after the document is saved.
        /// The reason for this is to save document values into the document and not into every query that is loaded in the document.
        /// The map mechanism for document filters in the UI is based on the concept that there is no document filter support on BICS side.
        /// </summary>
        /// <param name="iFilterValue"></param>
        void SetDocumentFilterCandidate(string iFilterValue);
        /// <summary>
        /// Returns the candidate that has not been saved yet.
        /// </summary>
        string GetDocumentFilterCandidate();
        /// <summary>
        /// Copies the DocumentFilterCandidate to the DocumentFilter.
        /// </summary>
        /// <returns>Returns true if the value in the candidate is new and the filter needs to be refreshed.</returns>
        bool SaveDocumentFilter();

        /// <summary>
        /// iBicsCompression controls compression of the BICS state.
        /// </summary>
        void Serialize(XmlWriter cWriter, bool iIncludePrompts, bool iBicsCompression);

        /// <summary>
        /// Usage checks done before serialization.
        /// </summary>
        bool IsBicsICustomTextSupportUsed();

        bool IsAdhocHierarchiesUsed();

        bool HasNewTableDesignFormulas();

        /// <summary>
        /// Text shown for this data provider.
        /// </summary>
        string GetDisplayName();

        #region SAC
        ///<summary>
        ///save public version data on server which is in edit mode</summary>
        ///<param name="iWithMessages">show message in case of error</param>
        ///<param name="iDiscardInvalidValues">discard error rows</param>
        ///<returns>boolean</returns>
        ///<remarks>return if all datasource in edit mode have been saved</remarks>
        bool SacSaveEditModeOfPublicVersions(bool iWithMessages, bool iDiscardInvalidValues, bool iIgnoreCleanFlag);
        /// <summary>
        /// Discard edit mode for all public versions, revert to previously saved version (still in HANA)
        /// </summary>
        System.Threading.Tasks.Task<bool> SacDiscardEditModeOfPublicVersionsAsync();
        #endregion

        /// <summary>
        /// Raised through ICrModel.OnModelChangedEvent.
        /// </summary>
        event CommonEventHandler ModelChangedEvent;
    }
}
