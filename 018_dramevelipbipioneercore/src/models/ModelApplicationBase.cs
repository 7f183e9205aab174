/*
 * Serves as the abstract base for a model application that owns the managers for data providers,
 * planning objects, variables, items, variants, versions and users. It routes their model-changed
 * events into one handler. The constructor creates these managers around the instance, calls the
 * virtual Init to create the item manager, and sets up the design-time and runtime planning system
 * properties. A connectivity context can be assigned only once per instance, and it supplies the
 * BICS application. Most other members are virtual hooks with neutral defaults for subclasses,
 * plus verbose logging and ordering of models by dependence.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using DrameVel.Cof.Framework.Extensions;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.core.models.SAC.Users;
using dramevel.ip.bi.pioneer.core.models.SAC.Versions;
using dramevel.ip.bi.pioneer.core.models.variants;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.TimeoutActions;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.models
{
    [Serializable]
    public abstract class ModelApplicationBase : CrModelBase
    {
        #region Properties

        protected ITimeoutActionsFactory TimeoutActionsFactory { get; set; } = null;

        protected List<TimeoutAction> TimeoutActions { get; set; } = null;

        protected bool ProcessFirstRefreshDone;

        protected CrDataArea PlanningDataArea;

        public bool ToBeDeleted { get; set; }

        public CoPropertySystemInfo PlanningSystemDesignTime { get; protected set; }
       

        /// <summary>
        /// Name given to the PlanningSystemDesignTime property object in the constructor.
        /// </summary>
        public const string KeyPlanningSystemDesignTime = "PlanningSystemDesignTime";

        /// <summary>
        /// Created in the constructor without an owner and without a change handler, unlike its
        /// design-time counterpart.
        /// </summary>
        public CoPropertySystemInfo PlanningSystemRuntime { get; }

        public const string KeyPlanningSystemRuntime = "PlanningSystemRuntime";

        public bool PreventCleaning { get; set; }

        /// <summary>
        /// Property referring to one of the two document implementations of an MS office application
        /// </summary>
        public virtual ICrOfficeDocument Document => null;

        /// <summary>
        /// Document related information
        /// </summary>
        public CrDocumentInfo DocumentInfo { get; set; }


        public string DocumentNameStatistics { get; set; }

        public CrDataProviderManager DataProviderManager { get; }

        public CrPlanningObjectManager PlanningObjectManager { get; }

        public CrVariableContainer VariableContainer { get; }

        public CrItemManager ItemManager { get; protected set; }

        public CrVariantsManager VariantsManager { get; }

        public VersionsManager SacVersionsManager { get; }

        public UsersManager SacUsersManager { get; }

        public string RuntimeId { get; }

        /// <summary>
        /// Null while no connectivity context has been assigned.
        /// </summary>
        public override IApplicationBase BicsApplication => ConnectivityContext?.BicsApplication;


        private CrConnectivityContext _connectivityContext;
        /// <summary>
        /// each model and each case of a university should have it's own connectivityContext.
        /// but for the technical transition, multiple models might use the same connectivityContext.
        /// </summary>
        public CrConnectivityContext ConnectivityContext
        {
            get { return _connectivityContext; }
            // Works as a set-once value. Null and the current instance are ignored. Any different
            // second context throws InvalidOperationException, so an app never switches context
            // after the first assignment.
            protected set
            {
                if (value == null || ReferenceEquals(_connectivityContext, value))
                    return;
                if (_connectivityContext != null)
                    throw new InvalidOperationException($"Context with id '{_connectivityContext.ContextId}' has already been set to app with id {RuntimeId}");
                _connectivityContext = value;
            }
        }

        /// <summary>
        /// Flag that indicates whether or not the new feature 'Logout' can be activated for this application.
        /// </summary>
        public bool IsLogoutPossible
        {
            get
            {
                // False when there is no context, no connection list, or an empty list.
                return ConnectivityContext?.ConnectionList != null && ConnectivityContext.ConnectionList.Count > 0;
            }
        }

        /// <summary>
        /// Shared by all instances and incremented atomically to build each RuntimeId.
        /// </summary>
        private static int _appNumber = 0;

        public virtual ICrBicsResultSetFormatConfiguration BicsResultSetFormatConfiguration { get; protected set; }

        /// <summary>
        /// Also called from OnModelChangedEvent, with default arguments, when one of the prompt or
        /// refresh related properties changes.
        /// </summary>
        public abstract void AssignConnectivityContext(bool skipEnsureStyles = false);

        public virtual bool HasSapFormula()
        {
            return false;
        }

        public bool IsPlanningDataAreaNull()
        {
            return PlanningDataArea == null;
        }
        #endregion

        #region Constructors
        protected ModelApplicationBase(string key = null)
            : base(key)
        {
            // The counter is formatted with at least two digits, so the third app gets WB-03 and
            // the hundredth gets WB-100. Interlocked keeps the numbers unique when apps are
            // created on several threads.
            RuntimeId = $"WB-{Interlocked.Increment(ref _appNumber):00}";

            DataProviderManager = new CrDataProviderManager(this);
            PlanningObjectManager = new CrPlanningObjectManager(this);
            VariableContainer = new CrVariableContainer(this);
            VariantsManager = new CrVariantsManager(this);
            // The versions and users managers take DataProviderManager, so it must be created
            // before them.
            SacVersionsManager = new VersionsManager(DataProviderManager);
            SacUsersManager = new UsersManager(DataProviderManager);
            // Init is virtual and runs inside this constructor, so an override executes before the
            // derived class's own constructor body.
            Init();

            PlanningSystemDesignTime = new CoPropertySystemInfo
            {
                Name = KeyPlanningSystemDesignTime,
                Owner = this
            };
            // Only the design-time property forwards changes to EhPropertyChangedEvent.
            // SetPlanningSystemDesignTime attaches the handler again when it replaces the system
            // info.
            PlanningSystemDesignTime.PropertyChangedEvent += EhPropertyChangedEvent;

            PlanningSystemRuntime = new CoPropertySystemInfo
            {
                Name = KeyPlanningSystemRuntime,
            };

            PlanningSystemDesignTime.Owner = this;

            DataProviderManager.ModelChangedEvent += OnModelChangedEvent;
            PlanningObjectManager.ModelChangedEvent += OnModelChangedEvent;
            VariableContainer.ModelChangedEvent += OnModelChangedEvent;

            // ItemManager is set only by Init, so an override that leaves it null also leaves item
            // changes unobserved.
            if (ItemManager != null)
                ItemManager.ModelChangedEvent += OnModelChangedEvent;
        }

        #endregion

        #region Methods

        public bool ResetPlanningModelOnChange = true;

        /// <summary>
        /// The base implementation always returns true; subclasses override it per document type.
        /// </summary>
        public virtual bool BeforePlanDataReset()
        {
            return true;
        }

        public virtual bool BeforePlanDataSave()
        {
            return true;
        }

        public virtual string GetRangeContentAsCsv(string rangeName, string delimiter, string newLine)
        {
            return null;
        }

        public virtual string[] GetRangeList(string startsWith)
        {
            return null;
        }

        public virtual bool BeforeFirstPromptDisplayVba(string[] dpNames)
        {
            return false;
        }

        /// <summary>
        /// The base implementation reports 1 as the highest document version.
        /// </summary>
        public virtual int GetDocVersionMax()
        {
            return 1;
        }

        public virtual void AfterDocumentSaveAttempt()
        {
        }

        public virtual void Logout(bool forceLogout = true)
        {
        }

        public virtual void BeforeWorkbookSave()
        {
        }

        /// <summary>
        /// The base implementation never handles first prompts and leaves forcePrompts unchanged.
        /// </summary>
        protected virtual bool BeforeFirstPromptsDisplay(List<string> aliases, ref bool forcePrompts)
        {
            return false;
        }

        public virtual bool IsChangingAllowed()
        {
            return true;
        }

        public virtual string ResolveAddress(string address)
        {
            return null;
        }

        /// <summary>
        /// An override that does not call the base must create ItemManager itself; otherwise it
        /// stays null and the constructor skips its event subscription.
        /// </summary>
        protected virtual void Init()
        {
            ItemManager = new CrItemManager(this);
        }

        /// <summary>
        /// Logs the data providers and the planning objects contained in the workbook.
        /// </summary>
        internal void LogDataProvidersAndPlanningObjects()
        {
            // Returns before building any text unless verbose logging is on, because the tables
            // require enumerating every data provider and planning object.
            if (!CoLogger.IsLogged(CoLogger.Severity.Verbose))
                return;

            var firstMessage = @"Data providers contained in workbook: ";
            if (DataProviderManager != null && DataProviderManager.Count > 0)
            {
                // Each provider becomes one anonymous-typed row, rendered with ToTabularString
                // after a blank line.
                firstMessage += "\r\n\r\n" + DataProviderManager.Select(d => new
                {
                    d.Key,
                    d.DataSourceInfo.Id,
                    d.DataSourceInfo.BoeCuid,
                    d.DataSourceInfo.SystemInfo.SystemId,
                    Container = d.DataSourceInfo.SystemInfo.SystemId,
                    d.DataSourceInfo.SystemInfo.SystemType,
                    ContainerType = d.DataSourceInfo.SystemInfo.BoeCuid
                }).ToTabularString();
            }
            else
                firstMessage += "none";

            CoLogger.Write(firstMessage, CoLogger.Severity.Verbose);

            var secondMessage = @"Planning objects contained in workbook: ";
            if (PlanningObjectManager != null && PlanningObjectManager.Count > 0)
            {
                // Planning objects are listed the same way, keyed by the string value of their
                // key.
                secondMessage += "\r\n\r\n" + PlanningObjectManager.Select(p => new
                {
                    p.Key.StringValue,
                    p.ObjectInfo.Id,
                    p.ObjectInfo.SystemInfo.SystemId,
                    Container = p.ObjectInfo.SystemInfo.SystemId,
                    p.ObjectInfo.SystemInfo.SystemType
                }).ToTabularString();
            }
            else
                secondMessage += "none";

            CoLogger.Write(secondMessage, CoLogger.Severity.Verbose);
        }

        public virtual void OnDocumentPrepareForChange()
        {
        }

        public virtual void OnDocumentChangeFinished()
        {
        }

        public virtual void OnDocumentFinallyAfterChange()
        {
        }

        public virtual Color? GetStyleColor(QvException.AlertLevel alertLevel, CreExceptionFormatType formatType)
        {
            return null;
        }

        //WRAPPER ++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++

        public bool CheckNewValues(bool withMessages = true, bool discardInvalidValues = false, bool ignoreCleanFlag = false)
        {
            // Delegates to the data provider manager and forwards ignoreCleanFlag.
            return DataProviderManager.CheckNewValues(true, false, ignoreCleanFlag);
        }

        //WRAPPER --------------------------------------------------------------------------------------------------------

        public virtual List<ICrModel> SortModelsByDependence(List<ICrModel> modelList)
        {
            // Data providers are moved to the front by inserting each at index 0. This reverses
            // their relative order, while the other models keep theirs. For example, A, D1, B, D2
            // with D1 and D2 as providers becomes D2, D1, A, B.
            List<ICrModel> sorted = new List<ICrModel>();

            foreach (ICrModel m in modelList)
            {
                if (m is ICrDataProvider)
                    sorted.Insert(0, m);
                else
                    sorted.Add(m);
            }
            return sorted;
        }

        internal void SetPlanningSystemDesignTime(ISystemInfo systemInfo)
        {
            // The change handler is removed only when the current system info is local with an
            // unknown type. The new info is then assigned and the handler attached.
            if (this.PlanningSystemDesignTime.SystemInfo.IsLocal
                && PlanningSystemDesignTime.SystemInfo.SystemType == SystemType.Unknown)
                this.PlanningSystemDesignTime.PropertyChangedEvent -= EhPropertyChangedEvent;

            this.PlanningSystemDesignTime.SystemInfo = systemInfo;
            this.PlanningSystemDesignTime.PropertyChangedEvent += EhPropertyChangedEvent;

        }

        public override void OnModelChangedEvent(CoEventArgs eventArgs)
        {
            if (eventArgs is CoPropertyBase.EventArgs ea)
            {
                var p = ea.Property;
                // A change to any of these four properties reassigns the connectivity context
                // before the base handler runs.
                if (p.Name == "ForcePromptOnInitialRefresh" ||
                    p.Name == "StorePromptsInDocument" ||
                    p.Name == KeyPropertyRefreshOnOpen ||
                    p.Name == "MergeVariables")
                {
                    AssignConnectivityContext();
                }
            }

            base.OnModelChangedEvent(eventArgs);
        }

        /// <summary>
        /// Property key names. KeyPropertyRefreshOnOpen is also one of the names that trigger
        /// AssignConnectivityContext.
        /// </summary>
        public const string KeyPlanningModel = "PlanningModel";

        public const string KeyPlanningStartMode = "PlanningModeSetToChangeMode";

        public const string KeyCellLocking = "CellLocking";
        public const string KeyPropertyRefreshOnOpen = "RefreshOnOpen";
        public const string KeyPropertyIsCurrentlyCleaning = "IsCurrentlyCleaning";
        public const string KeyPropertyVariantDpAlias = "VariantDpAlias";
        public const string KeyPropertySubsequentRefreshDefault = "SubsequentRefreshDefault";
        public const string KeyPropertyRefreshPlanningObjectsOnRefreshAll = "RefreshPlanningObjectsOnRefreshAll";

        #endregion
    }
}
