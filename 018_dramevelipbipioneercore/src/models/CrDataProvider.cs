/*
 * Wraps one data source of a model application. It keeps the data source description, creates and
 * releases the query view or selector service behind it, and tracks the flags that decide whether
 * that service is usable. It also writes its navigation state to XML and reads it back. The usual
 * order is SetDataSourceInfo, then EnsureLogon, then AssignQueryViewPrepare (or
 * AssignBICSQueryViewAfterCreation when creation was deferred), then AssignQueryViewFinish;
 * IsQueryViewReady and IsSelectorReady only report true after all of these steps have succeeded.
 * Several navigation-state strings (initial, restart and a backup) choose which view XML goes into
 * the service description; Deserialize, PrepareForRestart, UnAssignQueryView and the
 * reset-property handler rewrite them. The data-entry helpers move new lines held by grid items
 * into the result set, and the version helpers delegate to the active application's version
 * manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.api.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
using DrameVel.Cof.Framework.Extensions;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;
using dramevel.ip.bi.pioneer.core.Connections.SystemInfoProvider;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.models.workspaces;
using dramevel.ip.bi.pioneer.core.Interfaces;
using dramevel.ip.bi.pioneer.core.models.SAC.Versions;
using dramevel.ip.bi.pioneer.core.serializing;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.models
{
    /// <summary>
    /// Fields marked NonSerialized (item list, document filter candidate, node alignments and
    /// comments) are left out of runtime serialization. Deserialize reads the XML form written by
    /// Serialize, which is a separate path.
    /// </summary>
    [Serializable]
    public class CrDataProvider : CrModelBase, ICrDataProvider
    {
        /// <summary>
        /// These names serve both as CoPropertyBool names and as XML element names in Serialize and
        /// Deserialize. Renaming one therefore changes the stored document format, and for
        /// RESET_DATA_SOURCE_AND_TABLE_DESIGN it also changes the name EhPropertyChangedEvent
        /// matches on.
        /// </summary>
        public const string PROPERTY_CLEANED = "Cleaned";
        public const string REFRESH_DATA_ENTRY_ENABLED = "RefreshDataEntryEnabled";
        public const string FORMULA_DRIVEN = "IsFormulaDriven";
        /// <summary>
        /// Root element name written by Serialize; Deserialize expects to be handed a node of this
        /// name.
        /// </summary>
        public const string cXMLDataProvider = "DataProvider";
        public const string RESET_DATA_SOURCE = "ResetDataSource";
        public static string RESET_DATA_SOURCE_AND_TABLE_DESIGN = "ResetDataSourceAndTableDesignRules";

        /// <summary>
        /// Returned by GetDisplayText. GetDataSourceKeyText and GetDataSourceText compare it with
        /// GetDescription to decide whether to append the key.
        /// </summary>
        private string mDisplayDescription = "";
        public string DisplayDescription
        {
            set { mDisplayDescription = value; }
            get { return mDisplayDescription; }
        }
        /// <summary>
        /// Plain flags kept on the provider itself, unlike the *InAsyFormulaMode properties, which
        /// store their values on the data source info.
        /// </summary>
        private bool _showScalingFactor = false;
        public bool ShowScalingFactor
        {
            get { return _showScalingFactor; }
            set
            {
                _showScalingFactor = value;
            }
        }

        private bool _showUnits = false;
        public bool ShowUnits
        {
            get { return _showUnits; }
            set
            {
                _showUnits = value;
            }
        }

        /// <summary>
        /// Lazy cache for GetPresentable, keyed by characteristic name, so repeated lookups for the
        /// same characteristic return the same CrPresentable instance.
        /// </summary>
        private Dictionary<string, CrPresentable> mCharacteristicPresentables = new Dictionary<string, CrPresentable>();
        /// <summary>
        /// Two-level cache: the outer key is the name of the attribute's containing characteristic,
        /// the inner key is the attribute name. ClearPresentables replaces both dictionaries.
        /// </summary>
        private Dictionary<string, Dictionary<string, CrPresentable>> mAttributePresentables = new Dictionary<string, Dictionary<string, CrPresentable>>();

        /// <summary>
        /// Normally only one of mCrQueryView and mCrSelector is set. AssignQueryViewPrepare clears
        /// both through UnAssignQueryView and then builds a selector for type "Filter" or a query
        /// view for every other type.
        /// </summary>
        private CrQueryView mCrQueryView;
        private CrSelector mCrSelector;
        /// <summary>
        /// Cached by GetProvider; it is refreshed only when it is still null or when FORCE is
        /// requested.
        /// </summary>
        private ICrProviderBase mProvider;

        /// <summary>
        /// Model items (grids and others) bound to this provider. The new-line helpers,
        /// UpdateAxisSharingInfo, Delete and FindDirectlyDependingModels all iterate it.
        /// </summary>
        [NonSerialized]
        private List<CrModelItem> mItemList = new List<CrModelItem>();
        /// <summary>
        /// When true and not ignored, IsResultSetAvailable reports false and GetInplaceMessage
        /// shows the data-removed text.
        /// </summary>
        private CoPropertyBool mCleaned;

        /// <summary>
        /// The three readiness flags. Setting SyncRequested to false clears the other two, so an
        /// offline provider must go through assignment again before IsQueryViewReady can be true.
        /// </summary>
        private bool mSyncRequested;
        private bool mInstantiationFailed;
        private bool mAssignedFinished;

        /// <summary>
        /// Initial view XML, taken from the data source's BicsQvXml or from the view header read by
        /// Deserialize. It is the second choice when a service description is built.
        /// </summary>
        private string mQvNavStateXmlInitial;
        /// <summary>
        /// Table design XML read by Deserialize. AssignQueryViewFinish applies it once and then
        /// sets it to null.
        /// </summary>
        private string mQvTableDesignXmlInitial;
        /// <summary>
        /// Restart view XML captured by PrepareForRestart. It takes priority over the initial XML
        /// when a service description is built, and can be reapplied in AssignQueryViewFinish.
        /// </summary>
        private string mQvNavStateXmlRestart;
        /// <summary>
        /// Backup of the initial XML, taken when the reset-with-table-design property is switched
        /// on, so switching it off can restore it. AssignQueryViewFinish clears it.
        /// </summary>
        private string mQvNavStateXmlBeforeInitialRefresh;

        /// <summary>
        /// When true and restart XML exists, AssignQueryViewFinish reapplies the restart state to
        /// the newly created service (if no prompt was shown).
        /// </summary>
        private bool mInRestartReapplyNavStateAfterSubmit;

        private IDataSourceInfo mDataSourceInfo;
        /// <summary>
        /// Deserialize stores -1 here when the FillableNumber element is missing or does not parse
        /// as an integer.
        /// </summary>
        private int mNumberFillInTemplate;

        /// <summary>
        /// Translated from the service description's last creation attempt. GetInplaceMessage uses
        /// it to explain a failed instantiation.
        /// </summary>
        private CrServiceCreationResult mLastCreationResult;

        /// <summary>
        /// Pending document filter. It stays set until SaveDocumentFilter succeeds.
        /// </summary>
        [NonSerialized]
        private string mDocumentFilterCandidate;

        /// <summary>
        /// Desired data-entry state. HasDataEntryStateMismatch compares it with the query view, and
        /// AssignQueryViewFinish uses it to decide whether the query view is switched to data
        /// entry.
        /// </summary>
        private CoPropertyBool mRefreshDataEntryEnabled;

        /// <summary>
        /// While true, AreNewLinesEnabled reports false. Clearing it on a ready provider raises a
        /// redisplay.
        /// </summary>
        private bool mIsRedisplayPaused;

        /// <summary>
        /// When set, AssignQueryViewFinish calls CrCondition.FlagNonAoConditions after a successful
        /// assignment.
        /// </summary>
        private bool mFlagBExConditionsAfterAssigningQuery;
        /// <summary>
        /// Recomputed by UpdateAxisSharingInfo from the grid items. Either flag being true makes
        /// DataProviderIsInGridContainer true, which disables new lines.
        /// </summary>
        private bool _dataProviderContainsDependent;
        private bool mDataProviderContainsMaster;
        private CoPropertyBool mResetDataSource;
        private readonly CoPropertyBool _mResetDataSourceAndTableDesignRules;
        /// <summary>
        /// Element that holds the navigation state and table design in the serialized document,
        /// either compressed or as raw XML.
        /// </summary>
        private const string BICS_VIEW_HEADER = "BICS_VIEW_HEADER";
        /// <summary>
        /// Computed by UpdateNewLinesEnabled and read only through AreNewLinesEnabled, which also
        /// takes IsRedisplayPaused into account.
        /// </summary>
        private bool _areNewLinesEnabled;
        /// <summary>
        /// While true, AssignQueryViewFinish copies the query view's current data-entry state into
        /// RefreshDataEntryEnabled. Deserialize sets it to false once a stored value has been read.
        /// </summary>
        private bool mRefreshDataEntryEnabledIsInitial = true;
        /// <summary>
        /// Service descriptions built by AssignQueryViewPrepare. AssignBICSQueryViewAfterCreation
        /// chooses its branch by whichever of them is non-null, checking the query view one first.
        /// </summary>
        private IQvServiceDescription mQvServiceDescription;
        private ISelectorServiceDescription mSelectorServiceDescription;


        /// <summary>
        /// Reset to DEFAULT by SetDataSourceInfo whenever a new data source is assigned.
        /// </summary>
        [NonSerialized]
        private Alignment mNodeAlignmentRows = Alignment.DEFAULT;
        [NonSerialized]
        private Alignment mNodeAlignmentColumns = Alignment.DEFAULT;
        [NonSerialized]
        private CrCommentList mComments = new CrCommentList();

        /// <summary>
        /// A new provider starts with SyncRequested true and not failed. Its four flag properties
        /// start false and report changes through EhPropertyChangedEvent.
        /// </summary>
        public CrDataProvider(ICrModel iParent, string iKey) : base(iParent, iKey)
        {
            mInstantiationFailed = false;
            SyncRequested = true;
            // The key's display text is set to the localized "Formula Alias" label, while the key
            // string itself comes from the constructor argument.
            Key.Text = CoLanguageOptions.GetLocalizedText("lbl.FormulaAlias", "Formula Alias");

            mRefreshDataEntryEnabled = new CoPropertyBool
            {
                Name = REFRESH_DATA_ENTRY_ENABLED,
                Owner = this,
                BoolValue = false
            };
            mResetDataSource = new CoPropertyBool
            {
                Name = RESET_DATA_SOURCE,
                Owner = this,
                BoolValue = false
            };
            _mResetDataSourceAndTableDesignRules = new CoPropertyBool
            {
                Name = RESET_DATA_SOURCE_AND_TABLE_DESIGN,
                Owner = this,
                BoolValue = false
            };
            mCleaned = new CoPropertyBool
            {
                Name = PROPERTY_CLEANED,
                BoolValue = false,
                Text = "Cleanse DataProvider",
                Owner = this
            };

            // The override of EhPropertyChangedEvent handles only the reset-with-table-design
            // property itself and then passes every event on to the base handler.
            mCleaned.PropertyChangedEvent += EhPropertyChangedEvent;
            mRefreshDataEntryEnabled.PropertyChangedEvent += EhPropertyChangedEvent;
            mResetDataSource.PropertyChangedEvent += EhPropertyChangedEvent;
            _mResetDataSourceAndTableDesignRules.PropertyChangedEvent += EhPropertyChangedEvent;

            // Created once and exposed read-only. DoPendingCalculations, Delete and Serialize all
            // work on this same instance.
            DimensionSynchronizationState = new CrDimensionSyncState(this);
        }

        public CrCommentList Comments
        {
            get { return mComments; }
            set { mComments = value; }
        }

        public virtual CrQueryView CrQueryView
        {
            get { return mCrQueryView; }
        }

        public virtual CrSelector CrSelector
        {
            get { return mCrSelector; }
        }

        public IQvServiceDescription QvServiceDescription
        {
            get { return mQvServiceDescription; }
        }

        public ISelectorServiceDescription SelectorServiceDescription
        {
            get { return mSelectorServiceDescription; }
        }

        public CoPropertyBool Cleaned
        {
            get { return mCleaned; }
        }

        /// <summary>
        /// Only a transition to false has a side effect; setting it to true leaves the failure and
        /// assignment flags as they are.
        /// </summary>
        public bool SyncRequested
        {
            get { return mSyncRequested; }
            set
            {
                mSyncRequested = value;
                if (!value)
                {
                    mInstantiationFailed = false;
                    mAssignedFinished = false;
                }
            }
        }

        public bool InstantiationFailed
        {
            get { return mInstantiationFailed; }
            set { mInstantiationFailed = value; }
        }

        /// <summary>
        /// Only this class can change it, and it does so through the backing field in
        /// AssignQueryViewPrepare and AssignQueryViewFinish.
        /// </summary>
        public bool AssignedFinished
        {
            get { return mAssignedFinished; }
            private set { mAssignedFinished = value; }
        }

        public string QvNavStateXmlInitial
        {
            get { return mQvNavStateXmlInitial; }
            set { mQvNavStateXmlInitial = value; }
        }

        public string QvTableDesignXmlInitial
        {
            get { return mQvTableDesignXmlInitial; }
            set { mQvTableDesignXmlInitial = value; }
        }

        public string QvNavStateXmlRestart
        {
            get { return mQvNavStateXmlRestart; }
            set { mQvNavStateXmlRestart = value; }
        }

        public bool InRestartReapplyNavStateAfterSubmit
        {
            get { return mInRestartReapplyNavStateAfterSubmit; }
            set { mInRestartReapplyNavStateAfterSubmit = value; }
        }

        public CrServiceCreationResult LastCreationResult
        {
            get { return mLastCreationResult; }
            set { mLastCreationResult = value; }
        }

        /// <summary>
        /// The parent passed to the constructor is cast here, so a parent of another type makes
        /// this getter throw InvalidCastException.
        /// </summary>
        public CrDataProviderManager DataProviderManager
        {
            get { return (CrDataProviderManager)mParent; }
        }

        public virtual IDataSourceInfo DataSourceInfo
        {
            get { return mDataSourceInfo; }
        }

        public List<CrModelItem> ItemList
        {
            get { return mItemList; }
        }

        public int NumberFillInTemplate
        {
            get { return mNumberFillInTemplate; }
            set { mNumberFillInTemplate = value; }
        }

        public CoPropertyBool RefreshDataEntryEnabled
        {
            get { return mRefreshDataEntryEnabled; }
            set { mRefreshDataEntryEnabled = value; }
        }

        public bool RefreshDataEntryEnabledIsInitial
        {
            get { return mRefreshDataEntryEnabledIsInitial; }
            set { mRefreshDataEntryEnabledIsInitial = value; }
        }

        /// <summary>
        /// A redisplay is raised only on a true-to-false transition while IsReady holds. The new
        /// value is stored first, so listeners already see the provider unpaused. Setting false
        /// when it is already false raises nothing.
        /// </summary>
        public bool IsRedisplayPaused
        {
            get { return mIsRedisplayPaused; }
            set
            {
                bool unpausedWithSuccessfulServiceCreationAttempt = false;

                if (mIsRedisplayPaused && !value && IsReady())
                {
                    unpausedWithSuccessfulServiceCreationAttempt = true;
                }

                mIsRedisplayPaused = value;

                if (unpausedWithSuccessfulServiceCreationAttempt)
                {
                    RaiseRedisplayNecessary();
                }
            }
        }

        public bool FlagBExConditionsAfterAssigningQuery
        {
            get { return mFlagBExConditionsAfterAssigningQuery; }
            set { mFlagBExConditionsAfterAssigningQuery = value; }
        }

        public CoPropertyBool ResetDataSource
        {
            get { return mResetDataSource; }
        }

        public CoPropertyBool ResetDataSourceAndTableDesignRules
        {
            get { return _mResetDataSourceAndTableDesignRules; }
        }

        public bool DataProviderContainsDependent
        {
            get { return _dataProviderContainsDependent; }
        }

        public bool DataProviderIsInGridContainer
        {
            get { return mDataProviderContainsMaster || _dataProviderContainsDependent; }
        }

        /// <summary>
        /// Reads and writes go to mDataSourceInfo, so this property needs a data source to be
        /// assigned first.
        /// </summary>
        public bool IsFormulaDriven
        {
            get { return mDataSourceInfo.IsFormulaDriven; }

            set
            {
                // The change event fires only when the value really changes. A temporary
                // CoPropertyBool carries the name FORMULA_DRIVEN and the new value, and the old
                // value is passed along, so the property-change pipeline can handle it like the
                // stored flag properties.
                bool oldValue = IsFormulaDriven;
                bool changed = (oldValue != value);
                mDataSourceInfo.IsFormulaDriven = value;
                if (changed)
                {
                    CoPropertyBool crPropertyBool = new CoPropertyBool
                    {
                        Name = CrDataProvider.FORMULA_DRIVEN,
                        Owner = this,
                        BoolValue = value
                    };
                    EhPropertyChangedEvent(new CoPropertyBase.EventArgs(CoPropertyBase.EventType.PropertyValueChanged,
                                                                                  crPropertyBool,
                                                                                  oldValue));
                }
            }
        }

        /// <summary>
        /// Both AsyFormulaMode variants store their values on the data source info, not in the
        /// provider's own _showScalingFactor and _showUnits fields.
        /// </summary>
        public bool ShowScalingFactorInAsyFormulaMode
        {
            get { return mDataSourceInfo.ShowScalingFactor; }
            set
            {
                mDataSourceInfo.ShowScalingFactor = value;
            }
        }

        public bool ShowUnitsInAsyFormulaMode {
            get { return mDataSourceInfo.ShowUnits; }
            set
            {
                mDataSourceInfo.ShowUnits = value;
            }
        }

        public CrDimensionSyncState DimensionSynchronizationState { get; }
        #region NewLines
        /// <summary>
        /// Pausing the redisplay hides new lines without recomputing _areNewLinesEnabled, so
        /// unpausing brings back the last computed value.
        /// </summary>
        public bool AreNewLinesEnabled
        {
            get
            {
                if (IsRedisplayPaused)
                {
                    return false;
                }
                return _areNewLinesEnabled;
            }
        }

        public bool HasNewValues()
        {
            return HasNewValues(false);
        }

        /// <summary>
        /// Returns false unless there is a query view that supports data entry and has a loaded
        /// result set. After that, any valid new line in a grid counts, as do new values in an
        /// available result set. If backend value locking is active, a changed lock state counts as
        /// well.
        /// </summary>
        public bool HasNewValues(bool iIgnoreCleanFlag)
        {
            if (CrQueryView == null || CrQueryView.QueryView?.supportsDataEntry() != true)
            {
                return false;
            }
            if (!CrQueryView.IsResultSetLoaded())
            {
                return false;
            }

            // iIgnoreCleanFlag is passed on so that a provider marked Cleaned can still report
            // values that were entered before cleaning.
            bool hasNewValues = AtLeastOneNewLineIsValid() || (IsResultSetAvailable(iIgnoreCleanFlag) && CrQueryView.GetResultSet().hasNewValues());
            if (!hasNewValues && CrQueryView.QueryView.isBackendValueLockingActive() && CrQueryView.GetResultSet().hasChangedLockState())
            {
                hasNewValues = true;
            }

            return hasNewValues;
        }

        /// <summary>
        /// A mismatch is reported only when the application's planning data area is the same object
        /// as this provider's data area and the query view's data-entry state differs from
        /// RefreshDataEntryEnabled.
        /// </summary>
        public bool HasDataEntryStateMismatch()
        {
            if (CrQueryView?.QueryView == null)
            {
                return false;
            }
            CrDataArea planningDataArea = ModelApplication.GetCreatePlanningDataArea();
            if (planningDataArea != null && planningDataArea == ModelApplication.GetCreateDataArea(DataSourceInfo.SystemInfo))
            {
                bool  dataEntryEnabled = CrQueryView.QueryView.isDataEntryEnabled();
                if (RefreshDataEntryEnabled.BoolValue != dataEntryEnabled)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true when there is nothing to change. Otherwise the result of
        /// setDataEntryEnabled is returned, so false means the backend refused the switch.
        /// </summary>
        public bool ChangeQueryToEditStatus()
        {
            bool result = true;

            if (CrQueryView?.QueryView != null && HasDataEntryStateMismatch())
            {
                result = CrQueryView.QueryView.setDataEntryEnabled(RefreshDataEntryEnabled.BoolValue);
            }

            return result;
        }

        /// <summary>
        /// Ensures, that the data source is in display status.
        /// Analog mechanism to ChangeQueryToEditStatus() but checks for shared planning data source
        /// only, if dataEntry is enabled.
        /// Tries to log off, if the data source is in edit status already.
        /// </summary>
        /// <returns>false, if a logoff is required but currently not possible, otherwise true</returns>
        public bool ChangeQueryToDisplayStatus()
        {
            // A selector has no data-entry mode, so it counts as already in display status.
            if (IsSelector())
            {
                return true;
            }

            if (CrQueryView?.QueryView == null)
            {
                return false;
            }

            if (!CrQueryView.QueryView.isDataEntryEnabled())
            {
                return true;
            }

            // this could fail if entered values have been rejected
            if (!CrQueryView.QueryView.setDataEntryEnabled(false))
            {
                return false;
            }

            // When a grid item is attached, the server state is not synchronized here.
            if (ItemList.Find((item) => item is CrModelItemGrid) == null)
            {
                CrQueryView.QueryView.synchronizeServerState();
            }

            return true;
        }

        /// <summary>
        /// Transfers the values entered to the ResultSet and provokes the checking for newly entered values.
        /// Discards invalid data cells, if desired.
        /// In SAC mode the setting and discarding of values in versions in edit mode, is done accordingly.
        /// </summary>
        /// <param name="iShowMessages">shall messages be shown</param>
        /// <param name="iDiscardInvalidValues"> if an invalid value is entered, an Exception is thrown, unless iDiscardInvalidValues==true</param>
        /// <returns>false, if after checking values are available that could not be distributed or have not been accepted by the underlying processes
        ///          false, if check process is not possible because not logged on
        ///          true,  if all values could be distributed (<-- this is different in respect to HasNewValues())
        ///          true,  if no there are no values to be distributed
        /// </returns>
        public bool CheckNewValues(bool iShowMessages, bool iDiscardInvalidValues)
        {
            // Without a query view there is nothing to check, and the call counts as success.
            if (CrQueryView?.QueryView == null)
            {
                return true;
            }

            // New lines kept in the grids are moved into the result set first, so the following
            // check sees their values too. Its own return value is not used here.
            TransferDataOfNewLinesToBics();

            // Invalid changed cells are reset before checking, so checkNewValues does not reject
            // them again.
            if (iDiscardInvalidValues)
            {
                Iterator iterator = CrQueryView.GetResultSet().getInvalidChangedDataCellsExt().iterator();
                while (iterator.hasNext())
                {
                    ((IRsDataCell)iterator.next()).resetValue();
                }
            }

            bool success;
            HashSet<string> versionIds = null;
            // When IsSacPlanning is true, every changed public version is put into edit mode
            // first. If that fails, nothing is checked and false is returned.
            if (PlanningCheck.Instance.IsSacPlanning())
            {
                versionIds = PlanningCheck.Instance.GetChangedVersionNames(CrQueryView);
                success = EnsurePublicVersionsInEditMode(versionIds);
                if (!success)
                {
                    return false;
                }
            }
            success = CrQueryView.GetResultSet().checkNewValues(!iShowMessages);

            // try to retrieve version data from a service
            if (PlanningCheck.Instance.IsSacPlanning() && versionIds != null && versionIds.Count > 0 && CrSession.Instance.ActiveApplication?.SacVersionsManager != null)
            {
                VersionsManager versionsManager = CrSession.Instance.ActiveApplication?.SacVersionsManager;

                // One version-update task is started for each changed version the manager knows.
                // The tasks are only collected, so the method goes on without waiting for them.
                List<Task> versionTasks = new List<Task>();
                foreach (string versionId in versionIds)
                {
                    CrModelVersion version = versionsManager.GetVersionByVersionId(this, versionId);
                    if (version != null)
                    {
                        versionTasks.Add(versionsManager.UpdateAllInformationOfVersionAsync(this, version));
                    }
                }
            }

            if (success)
            {
                return true;
            }

            // From here the check has failed. The messenger is told to collect the messages for
            // invalid changed cells.
            CrSession.Instance.Messenger.RetrieveInvalidChangedDataCellMessages = true;

            // Without a valid new line, the entered values are left as they are and false is
            // returned, so they can still be corrected.
            if (!AtLeastOneNewLineIsValid())
            {
                return false;
            }

            // Changed cells that allow data entry and whose row tuple also allows data entry are
            // reset. Cells on a row that does not allow data entry keep their values.
            Iterator changedDataCells = CrQueryView.GetResultSet().getChangedDataCells().iterator();
            while (changedDataCells.hasNext())
            {
                IRsDataCell dataCell = (IRsDataCell)changedDataCells.next();
                if (dataCell != null && dataCell.isDataEntryEnabled())
                {
                    IRsAxisTuple rowTuple = dataCell.getAxisTuple(Axis.ROWS);
                    if (rowTuple != null && rowTuple.isDataEntryEnabled())
                    {
                        dataCell.resetValue();
                    }
                }
            }
            // The new lines are flagged as not yet transferred, so the next CheckNewValues moves
            // them into the result set again. Since success is false on this path, the method
            // returns false.
            MarkAllNewLinesAsNotTransferredToBics();

            return success;
        }

        /// <summary>
        /// Transfers entered values which remained outside the ResultedSet during data entry
        /// (data are kept in separate structures for performance reasons) into the ResultSet.
        /// Especially this happens on submitting a new line, if new lines are set to be transferred to BiCS first
        /// (AoGridPersistence : HasLabeledFunction("NonPersistentNewLines"))
        /// </summary>
        /// <returns></returns>
        public bool TransferDataOfNewLinesToBics()
        {
            // Every grid is processed, even after one fails. The result is false if any grid
            // failed, and true when there are no grids.
            bool success = true;

            foreach (CrModelItem item in ItemList)
            {
                if (item is CrModelItemGrid modelGrid)
                {
                    if (!modelGrid.Grid.TransferNewLinesToBics())
                    {
                        success = false;
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Stops at the first grid that reports a valid new line. Returns false when no grid items
        /// exist.
        /// </summary>
        public bool AtLeastOneNewLineIsValid()
        {
            foreach (CrModelItem item in ItemList)
            {
                if (item is CrModelItemGrid modelGrid)
                {
                    if (modelGrid.Grid.AtLeastOneNewLineIsValid())
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool MarkAllNewLinesAsNotTransferredToBics()
        {
            // Same pattern as TransferDataOfNewLinesToBics: all grids are visited, and any single
            // failure makes the result false.
            bool success = true;

            foreach (CrModelItem item in ItemList)
            {
                if (item is CrModelItemGrid modelGrid)
                {
                    if (!modelGrid.Grid.MarkAllNewLinesAsNotTransferedToBics())
                    {
                        success = false;
                    }
                }
            }

            return success;
        }

        public bool DiscardNewLines()
        {
            // Unlike the helpers above, this starts at false and ORs the results, so it reports
            // true if at least one grid discarded new lines. For example, grids returning false
            // and then true give true, and no grids give false.
            bool success = false;

            foreach (CrModelItem item in ItemList)
            {
                if (item is CrModelItemGrid modelGrid)
                {
                    bool lSuccess = modelGrid.DiscardNewLines();
                    success |= lSuccess;
                }
            }

            return success;
        }
        #endregion

        /// <summary>
        /// Both shorter overloads check for possible new lines. The parameterless one also respects
        /// the Cleaned flag.
        /// </summary>
        public bool IsResultSetAvailable()
        {
            return IsResultSetAvailable(true, false);
        }

        public bool IsResultSetAvailable(bool iIgnoreCleanFlag)
        {
            return IsResultSetAvailable(true, iIgnoreCleanFlag);
        }

        public bool IsResultSetAvailable(bool iCheckForPossibleNewLines, bool iIgnoreCleanedFlag)
        {
            bool isAvailable = false;
            // The Cleaned flag blocks availability only when it is not explicitly ignored.
            bool cleaned = !iIgnoreCleanedFlag && Cleaned.BoolValue;

            if (IsQueryViewReady() && !cleaned)
            {
                // For example, a result set in state DATA_AVAILABLE counts. NO_DATA_AVAILABLE
                // counts only when new lines are being checked and AreNewLinesEnabled is true,
                // because an empty result can still take new lines.
                if (CrQueryView.GetResultSetState() == CrResultSetState.DATA_AVAILABLE ||
                    (iCheckForPossibleNewLines && CrQueryView.GetResultSetState() == CrResultSetState.NO_DATA_AVAILABLE &&
                     AreNewLinesEnabled))
                {
                    isAvailable = true;
                }
            }

            return isAvailable;
        }

        /// <summary>
        /// All five conditions are needed: refresh requested, not failed, query view present,
        /// assignment finished and variables submitted. The selector check below uses the same
        /// conditions.
        /// </summary>
        public bool IsQueryViewReady()
        {
            return SyncRequested && !mInstantiationFailed && mCrQueryView != null && mAssignedFinished && mCrQueryView.IsVariableProcessorSubmitted();
        }

        public bool IsSelectorReady()
        {
            return SyncRequested && !mInstantiationFailed && mCrSelector != null && mAssignedFinished && mCrSelector.IsVariableProcessorSubmitted();
        }

        /// <summary>
        /// A provider is ready when either its query view or its selector is ready.
        /// IsRedisplayPaused relies on this before raising a redisplay.
        /// </summary>
        public bool IsReady()
        {
            return IsQueryViewReady() || IsSelectorReady();
        }

        public bool IsReadyAndNotRedisplayPaused()
        {
            return IsReady() && !IsRedisplayPaused;
        }

        /// <summary>
        /// The query view is preferred and is itself returned as an ISelector. Returns null when
        /// neither service exists.
        /// </summary>
        public ISelector GetBicsSelector()
        {
            ISelector selector = null;
            if (CrQueryView != null)
            {
                selector = CrQueryView.QueryView;
            }
            else if (CrSelector != null)
            {
                selector = CrSelector.BicsSelector;
            }
            return selector;
        }

        /// <summary>
        /// Only a ready provider on a system whose connection is a CrBwConnection can look up its
        /// provider. In every other case the previously cached value, possibly null, is returned
        /// unchanged.
        /// </summary>
        public ICrProviderBase GetProvider(CreReadFromServer iReadFromServer)
        {
            if (IsReady())
            {
                CrBwConnection bwCon = CrSession.Instance.ConnectionManager.GetConnection(DataSourceInfo.SystemInfo.Alias) as CrBwConnection;
                if (bwCon != null)
                {
                    // The provider is fetched by the info provider name of the current selector
                    // and then cached. Later calls reuse it unless FORCE is given.
                    if (mProvider == null || iReadFromServer == CreReadFromServer.FORCE)
                    {
                        string lProviderName = GetBicsSelector().getInfoProvider().getName();
                        mProvider = bwCon.Workspaces.GetProvider(lProviderName, iReadFromServer);
                    }
                }
            }

            return mProvider;
        }

        /// <summary>
        /// "Filter" is the same type string that makes AssignQueryViewPrepare build a selector
        /// instead of a query view.
        /// </summary>
        public bool IsSelector()
        {
            return (DataSourceInfo != null && DataSourceInfo.Type == "Filter");
        }

        /// <summary>
        /// Failure counts only while a refresh is requested. For example, SyncRequested false with
        /// InstantiationFailed true is offline but not failed, because the setter has already
        /// cleared the failure flag.
        /// </summary>
        public bool IsFailed()
        {
            return SyncRequested && InstantiationFailed;
        }

        public bool IsOffline()
        {
            return IsFailed() || (!SyncRequested);
        }

        /// <summary>
        /// Without system info nothing is attempted and true is returned. Either way, the handler's
        /// LogonCanceled flag is reset at the end.
        /// </summary>
        public bool EnsureLogon()
        {
            bool success = true;
            if (mDataSourceInfo?.SystemInfo != null)
            {
                try
                {
                    if (!UpdateSystemInfoFromSystemInfoProvider())
                    {
                        return false;
                    }

                    // An incompatible access mode takes the provider offline with a warning,
                    // before any connection is made.
                    if (!IsDataSourceInfoCompatibleWithDataAccessMode(mDataSourceInfo))
                    {
                        SyncRequested = false;

                        CoMessengerConfig wrongDataAccessMode = MessageHelper.CreateWarning(107020, DisplayDescription);
                        CrSession.Instance.Messenger.Add(wrongDataAccessMode);
                        return false;
                    }

                    // CRE does not contain boe connection management and is thus not capable of handling system infos.
                    if (!CrSession.Instance.PrecalculationMode && !OssHelper.CanGetOssSystemInfo())
                    {
                        RedefineDataSource();
                    }

                    if (mDataSourceInfo != null)
                    {
                        //Check if the data source is new or was already in use
                        if (ResetDataSource.BoolValue && !string.IsNullOrEmpty(mDataSourceInfo.BicsQvXml))
                        {
                            // A reset data source restarts from its stored BicsQvXml, which
                            // becomes both the initial and the restart state.
                            QvNavStateXmlInitial = mDataSourceInfo.BicsQvXml;
                            QvNavStateXmlRestart = mDataSourceInfo.BicsQvXml;
                        }
                        // The connection info starts from the data source's system info.
                        // RedefineConnection may then overwrite its credentials with a locally
                        // redefined connection.
                        CoConnectionInfo connectionInfo = new CoConnectionInfo(DataSourceInfo.SystemInfo);
                        RedefineConnection(connectionInfo);

                        // SSO web app with SSO in SAP cloud platform identity proxy service (IPS): if present apply SSO_ACCESS_TOKEN
                        if (!string.IsNullOrWhiteSpace(CrSession.Instance.LauncherParameters?.SsoTicket))
                        {
                            connectionInfo.SsoTicket = CrSession.Instance.LauncherParameters.SsoTicket;
                        }
                        // A failed connect takes the provider offline. The error message is
                        // skipped when the user cancelled the logon.
                        if (!CrSession.Instance.ConnectionManager.Connect(connectionInfo, ModelApplication))
                        {
                            success = false;
                            SyncRequested = false;

                            if (!connectionInfo.LogonCanceled)
                            {
                                CoMessengerConfig wrongConnection = MessageHelper.CreateError(103013, new[] { DataSourceInfo.SystemInfo.SystemName, DisplayDescription });
                                CrSession.Instance.Messenger.Add(wrongConnection);
                            }
                        }

                        // change to an InfoProvider might lead to a different underlying SystemInfo
                        // --> so update it afterwards
                        DataSourceInfo.SystemInfo = connectionInfo.SystemInfo;

                        // take care of planning systems registered at the model application
                        ModelApplication.UpdatePlanningSystems(mDataSourceInfo.SystemInfo);
                    }
                    else
                    {
                        success = false;
                        SyncRequested = false;
                        CoMessengerConfig wrongConnection = MessageHelper.CreateError(103013, new[] { DataSourceInfo.SystemInfo.SystemName, DisplayDescription });
                        CrSession.Instance.Messenger.Add(wrongConnection);
                    }
                }
                catch (OperationCanceledException)
                {
                    // Cancellation, which RedefineDataSource raises when a logon is cancelled,
                    // goes up to the caller. Every other exception is turned into messages and
                    // marks the instantiation as failed.
                    throw;
                }
                catch (Exception exc)
                {
                    CoMessengerConfig systemInfoNotFoundWarning = MessageHelper.CreateError(103012, new[] { DataSourceInfo.SystemInfo.SystemDescription ?? DataSourceInfo.SystemInfo.SystemId, DisplayDescription });
                    CrSession.Instance.Messenger.Add(MessageHelper.CreateError(exc));
                    CrSession.Instance.Messenger.Add(systemInfoNotFoundWarning);
                    InstantiationFailed = true;
                    success = false;
                }
            }

            // Reset on every call, so a cancellation does not carry over to the next data source.
            CrSession.Instance.BoeHandler.LogonCanceled = false;

            return success;
        }

        /// <summary>
        /// Pulls the current values from the online System Info found in the DataProviderManagers list of <see cref="ISystemInfo"/>
        /// </summary>
        /// <returns></returns>
        private bool UpdateSystemInfoFromSystemInfoProvider()
        {
            // Returns true when the system info does not come from a system info provider.
            // Otherwise the refresher's result decides.
            return !DataSourceInfo.IsSystemInfoProvidedBySystemInfoProvider || SystemInfoFromSystemInfoProviderRefresher.UpdateDataProviderInfoFromSystemInfoProvider(this);
        }

        /// <summary>
        /// Copies user, password and SSO ticket from the redefined connection stored under the
        /// system's BoeCuid, and marks the connection as redefined. Without a cuid or a local
        /// redefinition it does nothing.
        /// </summary>
        private void RedefineConnection(CoConnectionInfo cConnectionInfo)
        {
            if (cConnectionInfo == null || cConnectionInfo.SystemInfo == null)
            {
                return;
            }

            string cuid = cConnectionInfo.SystemInfo.BoeCuid;

            if (string.IsNullOrEmpty(cuid))
            {
                return;
            }

            if (!IsDataSourceRedefinedLocally())
            {
                return;
            }

            // The key is present because IsDataSourceRedefinedLocally has just checked ContainsKey
            // for the same cuid.
            CoConnectionInfo redefinedConnectionInfo = CrSession.Instance.ConnectionManager.RedefinedConnectionInfos[cuid];
            cConnectionInfo.User = redefinedConnectionInfo.User;
            cConnectionInfo.Password = redefinedConnectionInfo.Password;
            cConnectionInfo.SsoTicket = redefinedConnectionInfo.SsoTicket;
            cConnectionInfo.IsRedefined = true;
        }

        private void RedefineDataSource()
        {
            if (mDataSourceInfo == null)
            {
                return;
            }

            // A locally redefined connection wins. Otherwise the data source is refreshed through
            // the BoeHandler.
            if (IsDataSourceRedefinedLocally())
            {
                RedefineDataSourceLocally();
            }
            else
            {
                //If Precalculation Mode then the credentials are already in the system info.
                if (CrSession.Instance.BoeHandler.RefreshDataSourceFromBoe(mDataSourceInfo) == null)
                {
                    // A null refresh result after the user cancelled the logon becomes an
                    // OperationCanceledException, but only when direct logon is not allowed and
                    // the system is not local. EnsureLogon rethrows it.
                    if (CrSession.Instance.BoeHandler.LogonCanceled && !BoeConfiguration.Instance.AllowDirectOlapConnectionLogon.Value)
                    {
                        if (mDataSourceInfo.SystemInfo?.IsLocal == false)
                        {
                            string message = CoLanguageOptions.GetLocalizedText("msg.user.cancel.logon",
                                "User has cancelled the logon to '{0}'.", mDataSourceInfo.SystemInfo?.SystemId);

                            throw new OperationCanceledException(message + "\r\nDataSource: " + mDataSourceInfo.Id + ", BoeCuid: " + (mDataSourceInfo.SystemInfo?.BoeCuid ?? "<none>"));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the data source's system info with the one from the redefined connection, but
        /// keeps BoeId, SystemName and SystemDescription from the old system info where the new one
        /// lacks them.
        /// </summary>
        private void RedefineDataSourceLocally()
        {
            if (!IsDataSourceRedefinedLocally())
            {
                return;
            }

            string cuid = mDataSourceInfo.SystemInfo.BoeCuid;
            CoConnectionInfo copyInfo = CrSession.Instance.ConnectionManager.RedefinedConnectionInfos[cuid];

            // if firstly opened with an absolute url and logon data (eg from a dialog with drag&drop),
            // copy the needed information from the redefined connection info
            ISystemInfo cachedSystemInfo = mDataSourceInfo.SystemInfo;
            ISystemInfo copySystemInfo = copyInfo.SystemInfo;

            // keep these when system info is replaced with new one from connection manager
            string systemName = cachedSystemInfo.SystemName;
            string systemDescription = cachedSystemInfo.SystemDescription;
            int boeId = cachedSystemInfo.BoeId;

            mDataSourceInfo.SystemInfo = copySystemInfo;

            // For example, if the redefined system info has BoeId 0 and the cached one had 42, the
            // assigned system info ends up with 42.
            if (copySystemInfo.BoeId == 0)
            {
                mDataSourceInfo.SystemInfo.BoeId = boeId;
                CoLogger.Write("Keep original BoeId: " + boeId, CoLogger.Severity.Verbose);
            }
            if (string.IsNullOrEmpty(copySystemInfo.SystemName))
            {
                mDataSourceInfo.SystemInfo.SystemName = systemName;
                CoLogger.Write("Keep original SystemName: " + systemName, CoLogger.Severity.Verbose);
            }
            if (string.IsNullOrEmpty(copySystemInfo.SystemDescription))
            {
                mDataSourceInfo.SystemInfo.SystemDescription = systemDescription;
                CoLogger.Write("Keep original SystemDescription: " + systemDescription, CoLogger.Severity.Verbose);
            }
        }

        /// <summary>
        /// Expects mDataSourceInfo to be set; every caller checks that first. Without system info
        /// or a BoeCuid there can be no local redefinition.
        /// </summary>
        private bool IsDataSourceRedefinedLocally()
        {
            if (mDataSourceInfo.SystemInfo == null)
            {
                return false;
            }
            string cuid = mDataSourceInfo.SystemInfo.BoeCuid;

            if (string.IsNullOrEmpty(cuid))
            {
                return false;
            }

            return CrSession.Instance.ConnectionManager.RedefinedConnectionInfos.ContainsKey(cuid);
        }

        /// <summary>
        /// Check if data source info is compatible with the data access mode (Direct Access or InA)
        /// </summary>
        /// <param name="iDataSourceInfo">data source info</param>
        /// <returns>true if data source is compatible</returns>
        private bool IsDataSourceInfoCompatibleWithDataAccessMode(IDataSourceInfo iDataSourceInfo)
        {
            // Only one case is incompatible: an IDeprecatedHanaOdbcSystemInfo while UseIna is on.
            // A missing data source or system info also yields false.
            if (iDataSourceInfo == null)
            {
                return false;
            }
            ISystemInfo systemInfo = iDataSourceInfo.SystemInfo;
            if (systemInfo == null)
            {
                return false;
            }

            HanaConfiguration hanaConfiguration = new HanaConfiguration();
            bool lUseInA = hanaConfiguration.UseIna.Value;
            if (systemInfo is IDeprecatedHanaOdbcSystemInfo) //ODBC
            {
                if (lUseInA)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The order matters: listeners get BeforeDataSourceInfoRemove while the old data source is
        /// still set. Any existing service is unassigned next, and DataSourceInfoAssigned is raised
        /// last, after the state has been reset.
        /// </summary>
        public void SetDataSourceInfo(IDataSourceInfo dataSourceInfo)
        {
            if (DataSourceInfo != null)
            {
                OnModelChangedEvent(new CrDataProviderEventArgs(CrDataProviderEventType.BeforeDataSourceInfoRemove, this));
            }

            //Marks the DataProvider to be reassigned
            if (CrQueryView != null || CrSelector != null)
            {
                UnAssignQueryView(false, false);
            }

            // The argument must not be null, since its BicsQvXml is read unconditionally below.
            mDataSourceInfo = dataSourceInfo;
            if (!string.IsNullOrWhiteSpace(ModelApplication?.ConnectivityContext?.ContextId))
            {
                if (mDataSourceInfo?.SystemInfo != null)
                {
                    mDataSourceInfo.SystemInfo.ContextId = ModelApplication.ConnectivityContext.ContextId;
                }
            }
            // The initial state follows the new data source, and any restart state from the
            // previous one is dropped.
            QvNavStateXmlInitial = dataSourceInfo.BicsQvXml;
            QvNavStateXmlRestart = "";
            InRestartReapplyNavStateAfterSubmit = false;

            mNodeAlignmentRows = Alignment.DEFAULT;
            mNodeAlignmentColumns = Alignment.DEFAULT;
            InstantiationFailed = false;

            OnModelChangedEvent(new CrDataProviderEventArgs(CrDataProviderEventType.DataSourceInfoAssigned, this));
        }

        /// <summary>
        /// DataProvider Query and DataProvider Systeminfo Initializing Function for Selectors. Directly assigns the Query 
        /// This function is not needed in command context
        /// </summary>
        /// <param name="withPrompt"></param>
        /// <param name="withMsgIfNoVar"></param>
        /// <returns></returns>
        public bool AssignFirstQueryViewCompletely(CreWithVariablePrompt withPrompt, bool withMsgIfNoVar)
        {
            // The same key goes into both lists, so this provider counts as the newly synced one.
            // The prompt result is discarded.
            List<string> dpKeys = new List<string>();
            List<string> setOfDpsWithAtLeastOneNewlySyncedDp = new List<string>();
            dpKeys.Add(Key.StringValue);
            setOfDpsWithAtLeastOneNewlySyncedDp.Add(Key.StringValue);
            CrePromptShown promptShown;
            bool success = ModelApplication.AssignDpsCompletely(dpKeys, setOfDpsWithAtLeastOneNewlySyncedDp, withPrompt, withMsgIfNoVar, out promptShown, false);
            return success;
        }

        /// <summary>
        /// DataProvider Query and DataProvider Systeminfo Initializing Function without opening a variable dialog.
        /// </summary>
        /// <returns></returns>
        public bool AssignCompletely(CrVarContextChangeCommandHelper cVarContextChangeCommandHelper, CreWithVariablePrompt iWithPrompt)
        {
            // Refresh is requested again and the failure flag is cleared before the
            // variable-context command runs, so a previously failed provider gets a new attempt.
            SyncRequested = true;
            InstantiationFailed = false;

            CreWithVariablePrompt prompt = iWithPrompt;
            if (ModelApplication.VariableContainer.ForcePromptOnInitialRefresh.BoolValue)
            {
                prompt = CreWithVariablePrompt.Yes;
            }

            // cVarContextChangeCommandHelper.ListOfActiveDpKeys is already filled by previous commands
            cVarContextChangeCommandHelper.FillFromApplication();

            // Both the active and the newly synced providers are marked to reapply their restart
            // state after the variable submit.
            cVarContextChangeCommandHelper.ListOfNewlySynced.Add(Key.StringValue);
            cVarContextChangeCommandHelper.MarkInRestartReapplyNavStateAfterSubmit(cVarContextChangeCommandHelper.ListOfActiveDpKeys);
            cVarContextChangeCommandHelper.MarkInRestartReapplyNavStateAfterSubmit(cVarContextChangeCommandHelper.ListOfNewlySynced);
            return cVarContextChangeCommandHelper.Execute(prompt, false);
        }

        public void AssignQueryViewPrepare(bool skipCreation)
        {
            // Without a data source type nothing can be created, so the provider is marked failed
            // and the exception reports it.
            if (mDataSourceInfo?.Type == null)
            {
                mInstantiationFailed = true;
                throw new CoArgumentNullException(103015);
            }

            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                CoLogger.Write("Assign DataSource:\r\n\r\n" +
                               new { DpKey = Key.Value, DataSourceInfoId = DataSourceInfo.Id, DataSourceInfoName = DataSourceInfo.Name, SystemInfoSystemId = DataSourceInfo.SystemInfo.SystemId, DataSourceInfoType = DataSourceInfo.Type, IboeInfoBoeCuid = DataSourceInfo.BoeCuid, SystemInfoSystemName = DataSourceInfo.SystemInfo.SystemName, BoeCuid = DataSourceInfo.SystemInfo.BoeCuid }.ToTable(), CoLogger.Severity.Information);
            }

            // UnAssignQueryView clears the restart XML and the reapply flag. They are saved and
            // restored here so a restart can still use them for the new service.
            string xmlRestartSaved = QvNavStateXmlRestart;
            bool inRestartReapplyNavStateAfterSubmitSaved = InRestartReapplyNavStateAfterSubmit;

            UnAssignQueryView(false, false);

            QvNavStateXmlRestart = xmlRestartSaved;
            InRestartReapplyNavStateAfterSubmit = inRestartReapplyNavStateAfterSubmitSaved;

            // The assignment counts as unfinished until AssignQueryViewFinish succeeds, which
            // keeps the ready checks false meanwhile.
            mAssignedFinished = false;
            ModelApplication.EnsureFirstRefreshCall();

            // Type "Filter" builds a selector service description and creates the selector right
            // away. skipCreation is not consulted on this path.
            if (mDataSourceInfo.Type == "Filter")
            {
                mSelectorServiceDescription = (ISelectorServiceDescription)ISelector.__Fields.SERVICE_TYPE_SELECTOR2.createServiceDescription(BicsApplication);
                mSelectorServiceDescription.setSystemAlias(mDataSourceInfo.SystemInfo.Alias);
                mSelectorServiceDescription.getPropertiesExt().put("SELECTION_OBJECT", mDataSourceInfo.Id);

                if (ModelApplication.VariableContainer.MergedRuntime)
                {
                    mSelectorServiceDescription.setVariableContainer(ModelApplication.VariableContainer.VariableContainer);
                }

                // View XML priority is restart, then initial, then the data source's own
                // BicsQvXml. For example, with no restart XML but initial XML present, the initial
                // XML is used.
                if (!string.IsNullOrEmpty(mQvNavStateXmlRestart))
                {
                    mSelectorServiceDescription.setViewXml(mQvNavStateXmlRestart);
                }
                else if (!string.IsNullOrEmpty(mQvNavStateXmlInitial))
                {
                    mSelectorServiceDescription.setViewXml(mQvNavStateXmlInitial);
                }
                else if (!string.IsNullOrEmpty(mDataSourceInfo.BicsQvXml))
                {
                    mSelectorServiceDescription.setViewXml(mDataSourceInfo.BicsQvXml);
                }

                // The creation result is recorded whether or not a selector came back. A null
                // selector marks the instantiation as failed.
                ISelector selector = (ISelector)BicsApplication.createService(mSelectorServiceDescription, BicsApplication);
                LastCreationResult = CrServiceCreationResult.Translate(mSelectorServiceDescription.getLastCreationAttemptResult());

                if (selector != null)
                {
                    mCrSelector = new CrSelector()
                    {
                        DataProvider = this,
                        BicsObject = selector
                    };
                }
                else
                {
                    mInstantiationFailed = true;
                }
            }
            else
            {
                // All other types build a query view service description, configured below by
                // system type.
                mQvServiceDescription = (IQvServiceDescription)IQueryView.__Fields.SERVICE_TYPE_QUERY_VIEW.createServiceDescription(BicsApplication);
                if (DataSourceInfo.RRIResultProperties is ProviderRRIResultProperties)
                {
                    mQvServiceDescription.setRRIResult(DataSourceInfo.RRIResultProperties as ProviderRRIResultProperties);
                }
                CrDataArea activeDataArea = null;

                // For the two BW system types, the data area and the target property depend on the
                // data source type: Cube sets INFO_PROVIDER, QueryView sets VIEW without XML or
                // QUERY with XML, and Query sets QUERY. Any other type fails with an exception.
                switch (mDataSourceInfo.SystemInfo.SystemType)
                {
                    case SystemType.BW_SYSTEM:
                    case SystemType.BW_INA_SYSTEM:
                        mQvServiceDescription.setSystemAlias(mDataSourceInfo.SystemInfo.Alias);

                        activeDataArea = ModelApplication.GetCreateDataArea(mDataSourceInfo.SystemInfo);
                        mQvServiceDescription.getPropertiesExt().put("DATA_AREA", activeDataArea.BicsDataArea.getName());

                        ModelApplication.TryGetDocumentApplicationManagerService(mDataSourceInfo.SystemInfo);

                        var extProps = BicsApplication.getServiceDescription().getPropertiesExt();

                        string varName = "VARIABLE_HNV_FLAT_MODE";

                        if (!string.IsNullOrEmpty(mDataSourceInfo.ServiceName))
                        {
                            mQvServiceDescription.getPropertiesExt().put("QUERY_SERVICE_NAME", mDataSourceInfo.ServiceName);
                        }

                        if (!string.IsNullOrEmpty(mDataSourceInfo.CdsViewName))
                        {
                            mQvServiceDescription.getPropertiesExt().put("QUERY_CDS_VIEW_NAME", mDataSourceInfo.CdsViewName);
                        }

                        // Flat mode is copied from the application's service description only when
                        // its value is exactly "TRUE".
                        if (string.Equals((string) extProps.get(varName), "TRUE", StringComparison.InvariantCulture))
                        {
                            mQvServiceDescription.getPropertiesExt().put(varName, "TRUE");
                        }

                        if (mDataSourceInfo.Type.Equals("Cube"))
                        {
                            mQvServiceDescription.getPropertiesExt().put("INFO_PROVIDER", mDataSourceInfo.Id);
                        }
                        else if (mDataSourceInfo.Type.Equals("QueryView"))
                        {
                            if (string.IsNullOrEmpty(mDataSourceInfo.BicsQvXml))
                            {
                                mQvServiceDescription.getPropertiesExt().put("VIEW", mDataSourceInfo.Id);
                            }
                            else
                            {
                                mQvServiceDescription.getPropertiesExt().put("QUERY", mDataSourceInfo.Id);
                            }
                        }
                        else if (mDataSourceInfo.Type.Equals("Query"))
                        {
                            mQvServiceDescription.getPropertiesExt().put("QUERY", mDataSourceInfo.Id);
                        }
                        else
                        {
                            mInstantiationFailed = true;
                            throw new CoArgumentException(103014);
                        }
                        break;
                    // These system types always address an info provider by id. For HANA_SYSTEM
                    // the data area is created as a side effect, and its return value is not used.
                    case SystemType.BOE_SERVER:
                    case SystemType.HANA_SYSTEM:
                    case SystemType.HANAnGE:
                    case SystemType.HANAFP:
                    case SystemType.HTTP:
                        mQvServiceDescription.setSystemAlias(mDataSourceInfo.SystemInfo.Alias);

                        if (mDataSourceInfo.SystemInfo.SystemType == SystemType.HANA_SYSTEM)
                        {
                            ModelApplication.GetCreateDataArea(mDataSourceInfo.SystemInfo);
                        }

                        mQvServiceDescription.getPropertiesExt().put("INFO_PROVIDER", mDataSourceInfo.Id);
                        break;
                    // CSV files also get DISABLE_TIMEZONES set to "X" on the same properties map.
                    case SystemType.FILE_CSV:
                        mQvServiceDescription.setSystemAlias(mDataSourceInfo.SystemInfo.Alias);

                        var extProperties = (IServiceDescription) mQvServiceDescription;
                        extProperties.getPropertiesExt().put("INFO_PROVIDER", mDataSourceInfo.Id);
                        extProperties.getPropertiesExt().put("DISABLE_TIMEZONES", "X");
                        break;
                    // An unsupported system type marks the provider failed before the exception is
                    // thrown.
                    default:
                        mInstantiationFailed = true;
                        throw new CoArgumentException(103016);
                }

                // In merged runtime the application's variable container is shared with this
                // service.
                if (ModelApplication.VariableContainer.MergedRuntime)
                {
                    mQvServiceDescription.setVariableContainer(ModelApplication.VariableContainer.VariableContainer);
                }

                // Same priority as in the selector branch. The flag records that some view XML was
                // set, because that XML may carry its own DATA_AREA.
                bool queryHasAnXmlProperty = false;
               
                if (!string.IsNullOrEmpty(mQvNavStateXmlRestart))
                {
                    mQvServiceDescription.setViewXml(mQvNavStateXmlRestart);
                    queryHasAnXmlProperty = true;
                }
                else if (!string.IsNullOrEmpty(mQvNavStateXmlInitial))
                {
                    mQvServiceDescription.setViewXml(mQvNavStateXmlInitial);
                    queryHasAnXmlProperty = true;
                }
                else if (!string.IsNullOrEmpty(mDataSourceInfo.BicsQvXml))
                {
                    mQvServiceDescription.setViewXml(mDataSourceInfo.BicsQvXml);
                    queryHasAnXmlProperty = true;
                }

                // Only the BW branch sets activeDataArea. DATA_AREA is written again only when the
                // stored value differs, ignoring case, from the active area's name.
                if (queryHasAnXmlProperty && activeDataArea != null)
                {
                    string activeDataAreaName = activeDataArea.BicsDataArea.getName();
                    if (!string.Equals(mQvServiceDescription.getPropertiesExt().get("DATA_AREA") as string, activeDataAreaName, StringComparison.OrdinalIgnoreCase))
                    {
                        mQvServiceDescription.getPropertiesExt().put("DATA_AREA", activeDataAreaName);
                    }
                }

                IQueryView query = null;

                // For the listed server types the service description creates the service itself;
                // for the rest the application creates it. With skipCreation, query stays null and
                // creation is left to AssignBICSQueryViewAfterCreation.
                switch (mDataSourceInfo.SystemInfo.SystemType)
                {
                    case SystemType.BOE_SERVER:
                    case SystemType.HANA_SYSTEM:
                    case SystemType.HANAnGE:
                    case SystemType.HANAFP:
                    case SystemType.HTTP:
                        if (!skipCreation)
                        {
                            query = (IQueryView)((IServiceDescription)mQvServiceDescription).createService((IServiceManagement)BicsApplication, (ISessionBoundObject)BicsApplication);
                        }
                        break;
                    default:
                        // The alias is set again only when the description already has one.
                        if (((ISystemServiceDescription)mQvServiceDescription).getSystemAlias() != null)
                        {
                            ((ISystemServiceDescription)mQvServiceDescription).setSystemAlias(mDataSourceInfo.SystemInfo.Alias);
                        }
                        if (!skipCreation)
                        {
                            query = (IQueryView)BicsApplication.createService((IServiceDescription)mQvServiceDescription, (ISessionBoundObject)BicsApplication);
                        }
                        break;

                }

                // NOT_AVAILABLE raises a redisplay so the UI can show the missing-data-source
                // message right away.
                LastCreationResult = CrServiceCreationResult.Translate(((IServiceDescription) mQvServiceDescription).getLastCreationAttemptResult());
                if (LastCreationResult == CrServiceCreationResult.NOT_AVAILABLE)
                {
                    RaiseRedisplayNecessary();
                }

                if (query != null)
                {
                    mCrQueryView = new CrQueryView()
                    {
                        DataProvider = this,
                        BicsObject = query
                    };

                    // The description comes from VIEW_TEXT for query views and from the query text
                    // otherwise. It replaces the data source name only when the data source has no
                    // BoeCuid.
                    string description = DataSourceInfo.Type == "QueryView" ? Convert.ToString(query.getServiceDescription().getPropertiesExt().get("VIEW_TEXT")) : query.getText();
                    if (!string.IsNullOrEmpty(description) && string.IsNullOrEmpty(DataSourceInfo.BoeCuid))
                    {
                        DataSourceInfo.Name = description;
                    }
                }
                else if (!skipCreation)
                {
                    // A null query counts as failure only when creation was attempted. With
                    // skipCreation it is expected.
                    mInstantiationFailed = true;
                }
            }
        }

        /// <summary>
        /// Assign query view after creation. Except the case, we have a selector available, where the crqueryview simply needs to be assigned.
        /// Errors handling happens at a later point for the query view.
        /// <param name="iSelector">not-nulls mean: In this scope selector is a queryView extension (first scenario described above and is assigned as crqueryview).
        /// nulls mean: In this scopen selector is a pure selector (second scenario).</param>
        /// </summary>
        public void AssignBICSQueryViewAfterCreation(ISelector iSelector)
        {
            // either query view....
            if (mQvServiceDescription != null)
            {
                // Runs after deferred creation. NOT_AVAILABLE marks the provider failed, and
                // nothing is assigned.
                LastCreationResult = CrServiceCreationResult.Translate(((IServiceDescription) mQvServiceDescription).getLastCreationAttemptResult());
                if (LastCreationResult == CrServiceCreationResult.Translate(ServiceCreationResult.NOT_AVAILABLE))
                {
                    mInstantiationFailed = true;
                    return; //an error happened that is undoubtful and not resolvable.
                }
                // A service handed in by the caller is wrapped as the query view, so no new
                // service is created.
                if (iSelector != null) //means is query view and was created yet
                {
                    mCrQueryView = new CrQueryView() { DataProvider = this, BicsObject = iSelector };
                    return; //successfully assigned for selector. For query view errors might still appear.
                }
                else if (LastCreationResult == CrServiceCreationResult.Translate(ServiceCreationResult.NO_APPLICABLE_PREPARATION))  //Scenario "..the other way round"
                {
                    // NO_APPLICABLE_PREPARATION means no service was created in the batch, so one
                    // is created here from the prepared description.
                    IQueryView query = (IQueryView)BicsApplication.createService((IServiceDescription)mQvServiceDescription, (ISessionBoundObject)BicsApplication);
                    if (query != null)
                    {
                        mCrQueryView = new CrQueryView() { DataProvider = this, BicsObject = query };
                        return; //successfully assigned for queryView selectors are handled by ProcessQueryViewAssignResults
                    }

                    mInstantiationFailed = true;
                    return; //an error (NOT_AVAILABLE) or OTHER has happened.
                }
                else
                {
                    mInstantiationFailed = true;
                    return; //an error (NOT_AVAILABLE) or OTHER has happened.
                }
            }// ...or selector  
            else if (mSelectorServiceDescription != null)
            {
                // The selector branch follows the same three outcomes, but does not treat
                // NOT_AVAILABLE separately; it falls into the failure path.
                LastCreationResult = CrServiceCreationResult.Translate(((IServiceDescription) mSelectorServiceDescription).getLastCreationAttemptResult());

                if (iSelector != null)
                {
                    //Scenario "... first time how it might be supposed"
                    mCrSelector = new CrSelector() {DataProvider = this, BicsObject = iSelector};
                    return;
                }
                // Scenario "... the other way round"
                else if (LastCreationResult == CrServiceCreationResult.Translate(ServiceCreationResult
                    .NO_APPLICABLE_PREPARATION)) //Scenario "..the other way round"
                {
                    ISelector selector = (ISelector)BicsApplication.createService((IServiceDescription)mSelectorServiceDescription, (ISessionBoundObject)BicsApplication);
                    if (selector != null)
                    {
                        mCrSelector = new CrSelector() { DataProvider = this, BicsObject = selector };
                        return;
                    }
                    
                    mInstantiationFailed = true;
                    return; //an other error has happened.

                }
                mInstantiationFailed = true;
                return; //an other error has happened
            }
        }

        /// <summary>
        ///     called after qureyview is assigned by queryview batch eventhandler
        /// </summary>
        /// <param name="lPromptShown">
        ///     indicates wether user wanted to overwrite manual settings during prompt and therfor it
        ///     also us indicating wether manual query view settings should be applied or not
        /// </param>
        /// <returns></returns>
        public bool AssignQueryViewFinish(CrePromptShown lPromptShown)
        {
            // Each branch runs only once per assignment: it needs a service, an unfinished
            // assignment and no failure. If none matches, success stays false and the backup XML
            // is still cleared below.
            bool success = false;
            IQueryView queryView = null;
            if (mCrSelector != null && !mAssignedFinished && !mInstantiationFailed)
            {
                ISelector selector = mCrSelector.BicsSelector;

                // Selector changes are forwarded as model events. UnAssignQueryView removes this
                // handler again.
                mCrSelector.SelectorChangedEvent += EhCrSelectorChanged;

                //Reset the navigation state on refresh, except when the userflag to overwrite the manual settings has be set during prompt
                if (mInRestartReapplyNavStateAfterSubmit && !string.IsNullOrEmpty(mQvNavStateXmlRestart)
                    && lPromptShown == CrePromptShown.No)
                {
                    selector.setStateByXml(mQvNavStateXmlRestart, Convert.ToInt64(IStateSerializer.TYPE_STATE));
                }

                success = true;

            }
            else if (mCrQueryView != null && !mAssignedFinished && !mInstantiationFailed)
            {
                // In the selector branch queryView stays null; only the query view branch fills
                // it.
                queryView = mCrQueryView.QueryView;

                mCrQueryView.QueryViewChangedEvent += EhCrQueryViewChanged;

                // Without a requested refresh or a data source, nothing is configured and success
                // stays false, so the assignment remains unfinished.
                if (mSyncRequested && mCrQueryView != null && (mDataSourceInfo != null))
                {
                    //Reset the navigation state on refresh, except when the userflag to overwrite the manual settings has be set during prompt
                    if (mInRestartReapplyNavStateAfterSubmit && !string.IsNullOrEmpty(mQvNavStateXmlRestart)
                        && lPromptShown == CrePromptShown.No && !DataSourceConfiguration.Instance.KeepVariableValuesOnRefresh.Value)
                    {
                        // With KeepVariableValuesOnRefresh configured, the restart state is not
                        // reapplied, so the variable values just submitted are kept.
                        queryView.setStateByXml(mQvNavStateXmlRestart, Convert.ToInt64(IStateSerializer.TYPE_STATE));
                    }
                    // The result set limit is raised to the maximum the query view allows.
                    queryView.setResultSetSizeLimit(queryView.getResultSetSizeLimitMaximum());

                    // Delta update can only be switched on when the query view implements
                    // IQueryViewInternal. The result is logged.
                    if (new DataSourceConfiguration().UseDataSourceDeltaUpdate.Value)
                    {
                        if (queryView is IQueryViewInternal queryViewModule)
                        {
                            bool deltaEnabled = queryViewModule.setDeltaUpdateEnabled(true);
                            CoLogger.Write("DeltaUpdate enabled: " + deltaEnabled, CoLogger.Severity.Information);
                        }
                    }

                    // Until a stored value exists, the desired data-entry state is taken from the
                    // query view itself.
                    if (RefreshDataEntryEnabledIsInitial)
                    {
                        RefreshDataEntryEnabled.BoolValue = mCrQueryView.QueryView.isDataEntryEnabled();
                    }

                    // Data entry is enabled only if the planning data area is this provider's data
                    // area, RefreshDataEntryEnabled is true and the application is in change mode.
                    // For example, a non-planning system always ends up with data entry off.
                    bool isDataEntryQueryViewForDA = false;
                    CrDataArea planningDataArea = ModelApplication.GetCreatePlanningDataArea();
                    if (planningDataArea != null && planningDataArea == ModelApplication.GetCreateDataArea(DataSourceInfo.SystemInfo))
                    {
                        isDataEntryQueryViewForDA = RefreshDataEntryEnabled.BoolValue && ModelApplication.PlanningModeSetToChangeMode.BoolValue;
                    }
                    queryView.setDataEntryEnabled(isDataEntryQueryViewForDA);

                    success = true;
                }
            }

            // The common completion steps run for both the selector and the query view branch.
            if (success)
            {
                if (FlagBExConditionsAfterAssigningQuery)
                {
                    CrCondition.FlagNonAoConditions(queryView);
                }
                // The HANA member access mode is changed only when no stored state exists at all,
                // so a saved state keeps its own modes.
                if (string.IsNullOrEmpty(mQvNavStateXmlInitial) && string.IsNullOrEmpty(mQvNavStateXmlRestart) && string.IsNullOrEmpty(mDataSourceInfo.BicsQvXml))
                {
                    OverwriteDefaultMemberAccessModeForHana();
                }

                // The table design is applied once and then cleared, so a later
                // AssignQueryViewFinish does not apply it again.
                if (!string.IsNullOrEmpty(QvTableDesignXmlInitial))
                {
                    CrQueryView.QueryView.getModuleManager().getTableDesignManager().setStateXml(QvTableDesignXmlInitial);
                    QvTableDesignXmlInitial = null;
                }

                // Listeners get QueryViewAssigned before mAssignedFinished is set, so during the
                // event AssignedFinished is still false.
                OnQueryViewAssigned();

                mAssignedFinished = true;
            }

            // The reset backup is dropped whether or not the assignment succeeded.
            mQvNavStateXmlBeforeInitialRefresh = null;

            return success;
        }

        /// <summary>
        /// Releases the queryView from the BusinessLayer.
        /// </summary>
        /// <param name="iKeepRestartXml">indicates if the restart xml should be kept</param>
        /// <param name="iKeepServiceAlive">indicates if sever resources, if existing, query view utilized and identified by the RefID, are in use, should
        /// remain alive. This is the case when an iView is closed, but the iView resources are connected to a Design Studio unit, for example as intermediate storage.
        /// In such a case the query view shall remain alive until Design Studio doesn't need it anymore.</param>
        /// <returns>
        /// A <see cref="IQueryView"/>
        /// </returns>
        public ISelector UnAssignQueryView(bool iKeepRestartXml, bool iKeepServiceAlive)
        {
            // Returns the underlying service only when it was kept alive, so the caller can take
            // it over. Otherwise it returns null.
            ISelector aliveSelector = null;
            if (mCrQueryView != null)
            {
                // Listeners get BeforeQueryViewRemove while the query view is still attached.
                OnBeforeQueryViewRemove();

                mCrQueryView.QueryViewChangedEvent -= EhCrQueryViewChanged;
                // The query view handles its own release. The selector branch below also releases
                // through the application.
                mCrQueryView.Release(iKeepServiceAlive);
                if (iKeepServiceAlive)
                {
                    aliveSelector = mCrQueryView.QueryView;
                }

                mCrQueryView = null;
                mQvServiceDescription = null;
                // Only the query view path can keep the restart XML. The selector path always
                // clears it.
                if (!iKeepRestartXml)
                {
                    mQvNavStateXmlRestart = null;
                }
                mInRestartReapplyNavStateAfterSubmit = false;
            }
            // This is a separate if, not an else, so a provider that somehow holds both services
            // releases both.
            if (mCrSelector != null)
            {
                OnBeforeQueryViewRemove();

                mCrSelector.SelectorChangedEvent -= EhCrSelectorChanged;
                mCrSelector.Release(iKeepServiceAlive);
                if (!iKeepServiceAlive)
                {
                    ModelApplication.BicsApplication.releaseService(mCrSelector.BicsSelector, (ISessionBoundObject)ModelApplication.BicsApplication);
                }
                else
                {
                    aliveSelector = mCrSelector.BicsSelector;
                }

                mCrSelector = null;
                // The query view description is cleared here as well. The selector service
                // description is left as it is.
                mQvServiceDescription = null;
                mQvNavStateXmlRestart = null;
                mInRestartReapplyNavStateAfterSubmit = false;
            }
            return aliveSelector;
        }

        /// <summary>
        /// Items prepare first. Restart XML is then captured with variables, hide state, and
        /// scaling factor and unit.
        /// </summary>
        public void PrepareForRestart()
        {
            foreach (CrModelItem item in ItemList)
            {
	            item.PrepareForRestart();
            }

            // A query view that exists but is not ready captures nothing, and the selector is not
            // checked in that case.
            if (CrQueryView != null)
            {
	            if (IsQueryViewReady())
	            {
		            string restartXml = CrQueryView.QueryView.getStateXml(Convert.ToInt64(IStateSerializer.TYPE_VARIABLES + IStateSerializer.TYPE_HIDE_STATE + IStateSerializer.TYPE_SCALING_FACTOR_AND_UNIT));
		            QvNavStateXmlRestart = restartXml;
	            }
            }
            else if (IsSelectorReady())
            {
	            string restartXml = CrSelector.BicsSelector.getStateXml(Convert.ToInt64(IStateSerializer.TYPE_VARIABLES + IStateSerializer.TYPE_HIDE_STATE + IStateSerializer.TYPE_SCALING_FACTOR_AND_UNIT));
	            QvNavStateXmlRestart = restartXml;
            }
        }

        /// <summary>
        /// Default release
        /// </summary>
        public override void Release()
        {
            // IsReleased guards against releasing twice through this override.
            if (!IsReleased)
            {
                Release(false);
            }
        }

        public void Release(bool keepServiceAlive)
        {
            // The finally block makes sure the base release runs even when releasing a service
            // throws.
            try
            {
                if (CrQueryView?.QueryView != null)
                {
                    if (keepServiceAlive)
                    {
                        CrQueryView.Release(true);
                    }
                    else
                    {
                        ModelApplicationHelper.TryRelease(CrQueryView, nameof(Release));
                    }

                    mCrQueryView = null;
                }

                if (CrSelector?.BicsSelector != null)
                {
                    if (keepServiceAlive)
                    {
                        CrSelector.Release(true);
                    }
                    else
                    {
                        ModelApplicationHelper.TryRelease(CrSelector, nameof(Release));
                    }
                    mCrSelector = null;
                }
            }
            finally
            {
                base.Release();
            }
        }

        /// <summary>
        /// Only master characteristics with a query-view characteristic push their state to
        /// dependents. The three pending flags are checked independently, so one master can sync
        /// hierarchies, selections and result visibility in a single pass.
        /// </summary>
        public override void DoPendingCalculations()
        {
            foreach (CrDimensionSyncCharacteristic syncInfo in DimensionSynchronizationState.Characteristics.Values)
            {
                if (syncInfo != null && syncInfo.IsMaster && syncInfo.CrQvCharacteristic != null)
                {
                    if (syncInfo.HierarchySyncIsPending)
                    {
                        syncInfo.CrQvCharacteristic.SyncHierarchiesOfDependents();
                    }
                    if (syncInfo.SelectionSyncIsPending)
                    {
                        syncInfo.CrQvCharacteristic.SyncSelectionOfDependents();
                    }
                    if (syncInfo.ResultVisibiltySyncIsPending)
                    {
                        syncInfo.CrQvCharacteristic.SyncResultVisibilityOfDependents();
                    }
                }
            }

            base.DoPendingCalculations();
        }

        /// <summary>
        /// Services are released first. Then each item is deleted, the dimension relationships are
        /// released, and the provider is removed from the manager before the base deletion.
        /// </summary>
        public override void Delete()
        {
            if (!Deleted)
            {
                Release();

                // The items are deleted from a snapshot, so changes to ItemList made while items
                // are deleted do not disturb the loop.
                List<ICrModelItem> itemsToDelete = new List<ICrModelItem>();

                foreach (var item in ItemList)
                {
                    itemsToDelete.Add(item);
                }

                foreach (ICrModelItem item in itemsToDelete)
                {
                    item.Delete();
                }

                DimensionSynchronizationState.ReleaseAllRelationships();
                ModelApplication.DataProviderManager.RemoveDataProvider(this);

                base.Delete();
            }
        }

        /// <summary>
        /// Every item of this provider counts as directly depending on it. A copy of the list is
        /// iterated.
        /// </summary>
        public override void FindDirectlyDependingModels(List<ICrModel> cDepending)
        {
            List<CrModelItem> lItemList = new List<CrModelItem>(ItemList);
            foreach (CrModelItem item in lItemList)
            {
                cDepending.Add(item);
            }

            base.FindDirectlyDependingModels(cDepending);
        }

        /// <summary>
        /// Fallback order: query view text, then data source name, then the key string. Blank or
        /// whitespace-only texts are skipped.
        /// </summary>
        public string GetDescription()
        {
            if (CrQueryView != null)
            {
                string description = CrQueryView.GetText();
                if (!string.IsNullOrWhiteSpace(description))
                {
                    return description;
                }
            }
            if (!string.IsNullOrWhiteSpace(DataSourceInfo?.Name))
            {
                return DataSourceInfo.Name;
            }
            return Key.StringValue;
        }

        /// <summary>
        /// For example, description "Sales" with key "DP_1" gives "Sales [DP_1]".
        /// </summary>
        public string GetDescriptionWithKey()
        {
            return GetDescription() + " [" + Key.StringValue + "]";
        }

        public string GetCurrentStateXml(StateXmlType type)
        {
            string stateXml = null;

            // The serializer type flags are added together. For example, WithVariablesOmitState
            // gives BIWS_CLIENT plus VARIABLES plus HIDE_STATE, and scaling factor and unit is
            // added for every type.
            long typeProperties = Convert.ToInt64(IStateSerializer.TYPE_BIWS_CLIENT);
            switch (type)
            {
                case StateXmlType.WithVariables:
                    typeProperties += Convert.ToInt64(IStateSerializer.TYPE_VARIABLES);
                    break;
                case StateXmlType.WithVariablesOmitState:
                    typeProperties += Convert.ToInt64(IStateSerializer.TYPE_VARIABLES);
                    typeProperties += Convert.ToInt64(IStateSerializer.TYPE_HIDE_STATE);
                    break;
                case StateXmlType.WithoutVariables:
                    typeProperties += Convert.ToInt64(IStateSerializer.TYPE_STATE);
                    break;
            }

            long scalingFactorAndUnitType = Convert.ToInt64(IStateSerializer.TYPE_SCALING_FACTOR_AND_UNIT);
            typeProperties += scalingFactorAndUnitType;

            // The live query view is preferred, then the selector, then the stored initial XML.
            // Without any of these the result is null.
            if (CrQueryView?.QueryView != null)
            {
                EnsureDataAreaNameActivePlanningSystemIsSpecified();
                stateXml = CrQueryView.QueryView.getStateXml(typeProperties);
            }
            else if (CrSelector?.BicsSelector != null)
            {
                stateXml = CrSelector.BicsSelector.getStateXml(typeProperties);
            }
            else if (!string.IsNullOrEmpty(QvNavStateXmlInitial))
            {
                stateXml = QvNavStateXmlInitial;
            }

            return stateXml;
        }

        private void EnsureDataAreaNameActivePlanningSystemIsSpecified()
        {
            // As this functionality here is done in the backend, it is important that the design
            // time builds dependencies to include the xml property DATA_AREA.
            // The designtime relies on the backend added a specific NodeMemento for this property!!
            if (DataSourceInfo?.SystemInfo == null)
            {
                return;
            }
            if (ModelApplication?.PlanningSystemDesignTime?.SystemInfo == null)
            {
                return;
            }
            if (CrQueryView?.QueryView == null)
            {
                return;
            }
            IServiceDescription queryViewServiceDescription = ((IService)CrQueryView.QueryView).getServiceDescription();
            if (queryViewServiceDescription == null)
            {
                return;
            }
            Map queryViewExtension = queryViewServiceDescription.getPropertiesExt();
            if (queryViewExtension == null)
            {
                return;
            }

            // For example, a data source on a system whose alias matches the design-time planning
            // system gets "AREAWITHPARAMS" when a planning model exists and "DEFAULT" otherwise.
            // Every other data source uses its own alias.
            string dataAreaName = DataSourceInfo.SystemInfo.Alias;
            bool bothPlanningSystems = DataSourceInfo.SystemInfo.Alias == ModelApplication.PlanningSystemDesignTime.SystemInfo.Alias;
            if (bothPlanningSystems)
            {
                // the backend (see dramevel.ip.bi.pioneer.core.handler.CrCmdAssign#doExecute, AssignMessagesToBics)
                // assumes that "AREAWITHPARAMS" is used to indicate an area for a parameterized planning model
                if (ModelApplication.PlanningModel != null)
                {
                    dataAreaName = "AREAWITHPARAMS";
                }
                else // double planning, non-parameterized
                {
                    dataAreaName = "DEFAULT";
                }
            }

            queryViewExtension.put("DATA_AREA", dataAreaName);
        }

        /// <summary>
        /// Reads the xml contents and completes the following namespaces:
        /// - <see cref="ModelApplication"/>
        /// - <see cref="DataProviderManager"/>
        /// </summary>
        /// <param name="lNode">Named "DataProvider"</param>
        public void Deserialize(XmlNode lNode)
        {
            // A missing or unparsable FillableNumber is stored as -1.
            int fillInNumber;
            if (int.TryParse(CoUtils.GetNodeValueAsString(lNode, "FillableNumber"), out fillInNumber))
            {
                NumberFillInTemplate = fillInNumber;
            }
            else
            {
                NumberFillInTemplate = -1;
            }

            bool boolean;
            // Once a stored data-entry value has been read, IsInitial is cleared, so
            // AssignQueryViewFinish does not overwrite it with the query view's state.
            if (bool.TryParse(CoUtils.GetNodeValueAsString(lNode, REFRESH_DATA_ENTRY_ENABLED), out boolean))
            {
                RefreshDataEntryEnabled.BoolValue = boolean;
                RefreshDataEntryEnabledIsInitial = false;
            }

            boolean = false;
            if (bool.TryParse(CoUtils.GetNodeValueAsString(lNode, PROPERTY_CLEANED), out boolean))
            {
                Cleaned.BoolValue = boolean;
            }

            boolean = false;
            if (bool.TryParse(CoUtils.GetNodeValueAsString(lNode, RESET_DATA_SOURCE), out boolean))
            {
                ResetDataSource.BoolValue = boolean;
            }

            // The variable is not reset before this parse; TryParse overwrites it in either case.
            if (bool.TryParse(CoUtils.GetNodeValueAsString(lNode, RESET_DATA_SOURCE_AND_TABLE_DESIGN), out boolean))
            {
                ResetDataSourceAndTableDesignRules.BoolValue = boolean;
            }

            // Create DataSourceInfo from Xml
            XmlNode dataSourceInfoNode = CoUtils.GetNode("DataSourceInfo", lNode);

            if (dataSourceInfoNode != null)
            {
                // Id is preferred. BoeID is the fallback key for creating the data source info.
                string lDataSourceValue = CoUtils.GetNodeValueAsString(dataSourceInfoNode, "Id");

                if (string.IsNullOrEmpty(lDataSourceValue))
                {
                    lDataSourceValue = CoUtils.GetNodeValueAsString(dataSourceInfoNode, "BoeID");
                }

                if (!string.IsNullOrEmpty(lDataSourceValue))
                {
                    IDataSourceInfo lDataSource = new CoDataSourceInfo(lDataSourceValue);
                    lDataSource.Deserialize(dataSourceInfoNode);
                    // The system info gets this application's context id. In precalculation mode
                    // it is no longer treated as a BOE data source. A provider id without a
                    // provider object is resolved from the manager's SystemInfoProviders.
                    if (lDataSource.SystemInfo != null)
                    {
                        lDataSource.SystemInfo.ContextId = ModelApplication.ConnectivityContext.ContextId;
                        if (CrSession.Instance.PrecalculationMode)
                        {
                            lDataSource.SystemInfo.IsBoeDataSource = false;
                        }

                        if (!string.IsNullOrEmpty(lDataSource.SystemInfo.SystemInfoProviderId) &&
                            lDataSource.SystemInfo.SystemInfoProvider == null)
                        {
                            lDataSource.SystemInfo.SystemInfoProvider = DataProviderManager.SystemInfoProviders?.FirstOrDefault(p => p.SystemId == lDataSource.SystemInfo.SystemInfoProviderId);
                        }

                        CrSession.Instance.ConnectionManager.SetSystemRuntimeId(lDataSource.SystemInfo);
                    }
                    // SetDataSourceInfo unassigns any service and fires the assignment events. It
                    // also sets the initial XML, which the view header handling below may replace.
                    SetDataSourceInfo(lDataSource);
                }
                else
                {
                    // The warning tells a missing value apart from an empty one.
                    string what = lDataSourceValue == null ? "NULL" : "String.Empty";

                    CoLogger.Write("Deserialize: 'lDataSourceValue' is " + what, CoLogger.Severity.Warning);
                }
            }

            // A deserialized provider starts offline until a refresh is requested.
            SyncRequested = false;

            // The initial statexml ist only used by the first BiWs (legacy). 
            // In case of a dynamically created iView and after restart, 
            // The prestored DataSource was used or the datasource was set new after restart and the 'real' initial statexml was lost...

            // Do not read the restart state here to ensure user specific restart state!
            // User specific restart state is read on demand if the restart state is empty!
            XmlNode bicsViewHeader = CoUtils.GetNode(BICS_VIEW_HEADER, lNode);
            if (bicsViewHeader != null)
            {
                // A compressed header holds the whole view as text. It is decompressed and becomes
                // both the initial and the restart state.
                if (bicsViewHeader.Attributes["compressed"] != null &&
                    bicsViewHeader.Attributes["compressed"].Value.ToLower().Equals("true"))
                {
                    string compressedXml = bicsViewHeader.InnerText;
                    QvNavStateXmlInitial = CoCompressorUtil.Decompress(compressedXml);
                    QvNavStateXmlInitial = RemoveNamespace(QvNavStateXmlInitial, bicsViewHeader.NamespaceURI);
                    QvNavStateXmlRestart = QvNavStateXmlInitial;
                }
                else
                {
                    XmlNode bicsView = CoUtils.GetNode("BICS_VIEW", bicsViewHeader);
                    if (bicsView != null)
                    {
                        string bicsViewXml = bicsView.OuterXml;
                        // The XML declaration is rebuilt from the header's attributes. For
                        // example, a header with version="1.0" yields `<?xml version="1.0"?>`
                        // followed by the BICS_VIEW outer XML. Serialize writes these attributes
                        // in this form.
                        StringBuilder sb = new StringBuilder(bicsViewXml.Length + 100);
                        sb.Append("<?xml");
                        foreach (XmlAttribute attribute in bicsViewHeader.Attributes)
                        {
                            sb.Append(" " + attribute.OuterXml);
                        }
                        sb.Append("?>");
                        sb.Append(bicsViewXml);

                        QvNavStateXmlInitial = sb.ToString();
                        QvNavStateXmlInitial = RemoveNamespace(QvNavStateXmlInitial, bicsView.NamespaceURI);
                        QvNavStateXmlRestart = QvNavStateXmlInitial;
                    }

                    // TABLE_DESIGN becomes the table design XML that AssignQueryViewFinish applies
                    // once.
                    bicsView = CoUtils.GetNode("TABLE_DESIGN", bicsViewHeader);
                    if (bicsView != null)
                    {
                        string bicsViewXml = bicsView.OuterXml;
                        StringBuilder sb = new StringBuilder(bicsViewXml.Length + 100);
                        sb.Append(bicsViewXml);
                        QvTableDesignXmlInitial = sb.ToString();
                        QvTableDesignXmlInitial = RemoveNamespace(QvTableDesignXmlInitial, bicsView.NamespaceURI);
                    }

                    // For a reset data source, the EXCEPTIONS node wrapped in BICS_VIEW replaces
                    // the initial XML. The restart XML keeps the full view.
                    if (ResetDataSource.BoolValue)
                    {
                        bicsView = CoUtils.GetNode("EXCEPTIONS", bicsViewHeader);
                        if (bicsView != null)
                        {
                            string bicsViewXml = bicsView.OuterXml;
                            StringBuilder sb = new StringBuilder(bicsViewXml.Length + 100);
                            sb.Append("<BICS_VIEW>");
                            sb.Append(bicsViewXml);
                            sb.Append("</BICS_VIEW>");
                            QvNavStateXmlInitial = sb.ToString();
                            QvNavStateXmlInitial = RemoveNamespace(QvNavStateXmlInitial, bicsView.NamespaceURI);
                        }
                    }
                }
            }

            // Comments are read from a child of the same node and replace the current list.
            Comments = CrCommentsXMLSerializer.DeserializeCommentsFromChildOfNode(lNode, this);
        }

        /// <summary>
        /// Only the exact text ` xmlns="&lt;uri&gt;"` is removed; the XML is not parsed. For
        /// example, with uri "urn:x", `&lt;A xmlns="urn:x"&gt;` becomes `&lt;A&gt;`.
        /// </summary>
        private string RemoveNamespace(string iXml, string iNamespaceUri)
        {
            string ns = @" xmlns=""" + iNamespaceUri + @"""";
            return iXml.Replace(ns, "");
        }

        /// <summary>
        /// The clone gets a fresh key from the manager and a cloned data source info. Its initial
        /// state is the current state with variables and hidden state.
        /// </summary>
        public object Clone()
        {
            string newKey = ModelApplication.DataProviderManager.GeneratedNewDpKey();

            ICrDataProvider newDataProvider = new CrDataProvider(Parent, newKey);
            newDataProvider.SetDataSourceInfo((IDataSourceInfo)DataSourceInfo.Clone());

            // This overrides the BicsQvXml that SetDataSourceInfo set on the clone.
            newDataProvider.QvNavStateXmlInitial = GetCurrentStateXml(StateXmlType.WithVariablesOmitState);
            newDataProvider.SyncRequested = SyncRequested;
            newDataProvider.InstantiationFailed = InstantiationFailed;

            // Restart state and reapply flag are copied only from a provider that is requested and
            // not failed, and only when state XML exists.
            if (SyncRequested && !InstantiationFailed && !string.IsNullOrEmpty(newDataProvider.QvNavStateXmlInitial))
            {
                // We don't know if the dataprovider already has been read, so we ALWAYS set InRestartReapplyNavStateAfterSubmit 
                // to true and let AssignFirstQueryViewCompletely decide whether to reapply state or 
                // not using the boolean DataProvider.RefreshDataEntryEnabledIsInitial 
                newDataProvider.QvNavStateXmlRestart = newDataProvider.QvNavStateXmlInitial;
                newDataProvider.InRestartReapplyNavStateAfterSubmit = true;
            }

            return newDataProvider;
        }

        /// <summary>
        /// The checks run in priority order, and the first that matches wins. For example, a
        /// requested provider whose creation failed with NOT_AVAILABLE shows the not-found text
        /// with the data source name and system id.
        /// </summary>
        public string GetInplaceMessage()
        {
            string message = "";


            if (mDataSourceInfo == null)
            {
                message = CoLanguageOptions.GetLocalizedText("msg.GridInplaceNoDs", "no Data Source assigned");
            }
            else if (mCleaned.BoolValue)
            {
                message = CoLanguageOptions.GetLocalizedText("msg.DataCleaned", "Data have been removed. Please log on to the data source system and refresh to see the data.");
            }
            else if (!mSyncRequested)
            {
                message = CoLanguageOptions.GetLocalizedText("msg.GridInplaceNotRefres", "refresh not yet requested");
            }
            else if (mInstantiationFailed)
            {
                // A result other than UNSPECIFIED provides its own localized text. Without one, a
                // generic open failure naming system and data source is shown.
                if (LastCreationResult != null && LastCreationResult != CrServiceCreationResult.UNSPECIFIED)
                {
                    if (LastCreationResult == CrServiceCreationResult.NOT_AVAILABLE)
                    {
                        message = CoLanguageOptions.GetLocalizedText("msg.DataSourceNotFoundOnServer", "Data source {0} was not found on system {1}", mDataSourceInfo?.DisplayName, DataSourceInfo?.SystemInfo?.SystemId);
                    }
                    else
                    {
                        message = LastCreationResult.GetInplaceMessage(ModelApplication.BicsApplication.getSettings().getLocalizationService());
                    }
                }
                else
                {
                    message = CoLanguageOptions.GetLocalizedText("msg.GridInplaceOpenDsFai", "unable to open Data Source: {0}, {1}", mDataSourceInfo.SystemInfo.SystemName, mDataSourceInfo.Name);
                }
            }
            else if (!mAssignedFinished)
            {
                message = CoLanguageOptions.GetLocalizedText("msg.GridInplaceAssNotFin", "Data Source assignment not finished");
            }
            else if (CrQueryView == null)
            {
                message = CoLanguageOptions.GetLocalizedText("msg.GridInplaceDsOpening", "Opening Data Source ...");
            }
            else if (!CrQueryView.IsVariableProcessorSubmitted())
            {
                message = CoLanguageOptions.GetLocalizedText("msg.GridInplaceUnsubVar", "there are unsubmitted variables");
            }
            else if (NoDataAvailableForAttributeView())
            {
                message = CoLanguageOptions.GetLocalizedText("msg.RsStateNotAvailable.AttrView", "No applicable data found. Add any dimension to rows or columns.");
            }
            else
            {
                message = CrQueryView.GetResultSetState().GetInplaceMessage();
            }

            // Every in-place message is logged at verbose level.
            CoLogger.Write(message, CoLogger.Severity.Verbose, AoPluginLogCategory.Default);

            return message;
        }

        /// <summary>
        /// Only IDeprecatedHanaOdbcSystemInfo and IHttpSystemInfo are checked. An empty structure 0
        /// means no data. An exception while reading it counts as not empty.
        /// </summary>
        private bool NoDataAvailableForAttributeView()
        {
            if (CrQueryView?.DataProvider?.DataSourceInfo == null)
            {
                return false;
            }
            ISystemInfo systemInfo = CrQueryView.DataProvider.DataSourceInfo.SystemInfo;
            if (systemInfo is IDeprecatedHanaOdbcSystemInfo || systemInfo is IHttpSystemInfo)
            {
                try
                {
                    if (CrQueryView.QueryView.getStructure(0).getMembers().size() == 0)
                    {
                        return true;
                    }
                }
                catch (Exception) //No Dimension in rowStructure (fills button currently)
                {
                    return false;
                }
            }
            return false;
        }


        /// <summary>
        /// Listeners get a RedisplayNecessary event carrying this provider. Unpausing the redisplay
        /// and a NOT_AVAILABLE creation result both use it.
        /// </summary>
        public void RaiseRedisplayNecessary()
        {
            OnModelChangedEvent(new CrDataProviderEventArgs(CrDataProviderEventType.RedisplayNecessary, this));
        }

        /// <summary>
        /// The display text comes from DisplayDescription, not from GetDescription.
        /// </summary>
        public override string GetDisplayText()
        {
            return DisplayDescription;
        }

        public override string GetObjectType()
        {
            return CoLanguageOptions.GetLocalizedText("lbl.DataSource", "Data Source");
        }

        /// <summary>
        /// Uses the current key/text display setting for this provider, then the query view's key,
        /// then the default. The key in brackets is appended when a query view exists and its
        /// description differs from DisplayDescription.
        /// </summary>
        public string GetDataSourceKeyText(string iDefaultText = "")
        {
            string returnText = iDefaultText;
            String lText = CoDisplayUtils.GetText(CoDisplayUtils.CurrentKeyTextDisplay, this);
            if (string.IsNullOrEmpty(lText))
            {
                lText = CoDisplayUtils.GetText(CoeKeyTextDisplay.Key, CrQueryView);
            }
            if (!string.IsNullOrEmpty(lText))
            {
                returnText = lText;
            }
            if (CrQueryView != null && GetDescription() != DisplayDescription && Key != null)
            {
                returnText = returnText + " [" + Key.StringValue + "]";
            }
            return returnText;
        }

        /// <summary>
        /// Same as GetDataSourceKeyText, but always asks for the text first instead of the current
        /// display setting.
        /// </summary>
        public string GetDataSourceText(string iDefaultText = "")
        {
            string returnText = iDefaultText;
            String lText = CoDisplayUtils.GetText(CoeKeyTextDisplay.Text, this);
            if (string.IsNullOrEmpty(lText))
            {
                lText = CoDisplayUtils.GetText(CoeKeyTextDisplay.Key, CrQueryView);
            }
            if (!string.IsNullOrEmpty(lText))
            {
                returnText = lText;
            }
            if (CrQueryView != null && GetDescription() != DisplayDescription && Key != null)
            {
                returnText = returnText + " [" + Key.StringValue + "]";
            }
            return returnText;
        }

        /// <summary>
        /// Both flags are recomputed from scratch. The loop stops early once a master and a
        /// dependent grid have both been found.
        /// </summary>
        public void UpdateAxisSharingInfo()
        {
            _dataProviderContainsDependent = false;
            mDataProviderContainsMaster = false;
            foreach (CrModelItem item in ItemList)
            {
                if (item is CrModelItemGrid grid)
                {
                    if (grid.IsDependent)
                    {
                        _dataProviderContainsDependent = true;
                    }
                    if (grid.IsMaster)
                    {
                        mDataProviderContainsMaster = true;
                    }
                    if (mDataProviderContainsMaster && _dataProviderContainsDependent)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Forwards assignment and removal as model events, so views bound to this provider can
        /// react.
        /// </summary>
        public virtual void OnQueryViewAssigned()
        {
            CrDataProviderEventArgs args = new CrDataProviderEventArgs(CrDataProviderEventType.QueryViewAssigned, this);
            OnModelChangedEvent(args);
        } // function OnQueryViewAssigned

        public virtual void OnBeforeQueryViewRemove()
        {
            CrDataProviderEventArgs args = new CrDataProviderEventArgs(CrDataProviderEventType.BeforeQueryViewRemove, this);
            OnModelChangedEvent(args);
        }

        public virtual void OnQueryViewResultSetChanged(CoEventArgs iEventArgs)
        {
            OnModelChangedEvent(iEventArgs);
        } // function OnQueryViewResultSetChanged

        public virtual void OnSelectorChanged(CoEventArgs iEventArgs)
        {
            OnModelChangedEvent(iEventArgs);
        } // function OnSelectorChanged

        /// <summary>
        /// Query view and selector changes both go through OnQueryViewResultSetChanged;
        /// OnSelectorChanged is not called from this class.
        /// </summary>
        private void EhCrQueryViewChanged(CoEventArgs iEventArgs)
        {
            OnQueryViewResultSetChanged(iEventArgs);
        } // function EhCrQueryViewChanged

        private void EhCrSelectorChanged(CoEventArgs iEventArgs)
        {
            OnQueryViewResultSetChanged(iEventArgs);
        }

        /// <summary>
        /// special function that handles only DataSourceInfo reassign if results from a submit of variable process variable changes as well 
        /// because Query and DataSource might differ
        /// </summary>
        /// <param name="eventArgs">CoPropertyBase.VALUE_CHANGED</param>
        protected override void EhPropertyChangedEvent(CoEventArgs eventArgs)
        {
            // Only the reset-with-table-design property is handled here, and only while the query
            // view is not ready. All events then reach the base handler.
            CoPropertyBase.EventArgs lEventArgs = eventArgs as CoPropertyBase.EventArgs;
            if (lEventArgs != null
                && (lEventArgs).Property.Name.Equals(RESET_DATA_SOURCE_AND_TABLE_DESIGN))
            {
                if (!IsQueryViewReady())
                {
                    object objValue = (lEventArgs).Property.Value;
                    bool boolValue;

                    // Switching on moves the initial XML into the backup and clears both initial
                    // and restart XML, so the next refresh starts from the data source's stored
                    // state.
                    if (objValue is bool && (boolValue = (bool)objValue))
                    {
                        // true to reset inital sate xml which should be applied on next refresh
                        mQvNavStateXmlBeforeInitialRefresh = QvNavStateXmlInitial;
                        QvNavStateXmlInitial = null;
                        QvNavStateXmlRestart = null;
                    }
                    else if (objValue is bool && !(boolValue = (bool)objValue))
                    {
                        // Set value to previous value
                        if (mQvNavStateXmlBeforeInitialRefresh != null)
                        {
                            QvNavStateXmlInitial = mQvNavStateXmlBeforeInitialRefresh;
                            QvNavStateXmlRestart = mQvNavStateXmlBeforeInitialRefresh;
                        }
                    }
                }
            }
            base.EhPropertyChangedEvent(eventArgs);
        }

        /// <summary>
        /// Both models are mapped to their data providers. Two models with no provider never count
        /// as the same.
        /// </summary>
        public static bool IsOfSameDataProvider(ICoModel iFirstModel, ICoModel iSecondModel)
        {
            bool ret = false;
            ICrDataProvider provider1 = CrTypes.Instance.TryGetDataProvider(iFirstModel);
            ICrDataProvider provider2 = CrTypes.Instance.TryGetDataProvider(iSecondModel);
            if (provider1 != null && provider2 != null && provider1.Equals(provider2))
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Falls back to ToString when no data source is assigned.
        /// </summary>
        public string GetName()
        {
            string name = ToString();
            if (mDataSourceInfo != null)
            {
                name = mDataSourceInfo.GetName();
            }
            return name;
        }

        /// <summary>
        /// Query view text wins when it is not empty. Otherwise the data source text is used, or ""
        /// when there is none.
        /// </summary>
        public string GetText()
        {
            string dsText = "";
            string vwText = "";

            if (mDataSourceInfo != null)
            {
                dsText = mDataSourceInfo.GetText();
            }

            if (mCrQueryView != null)
            {
                vwText = mCrQueryView.GetText();
            }

            if (String.IsNullOrEmpty(vwText))
            {
                return dsText;
            }
            else
            {
                return vwText;
            }
        }

        public CrPresentable GetPresentable(IInfoObject iInfoObject)
        {
            CrPresentable presentable = null;

            // Attributes are cached under their container characteristic's name. Info objects that
            // are neither attributes nor characteristics return null.
            IAttribute attribute = iInfoObject as IAttribute;
            if (attribute != null)
            {
                ICharacteristic characteristic = attribute.getAttributeContainer() as ICharacteristic;
                Dictionary<string, CrPresentable> dictionary;
                if (!mAttributePresentables.TryGetValue(characteristic.getName(), out dictionary))
                {
                    dictionary = new Dictionary<string, CrPresentable>();
                    mAttributePresentables.Add(characteristic.getName(), dictionary);
                }

                if (!dictionary.TryGetValue(attribute.getName(), out presentable))
                {
                    presentable = new CrPresentable(iInfoObject);
                    dictionary.Add(attribute.getName(), presentable);
                }

                // The cached presentable is kept, but it is pointed at the newest info object
                // instance.
                presentable.BicsInfoObject = iInfoObject;
            }
            else if (iInfoObject is ICharacteristic)
            {
                if (!mCharacteristicPresentables.TryGetValue(iInfoObject.getName(), out presentable))
                {
                    presentable = new CrPresentable(iInfoObject);
                    mCharacteristicPresentables.Add(iInfoObject.getName(), presentable);
                }

                presentable.BicsInfoObject = iInfoObject;
            }

            return presentable;
        }

        /// <summary>
        /// New dictionaries are created, so presentables handed out earlier are not changed.
        /// </summary>
        public void ClearPresentables()
        {
            mCharacteristicPresentables = new Dictionary<string, CrPresentable>();
            mAttributePresentables = new Dictionary<string, Dictionary<string, CrPresentable>>();
        }

        public void UpdateNewLinesEnabled()
        {
            bool newLinesAreEnabled = false;
            if (CrQueryView?.QueryView != null)
            {
                bool isDataEntryQueryView = CrQueryView.QueryView.isDataEntryEnabled();
                // A query view without data entry, or a provider inside a grid container, never
                // allows new lines.
                if (!isDataEntryQueryView || DataProviderIsInGridContainer)
                {
                    _areNewLinesEnabled = false;
                    return;
                }
                // New lines also need a data-entry rows axis without an active hierarchy. Without
                // a result set or rows axis the flag ends up false.
                IRsAxis rowsAxis = CrQueryView.GetResultSet()?.getRowsAxis();
                if (rowsAxis != null)
                {
                    bool isDataEntryRowAxis = rowsAxis.isDataEntryEnabled();
                    bool isHierarchyActive = rowsAxis.getAxis().isHierarchyActive();
                    newLinesAreEnabled = isDataEntryQueryView && isDataEntryRowAxis && !isHierarchyActive;
                }
            }
            _areNewLinesEnabled = newLinesAreEnabled;
        }

        /// <summary>
        /// Only asks whether the query view supports data entry. It does not check the current
        /// data-entry state as UpdateNewLinesEnabled does.
        /// </summary>
        public bool AreNewLinesPossible()
        {
            bool newLinesPossible = false;
            if (CrQueryView?.QueryView != null)
            {
                newLinesPossible = CrQueryView.QueryView.supportsDataEntry();
            }
            return newLinesPossible;
        }

        private void OverwriteDefaultMemberAccessModeForHana()
        {
            if (CrQueryView?.QueryView == null)
            {
                return;
            }

            if (DataSourceInfo.SystemInfo.SystemType != SystemType.HANA_SYSTEM
                && DataSourceInfo.SystemInfo.SystemType != SystemType.HANA_SYSTEM
                && DataSourceInfo.SystemInfo.SystemType != SystemType.HTTP
                && DataSourceInfo.SystemInfo.SystemType != SystemType.HANA_SYSTEM)
            {
                return;
            }

            // Each characteristic that supports member access modes and offers MODE_POSTED_VALUES
            // is switched to that mode. Other characteristics keep their current mode.
            IUnmodifiableList characteristics = CrQueryView.QueryView.getCharacteristicsExt();
            int numCharacteristics = characteristics.size();
            for (int positionOfCharacteristic = 0; positionOfCharacteristic < numCharacteristics; positionOfCharacteristic++)
            {
                IInfoObjectMemberAccessor infoObjectMemberAccessor =
                    characteristics.get(positionOfCharacteristic) as IInfoObjectMemberAccessor;
                if (infoObjectMemberAccessor?.supportsMemberAccessModes() == true && infoObjectMemberAccessor.getMemberAccessModes() != null)
                {
                    if (infoObjectMemberAccessor.getMemberAccessModes().get("MODE_POSTED_VALUES") is
                        IMemberAccessMode modePostedValues)
                    {
                        infoObjectMemberAccessor.setMemberAccessMode(modePostedValues);
                    }
                }
            }
        }

        /// <summary>
        /// The candidate is only stored here. SaveDocumentFilter writes it to the backend.
        /// </summary>
        public void SetDocumentFilterCandidate(string iDocumentFilter)
        {
            mDocumentFilterCandidate = iDocumentFilter;
        }

        public string GetDocumentFilterCandidate()
        {
            return mDocumentFilterCandidate;
        }

        /// <summary>
        /// Save candidate for a document filter in backend.
        /// </summary>
        /// <returns>returns true on successfull saving</returns>
        public bool SaveDocumentFilter()
        {
            // Nothing is saved without document support or without a pending candidate.
            if (!CrDocumentApplicationService.IsBwDocumentsSupported())
            {
                return false;
            }

            if (mDocumentFilterCandidate == null)
            {
                return false;
            }

            var success = CrDocumentApplicationService.SetDocumentFilter(this, mDocumentFilterCandidate);

            // The candidate is cleared only after a successful save, so a failed save can be tried
            // again.
            if (success)
            {
                mDocumentFilterCandidate = null;
            }

            return success;
        }

        /// <summary>
        /// Xml serialisation
        /// </summary>
        /// <param name="cWriter"></param>
        /// <param name="iIncludePrompts"></param>
        /// <param name="iBicsCompression"></param>
        public void Serialize(XmlWriter cWriter, bool iIncludePrompts, bool iBicsCompression)
        {
            // Elements are written in this order: key, fill-in number, data-entry flag, cleaned
            // flag, the optional reset flags, data source info, synchronization state, view header
            // and comments. Deserialize reads them by name.
            cWriter.WriteStartElement(cXMLDataProvider);

            cWriter.WriteElementString(CrDataProvider.PROPERTY_KEY, Key.StringValue);
            cWriter.WriteElementString("FillableNumber", NumberFillInTemplate.ToString());
            cWriter.WriteElementString(CrDataProvider.REFRESH_DATA_ENTRY_ENABLED, RefreshDataEntryEnabled.BoolValue.ToString());
            cWriter.WriteElementString(CrDataProvider.PROPERTY_CLEANED, Cleaned.BoolValue.ToString());

            if (ResetDataSourceAndTableDesignRules.BoolValue)
            {
                cWriter.WriteElementString(RESET_DATA_SOURCE_AND_TABLE_DESIGN, ResetDataSourceAndTableDesignRules.BoolValue.ToString());
                // Writing the table-design reset also sets ResetDataSource on this provider. With
                // both flags true, the view header block below is skipped.
                mResetDataSource.BoolValue = true; // Rule memento includes new Datasources...
            }
            if (ResetDataSource.BoolValue)
            {
                cWriter.WriteElementString(CrDataProvider.RESET_DATA_SOURCE, ResetDataSource.BoolValue.ToString());
            }

            // IDataSourceInfo <= CoDataSourceInfo
            if (DataSourceInfo != null)
            {
                // The data source info writes its own element, which Deserialize later reads as
                // DataSourceInfo.
                DataSourceInfo.Serialize(cWriter);
            }

            if (DimensionSynchronizationState != null)
            {
                DimensionSynchronizationState.Serialize(cWriter);
            }

            // Serialize the queryView statexml to the dp-node of the document.
            // This procedure is decided with regard to several user cases (EN-49213):
            //      1. Case Token allTables=true
            //          for a planning or normal oview all datasources were serialized with the current navigation state and saved as ruleset 
            //          => at this point the oview was not built
            //      2. Case Token allTables=false
            //          for oviews not yet built. This is only indicated by DataProvider.ResetDataSource flag.
            //          This happens during case rules with select option "State of data source".

            // planning: this is not true in case of having rules at hand with "state of the data providers" (ruleset #1902)
            if (!ResetDataSource.BoolValue || !ResetDataSourceAndTableDesignRules.BoolValue)
            {
                // A reset data source stores only its table design plus the EXCEPTIONS node, not
                // the full navigation state.
                if (ResetDataSource.BoolValue)
                {
                    string exceptionsXml = string.Empty;
                    string tableDesignXml;
                    if (CrQueryView?.QueryView != null)
                    {
                        tableDesignXml = CrQueryView.QueryView.getModuleManager().getTableDesignManager().getStateXml();

                        // the variables node is not needed
                        string bicsView = GetCurrentStateXml(StateXmlType.WithoutVariables);
                        // The EXCEPTIONS node is cut out as text. For example, in
                        // "<A><EXCEPTIONS>x</EXCEPTIONS></A>" the start is 3, the end is 16 plus
                        // 13 = 29, and the 26 characters between them are the whole EXCEPTIONS
                        // node.
                        if (bicsView.Length > 0)
                        {
                            int beginOfExceptionsNode = bicsView.IndexOf("<EXCEPTIONS>");
                            if (beginOfExceptionsNode > -1)
                            {
                                int endOfExceptionsNode = bicsView.IndexOf("</EXCEPTIONS>");
                                if (endOfExceptionsNode > -1)
                                {
                                    endOfExceptionsNode = endOfExceptionsNode + "</EXCEPTIONS>".Length;
                                    exceptionsXml = bicsView.Substring(beginOfExceptionsNode, endOfExceptionsNode - beginOfExceptionsNode);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without a live query view, the table design read at deserialization is
                        // written back unchanged.
                        tableDesignXml = QvTableDesignXmlInitial;
                    }

                    if (!string.IsNullOrEmpty(tableDesignXml))
                    {
                        // Everything up to and including "?>" is dropped, so the raw table design
                        // can sit inside the header element.
                        int index = tableDesignXml.IndexOf("?>");
                        cWriter.WriteStartElement(BICS_VIEW_HEADER);
                        if (index > -1)
                        {
                            // cut off the read access drivers xml version tag, if present
                            tableDesignXml = tableDesignXml.Substring(index + 2);
                        }
                        tableDesignXml = tableDesignXml + exceptionsXml;

                        cWriter.WriteRaw(tableDesignXml);
                        cWriter.WriteEndElement();
                    }
                }
                else
                {
                    // The full view state is written, with variables only when prompts are
                    // included.
                    string viewData = GetCurrentStateXml(iIncludePrompts
                        ? StateXmlType.WithVariables
                        : StateXmlType.WithoutVariables);
                    if (!string.IsNullOrEmpty(viewData))
                    {
                        // The compressed form sets compressed="true", which Deserialize checks
                        // before decompressing.
                        if (iBicsCompression || ModelApplication.CompressBicsStateXml)
                        {
                            cWriter.WriteStartElement(BICS_VIEW_HEADER);
                            cWriter.WriteAttributeString("compressed", "true");
                            string compressedXml = CoCompressorUtil.Compress(viewData);
                            cWriter.WriteRaw(compressedXml);
                        }
                        else
                        {
                            // Turns the declaration into header attributes. For example, `<?xml
                            // version="1.0" encoding="UTF-8"` splits into "<?xml", which has no
                            // "=" and is skipped, then version=1.0 and encoding=UTF-8 with quotes
                            // removed.
                            int index = viewData.IndexOf("?>");
                            string[] xmlVersionAttributes = viewData.Substring(0, index).Split(' ');

                            cWriter.WriteStartElement(BICS_VIEW_HEADER);
                            for (int i = 0; i < xmlVersionAttributes.Length; i++)
                            {
                                string[] tmp = xmlVersionAttributes[i].Split('=');
                                if (tmp.Length == 2)
                                {
                                    cWriter.WriteAttributeString(tmp[0], tmp[1].Replace("\"", ""));
                                }
                            }
                            viewData = viewData.Substring(index + 2);
                            cWriter.WriteRaw(viewData);
                        }
                        cWriter.WriteEndElement();
                    }
                }
            }

            // Comments are written inside the DataProvider element, where Deserialize looks for
            // them.
            CrCommentsXMLSerializer.SerializeCommentsToWriter(Comments, cWriter);

            cWriter.WriteEndElement();
        }

        /// <summary>
        /// Is BICS ICustomTextSupport interface implemented for backend processes and used for modeled queries?
        /// </summary>
        /// <returns>true, if implemented</returns>
        public bool IsBicsICustomTextSupportUsed()
        {
            // Characteristics are checked first, then every member of every structure. The first
            // object with custom text returns true.
            if (CrQueryView?.QueryView == null)
            {
                return false;
            }

            IUnmodifiableList characteristics = CrQueryView.QueryView.getCharacteristicsExt();
            for (int index = 0; index < characteristics.size(); index++)
            {
                object member = characteristics.get(index);
                if (member is ICustomTextSupport ctSupportedObject && ctSupportedObject.hasCustomText())
                {
                    return true;
                }
            }

            IUnmodifiableList structures = ((ISelector)CrQueryView.QueryView).getStructures();
            for (int index = 0; index < structures.size(); index++)
            {
                IInfoObjectMemberAccessor structure = (IInfoObjectMemberAccessor) structures.get(index);
                if (structure != null)
                {
                    List members = structure.getMembers();
                    for (int i = 0; i < members.size(); i++)
                    {
                        object member = members.get(i);
                        if (member is ICustomTextSupport ctSupportedObject && ctSupportedObject.hasCustomText())
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Are hierarchies used in the modeled queries which have been generated from ad-hoc hierarchy rule sets?
        /// </summary>
        /// <returns>true, if at least one is used</returns>
        public bool IsAdhocHierarchiesUsed()
        {
            if (CrQueryView?.QueryView == null)
            {
                return false;
            }

            // A characteristic whose hierarchy is transient counts as using an ad-hoc hierarchy.
            IUnmodifiableList characteristics = CrQueryView.QueryView.getCharacteristicsExt();
            for (int index = 0; index < characteristics.size(); index++)
            {
                object member = characteristics.get(index);
                if (member is IQvCharacteristic ctOfMemberCharacteristic && ctOfMemberCharacteristic.getHierarchy() != null && ctOfMemberCharacteristic.getHierarchy().isTransient())
                {
                    return true;
                }
            }

            return false;
        }

        public bool HasNewTableDesignFormulas()
        {
            if (CrQueryView?.QueryView == null)
            {
                return false;
            }

            ITableDesignManager tableDesignManager = CrQueryView.QueryView.getModuleManager().getTableDesignManager();
            if (tableDesignManager == null)
            {
                return false;
            }

            // Only formula operations are examined, from the last one to the first. Without
            // operations or formulas the result is false.
            ITdNamedOperationCollection operations = tableDesignManager.getOperations();
            if (operations == null || operations.size() == 0)
            {
                return false;
            }

            ITableDesignOperationSubList operationList = operations.getSubList(TdOperationGroupType.FORMULA);

            if (operationList == null || operationList.size() == 0)
            {
                return false;
            }

            Iterator it = operationList.reverseIterator();
            while (it.hasNext())
            {
                ITableDesignOperationFormula operation = it.next() as ITableDesignOperationFormula;
                if (operation != null)
                {
                    // Show warning for everything except SDTs
                    if (operation.getAddress() != null && !(operation.getAddress() is ITableDesignSemanticDataCell))
                    {
                        return true;
                    }

                    // A formula counts as new if it has no formula line or if any of its variables
                    // addresses something other than a semantic data cell. An operation address
                    // that is not a semantic data cell counts as well.
                    TableDesignFormulaDescription formula = (TableDesignFormulaDescription) operation.getValue();
                    if (formula != null)
                    {
                        if (formula.getFormulaLine() == null)
                        {
                            return true;
                        }

                        Iterator varIterator = formula.getVariableList().iterator();
                        while (varIterator.hasNext())
                        {
                            ITableDesignFormulaVariable var = (ITableDesignFormulaVariable) varIterator.next();
                            if (var?.getAddress() != null && !(var.getAddress() is ITableDesignSemanticDataCell))
                            {
                                return true;
                            }
                        }

                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Falls back to GetName, and so to ToString, when no data source is assigned.
        /// </summary>
        public string GetDisplayName()
        {
            if (mDataSourceInfo != null)
            {
                return mDataSourceInfo.GetDisplayName();
            }
            return GetName();
        }

        /// <summary>
        /// See <see cref="VersionsManager.StartEditModeOfPublicVersion"/> for further information.
        /// </summary>
        /// <param name="versionNames"></param>
        /// <returns></returns>
        private bool EnsurePublicVersionsInEditMode(HashSet<string> versionNames)
        {
            // Stops at the first unknown version or failed edit-mode start. Versions handled
            // before that stay in edit mode. An empty set returns true.
            VersionsManager versionManager = CrSession.Instance.ActiveApplication?.SacVersionsManager;
            if (versionManager == null)
            {
                return false;
            }

            foreach (string versionName in versionNames)
            {
                CrModelVersion version = versionManager.GetVersionByVersionId(this, versionName);
                if (version == null)
                {
                    return false;
                }

                // Only public versions not yet in edit mode are started. Private versions are left
                // alone.
                if (version.IsPublic && !version.IsInPublicEditMode)
                {
                    if (!versionManager.StartEditModeOfPublicVersion(this, version))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Tries to save the DP of all in edit mode
        /// </summary>
        /// <param name="iWithMessages"></param>
        /// <param name="iDiscardInvalidValues"></param>
        /// <param name="iIgnoreCleanFlag"></param>
        /// <returns></returns>
        public bool SacSaveEditModeOfPublicVersions(bool iWithMessages, bool iDiscardInvalidValues, bool iIgnoreCleanFlag)
        {
            // The manager's save method is passed as the action for every public version in edit
            // mode. Without a version manager the result is false.
            VersionsManager versionManager = CrSession.Instance.ActiveApplication?.SacVersionsManager;
            if (versionManager == null)
            {
                return false;
            }

            return TriggerVersionManagerActionForAllVersionsInEditMode(versionManager.SaveEditModeOfPublicVersion, iWithMessages, iDiscardInvalidValues, iIgnoreCleanFlag);
        }

        /// <summary>
        /// Tries to discard the DP of all in edit mode
        /// </summary>
        /// <returns></returns>
        public async Task<bool> SacDiscardEditModeOfPublicVersionsAsync()
        {
            VersionsManager versionManager = CrSession.Instance.ActiveApplication?.SacVersionsManager;
            if (versionManager == null)
            {
                return false;
            }

            bool discardingSuccess = TriggerVersionManagerActionForAllVersionsInEditMode(versionManager.DiscardEditModeOfPublicVersion);
            // The cached version list is refreshed after discarding, whether or not discarding
            // succeeded.
            await versionManager.UpdateCachedVersionsListOfDataProviderAsync(this).ConfigureAwait(false);
            return discardingSuccess;
        }

        /// <summary>
        /// In case the admin dialog has been opened after public versions had been entered to the model application,
        /// these versions are routed to the backend using the version manager function.
        /// In case versions are deselected in the dialog, they will ensure that the qryview is replaced by one without to edit mode
        /// </summary>
        /// <param name="versionManagerAction"></param>
        /// <param name="withMesages"></param>
        /// <param name="discardInvalidValues"></param>
        /// <param name="ignoreCleanFlag"></param>
        /// <param name="revertUnsaveableSacVersions"></param>
        /// <returns></returns>
        private bool TriggerVersionManagerActionForAllVersionsInEditMode(Func<ICrDataProvider, CrModelVersion, bool> versionManagerAction, bool withMesages = false, bool discardInvalidValues = false, bool ignoreCleanFlag = false, bool revertUnsaveableSacVersions = false)
        {
            // The versions come from PlanningCheck, not from this provider. Every public version
            // in edit mode gets the action, and one failure makes the result false without
            // stopping the loop.
            List<CrModelVersion> versionsInPublicEditMode = PlanningCheck.Instance.GetSacVersionsInEditMode();

            bool lSuccess = true;
            foreach (CrModelVersion version in versionsInPublicEditMode)
            {
                if (version.IsPublic && version.IsInPublicEditMode)
                {
                    if (!versionManagerAction(this, version))
                    {
                        lSuccess = false;
                    }
                }
            }

            return lSuccess;
        }
    }
}
