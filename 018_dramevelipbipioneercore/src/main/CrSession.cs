/*
 * Builds and holds the session state shared by the add-in: the active model application, the
 * connectivity contexts, the client user, the global BICS session anchor and an API command
 * processor. GetBicsAppDescription turns configuration settings into BICS application properties,
 * and CreateBicsApplication builds an application from that description. CallbackStart and
 * CallbackEnd keep a nesting count around calls into the add-in. Failures inside nested callbacks
 * are kept in ExceptionStore and thrown later, and a failure in the outermost call shows an error
 * dialog and disables the add-in. Init1 must run after the base initialisation: it wires profiling
 * listeners, the statistics adaptor and the NCo3 session provider, then fills and closes the API
 * command processor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.Versioning;

using java.globals;
using java.util;

using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.service.connection;
using dramevel.ip.bi.@base.service.connection.impl;
using dramevel.ip.bi.@base.service.logging;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.session.impl;

using JavaBicsImpl.dramevel.ip.bi.@base.application.service.rfcproxy;

using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.ui;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.serializing;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.logging;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.comobject;
using dramevel.ip.bi.pioneer.core.messagehandling;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.core.launcher;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.Connections.Http.Rest;
using dramevel.ip.bi.pioneer.core.Connections.Management;
using dramevel.ip.bi.pioneer.core.Connections.Rfc;
using dramevel.ip.bi.pioneer.core.Configuration;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.Profiling;
using dramevel.ip.bi.pioneer.core.profiling.adapters;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;


using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

using dramevel.ip.bi.bundle.bics.classic;

using dramevel.ip.bi.pioneer.core.Connections.Interfaces;



using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Profiling;

using Microsoft.Win32;
using IConnectionManager = dramevel.ip.bi.pioneer.core.Connections.Interfaces.IConnectionManager;
using dramevel.ip.bi.analysis.api.main;

namespace dramevel.ip.bi.pioneer.core.main
{
    /// <summary>
    /// Abstract session that a host-specific subclass completes by supplying its UI services,
    /// serializers and application type. The single instance is stored in the base class's static
    /// slot through SetInstance, so CoSession and CrSession hand out the same object.
    /// </summary>
    public abstract class CrSession
        : CoSession, ICoreSession
    {
        /// <summary>
        /// Created on the first outermost CallbackEnd and reused after that, so the setting object
        /// is not built again for every callback.
        /// </summary>
        private UiCommonConfiguration _uiCommonConfigurationForCallback;
        /// <summary>
        /// To register to SU Physical Unit Processing Listener related 
        /// events in profiling service 
        /// </summary>
        private CrInaSupaListener _inaSupaListener;
        /// <summary>
        /// Created, together with _inaSupaListener, only by RegisterListeners; it stays null until
        /// client profiling has been on at least once.
        /// </summary>
        private CrAdoProfilingEventAdapter _adoAdapter;
        /// <summary>
        /// Filled lazily by the BicsFactory getter. Setting it to null makes the next read create a
        /// fresh factory.
        /// </summary>
        private CrBicsFactory _bicsFactory;
        /// <summary>
        /// Filled lazily by FormatHelper on first use.
        /// </summary>
        private CrFormatHelper _formatHelper;
        /// <summary>
        /// Guards the one-time office layer setup in GetBicsAppDescription. It is set to true
        /// before the try, so a setup that throws is not tried again on later calls.
        /// </summary>
        private bool _bicsPropertiesInitialized = false;
        /// <summary>
        /// Built in Init1 around the RFC connection manager's session provider and also published
        /// to RfcProxyGlobals, so the RFC proxy layer uses the same provider.
        /// </summary>
        private CrNco3SessionProvider _nco3SessionProvider;

        /// <summary>
        /// Temporary override set by WithConnectivityContext. While it is set it wins over the
        /// active application's context in ActiveConnectivityContext.
        /// </summary>
        private CrConnectivityContext _tempConnectivityContext;

        /// <summary>
        /// Renamed from "_sessionAnchor" to conflict-proof with cof
        /// </summary>
        private ISessionAnchorBase _globalSessionAnchor = null;
        /// <summary>
        /// Cache for GetOpenServicesConnectivityContext. Changing ActiveApplication clears it, so
        /// the next request resolves it again for the new application.
        /// </summary>
        protected CrConnectivityContext _connectivityContextForOpenServices;

        /// <summary>
        /// In csvbws the WinForms.Form is used as an invoker object, e.g. for the local message UI
        /// </summary>
		public Form Form { get; set; } = new Form();

        // Contains a list of configured multi provider runtime ids
        // with corresponding virtual key figure ids extracted from TOPOLOGY.
        // This information is required to display variable translations
        // correctly. It is needed in the following context:
        // If an user is logged-in with a user name starting with an asterisk (*),
        // it is checked, whether the user has appropriate rights on the dp via the
        // RSBOE_CHECK_D_DP_EXIST function. As we currently use the method DoInfoDp
        // for that the normally sent properties are not sent and virtual qiantities
        // is loaded correctly. This results in errors when firing variables as the
        // translations are not correct as they are sent by DoInfoDp but replaced by
        // the calls DoDoElementaryPropertiesValues with virtual quantities unknown
        // for the BIC server. With the TOPOLOGY of currently selected query view
        // we can extract the correct ids with which these elementary properties are
        // accessable.
        // We extract this data here already. At the moment we assume that these
        // calls are done synchronously. If we want to parallelize in the future
        // we might have to change that.
        public List<RsAoObjXref> TlogoXrefList { get; } = new List<RsAoObjXref>();
        // *******************************************************************

        /// <summary>
        /// This property indicates in which working mode a Query View will be opened when the user completes the Tools > Applications dialog, 
        /// or pastes data into a data source.
        /// </summary>
        public WorkingModes WorkingModeOfCurrentlyOpeningDocument { get; set; } = WorkingModes.Unknown;

        /// <summary>
        /// Forwards to the configuration singleton; the property holds no copy of its own.
        /// </summary>
        public VariableConfiguration VariableConfiguration => VariableConfiguration.Instance;

        /// <summary>
        /// Interop objects cached by key for GetInternalComObject. Only the "PIONEER" key ever
        /// causes an entry to be created.
        /// </summary>
        protected Dictionary<string, object> _interopDic = new Dictionary<string, object>();
        /// <summary>
        /// Stays null until GetUser first runs; the User property reads it without creating it.
        /// </summary>
        protected CrUser _user;
        /// <summary>
        /// Created in Init1; it stays null if profiling setup throws before this point.
        /// </summary>
        protected CrStatisticAdaptor _statisticAdaptor;
        protected ISystemInfoGetter _systemInfoGetter;
        protected ISacSystemSelectorService _sacSystemSelectorService;
        protected IMessageUi _messageUi;
        protected IDataSourceSelector _dataSourceSelector;
        protected IShowClosingDialog _showClosingDialog;
        protected IVariableProcessing _variablePromptService;

        /// <summary>
        /// Handler for events from OfficeApp.  
        /// </summary>
        public List<IApplicationEventHandler> AppEventHandlerList { get; } = new List<IApplicationEventHandler>();

        /// <summary>
        /// API command processor that is independent from the command element
        /// (since the API does not support shortcuts)
        /// API calls should not run into UI collisions since there is
        ///   either no visual feedback like messages, popups waitcursor, statusbar
        ///   or the arbiter is called before and closes the UI
        /// </summary>
        protected CoCommandProcessor _commandProcessorAPI = null;

        /// <summary>
        /// Indicates whether the Add-in has encountered a fatal error and is inactive
        /// </summary>
        protected bool _disabled = false;
        /// <summary>
        /// Counter behind GetNextVirtualKey. It starts at 0, so the first key handed out is "VK_1".
        /// </summary>
        protected int _lastNumber;
        protected CrModelApplication _activeApplication = null;

        /// <summary>
        /// Protected so that only subclasses can be built. Nothing is registered here; the instance
        /// becomes global only through SetInstance.
        /// </summary>
        protected CrSession()
            : base()
        {
        }

        /// <summary>
        /// Casts the base class's static slot. It gives null if nothing has been set, and it throws
        /// InvalidCastException if the stored session is not a CrSession.
        /// </summary>
        public new static CrSession Instance
        {
            get
            {
                return (CrSession)CoSession._instance;
            }
        }

        /// <summary>
        /// Logs only whether the argument is null, then replaces the shared static instance.
        /// Passing null clears it.
        /// </summary>
        public static void SetInstance(CrSession instance)
        {
            CoLogger.Write("CrSession.SetInstance called with " + (instance == null ? "NULL iInstance" : "not NULL"));
            CoSession._instance = instance;
        }

        /// <summary>
        /// Raised by OnDisableAddin with a null sender after Disable has set the disabled flags.
        /// </summary>
        public event CommonEventHandler DisableAddin;

        #region CrUser
        /// <summary>
        /// Does not create the user; it returns null until GetUser has run once.
        /// </summary>
        public CrUser User
        {
            get
            {
                return _user;
            }
        }
        #endregion

        /// <summary>
        /// Setting this property also drops the cached open-services context, because that context
        /// may belong to the previous application.
        /// </summary>
        public CrModelApplication ActiveApplication
        {
            get
            {
                return _activeApplication;
            }
            set
            {
                // Assigning the same instance again returns early, so nothing is logged and the
                // open-services cache is kept.
                if (ReferenceEquals(value, _activeApplication))
                {
                    return;
                }

                CoLogger.Write(
                    $"Setting active ModelApplication to '{value?.RuntimeId ?? "<none>"}' (WB: {value?.DocumentName?.StringValue ?? "<none>"})."
                        + $" Existing: '{_activeApplication?.RuntimeId ?? "<none>"}' (WB: {_activeApplication?.DocumentName?.StringValue ?? "<none>"})");

                _activeApplication = value;
                // Forces GetOpenServicesConnectivityContext to look up a context again on its next
                // call.
                _connectivityContextForOpenServices = null;
            }
        } // ActiveApplication

        /// <summary>
        /// The temporary context from WithConnectivityContext wins. Otherwise the active
        /// application's context is used, and the result is null when neither exists.
        /// </summary>
        public CrConnectivityContext ActiveConnectivityContext
            => _tempConnectivityContext ?? ActiveApplication?.ConnectivityContext;

        public CrStatisticAdaptor StatisticAdaptor => _statisticAdaptor;

        public SynchronizationContext UiContext { get; set; }

        public Properties BicsApplicationProperties { get; set; }
        
        public ICrOfficeApplication OfficeApplication
        {
            get; set;
        }
       
        public CultureInfo OriginalCultureInfo { get; set; }

        /// <summary>
        /// Filled lazily by GetConnectionManager; its setter is private, so that method is the only
        /// place that sets it.
        /// </summary>
        public IConnectionManager ConnectionManager { get; private set; }

        /// <summary>
        /// Property that is used to store the state of all touched BICS applications in case of a session timeout error recovery.
        /// </summary>
        public CrRuntimeApplicationState AppStateStoreForErrorRecovery { get; set; }

        /// <summary>
        /// Indicates whether precalculation mode takes place (creation of currencies symbols cache with a first fetch of result set at workbook opening time)
        /// </summary>
        public bool PrecalculationMode { get; set; }

        /// <summary>
        /// Host-supplied service. The abstract members from here to ShowMessageUi are implemented
        /// by each concrete session.
        /// </summary>
        public abstract ISystemInfoGetter SystemInfoGetter
        {
            get;
        }

        public abstract IDataSourceSelector DataSourceSelector
        {
            get;
        }

        public abstract IShowClosingDialog ShowClosingDialog
        {
            get;
        }

        public abstract IVariableProcessing VariablePromptService
        {
            get;
        }

        public abstract ISacSystemSelectorService ForcedLogonSacSystemSelectorService
        {
            get;
        }

        public abstract IMessageUi MessageUi
        {
            get;
            set;
        }

        public abstract bool ShowMessageUi
        {
            get;
            set;
        }

        /// <summary>
        /// Lazy getter with a replaceable instance. Code that reads this property after a set gets
        /// the injected factory.
        /// </summary>
        public CrBicsFactory BicsFactory
        {
            get
            {
                return _bicsFactory ?? (_bicsFactory = new CrBicsFactory());
            }
            set
            {
                _bicsFactory = value;
            }
        }

        /// <summary>
        /// Gives the cached value only. It does not resolve or validate a context;
        /// GetOpenServicesConnectivityContext does that.
        /// </summary>
        public CrConnectivityContext ConnectivityContextForOpenServices => _connectivityContextForOpenServices;

        public Exception ExceptionStore { get; set; }

        public bool Disabled => _disabled;

        /// <summary>
        /// Created on first read and reused afterwards. GetBicsAppDescription reads its separators
        /// and time format.
        /// </summary>
        public CrFormatHelper FormatHelper
            => _formatHelper ?? (_formatHelper = new CrFormatHelper());

        /// <summary>
        /// Cast of the base messenger. It relies on GetMessengerInternal returning the CrMessenger
        /// singleton.
        /// </summary>
        public new CrMessenger Messenger => (CrMessenger)base.Messenger;

        /// <summary>
        /// Returns the shared handler singleton on every read; the session keeps no reference of
        /// its own.
        /// </summary>
        public IBoeHandler BoeHandler => CrBoeHandler.Instance;

        public CrOfficeAccessor OfficeAccessor { get; set; }

        /// <summary>
        /// Each host supplies its own serializer for a model application.
        /// </summary>
        public abstract CrApplicationSerializing GetNewApplicationSerializing(CrModelApplication app);

        public ISystemInfo PlatformSystem { get; set; }

        public CrLauncherParameters LauncherParameters { get; set; }

        public CoDocumentInfo DocumentInfo { get; set; }

        /// <summary>
        /// Host-specific serializer for interop state. The two flags choose whether the BICS state
        /// XML is compressed and whether prompts are included.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public abstract CrInteropSerializing GetNewInteropSerializing(bool compressBicsStateXml, bool includePrompts
            );

        public bool ClosingDialogCurrentlyDisplayed
        {
            get;
            set;
        }

        /// <summary>
        /// Null until Init1 creates the processor.
        /// </summary>
        public CoCommandProcessor CommandProcessorApi => _commandProcessorAPI;

        public ICancelableAction CancelableAction { get; protected set; }

        /// <summary>
        /// Indicates, whether a NetApi callback is running. It is used in non-WPF environment to disable the Windows.Forms main window that its callback resets the error message count. 
        /// In WPF the messenger dialog stores its error count during the its lifetime.  
        /// </summary>
        public string NetApiCallbackRunning { get; set; }

		/// <summary>
		/// Host-specific type name; ReactivateDocument uses it in its log message.
		/// </summary>
		public abstract string GetApplicationType();

        /// <summary>
        /// Releases the document's application and activates the document again, with a restart
        /// of its data and, if asked, new connections. Only a host whose documents can be
        /// activated again does it; the others log that they cannot.
        /// </summary>
        public virtual void ReactivateDocument(CrModelApplication app, bool withRestart, bool resetConnectivity)
        {
            // The base implementation only logs an error naming the application type and changes
            // nothing; hosts that support reactivation override it.
            CoLogger.Write("Couldn't reactivate document in application type " + GetApplicationType(), CoLogger.Severity.Error);
        }

        /// <summary>
        /// Cast of the base exception helper. It relies on GetExceptionHelperInternal returning a
        /// CrExceptionHelper.
        /// </summary>
        public new CrExceptionHelper ExceptionHelperCr => (CrExceptionHelper)base.ExceptionHelper;

        /// <summary>
        /// This function returns the ApplicationServiceDescription to be used to create and app.
        /// </summary>
        public IApplicationServiceDescription GetBicsAppDescription(StandaloneConnectorLandscape landscape,bool ignoreMasterSystem)
        {
            // Runs the office layer setup and the object factory mappings once per session.
            // BicsApplicationProperties should be assigned before the first call, because the
            // mappings read it here and are never reapplied.
            if (!_bicsPropertiesInitialized)
            {
                _bicsPropertiesInitialized = true;
                try
                {
                    // Any exception from this setup is swallowed, and the description is still
                    // built below.
                    ApplicationFactory.initializeOfficeLayer();
                    ObjectFactoryService.getInstanceBase().addMappings(BicsApplicationProperties, true);
                }
                catch (Exception)
                { }
            }

            // Every description shares the one global session anchor. The cast requires that
            // anchor to be a DefaultSessionAnchor, which GetCreateGlobalBicsSessionAnchor creates.
            DefaultSessionAnchor sessionAnchor = (DefaultSessionAnchor)GetCreateGlobalBicsSessionAnchor();
            IApplicationServiceDescription appServDesc = ApplicationFactory.createApplicationServiceDescription(sessionAnchor);
            appServDesc.setConnectorLandscape(landscape);
            // The master system alias comes from the landscape itself, so the landscape argument
            // must not be null.
            appServDesc.setMasterSystemAlias(landscape.getLandscapeMasterSystemAlias());
            appServDesc.setLoggingService(CrBicsLoggingService.Instance);

            // GetUser creates the client user on first use, so both the user context and the
            // locale come from that cached user.
            appServDesc.setUserContext(GetUser());

            appServDesc.setLocale(GetUser().getLocale());

            // When UTC timestamps are configured, the time zone is forced to UTC; otherwise the
            // description keeps its default.
            if (new DateTimeConfiguration().ShowUtcTimeStampsInDataCells.Value)
            {
                appServDesc.setTimeZone(java.util.TimeZone.getTimeZone("UTC"));
            }
    
            // All later settings are written into this property map of the description, so they
            // travel with it into CreateBicsApplication.
            Map properties = (Map)appServDesc.getPropertiesExt();


            var variableConfig = VariableConfiguration.Instance;
            // Written only when the setting is on; when it is off the key is left out instead of
            // being set to false.
            if (variableConfig.IgnoreCacheForHanaVariableMembers.Value)
                properties.put("PROPERTY_IGNORE_CACHE_FOR_VARIABLE_MEMBERS_HANA", "TRUE");

            // reset PROPERTY_NUMBER_DECIMAL_SEPARATOR_SYMBOL and
            // PROPERTY_NUMBER_GROUP_SEPARATOR_SYMBOL, thus these properties
            // are synchronized with cli and toolbar
            properties.put(ApplicationProperties.PROPERTY_NUMBER_DECIMAL_SEPARATOR_SYMBOL, FormatHelper.DecimalSeparator);
            // Both separators come from FormatHelper, so BICS formats numbers with the same
            // symbols as the client.
            properties.put(ApplicationProperties.PROPERTY_NUMBER_GROUP_SEPARATOR_SYMBOL, FormatHelper.ThousandsSeparator);

            // With ignoreMasterSystem the date mask comes from the client's short date pattern.
            // Otherwise only the time format mask is set, and the date mask is left alone.
            if (ignoreMasterSystem)
            {
                string dateFormat = CrFormatHelper.GetShortDatePatternOfClient();
                properties.put(ApplicationProperties.PROPERTY_DATE_FORMAT_MASK, dateFormat);
            }
            else
            {
                // prevent BICS processing from reading it from the server
                properties.put(ApplicationProperties.PROPERTY_TIME_FORMAT_MASK, FormatHelper.GetBicsTimeSpanFormat());
            }
            // DATA12510 - BICS made an application property out of the request "semantik calculate list-values"
            if (new DataSourceConfiguration().DoNotCumulateListCalculationNullValues.Value)
            {
                properties.put(dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_LISTCALC_CUM_NOT_NULL_ONLY, "X");
            }

            // A second DataSourceConfiguration is created here, and the later checks of table
            // interface, result set limit and hierarchy offset read from it.
            DataSourceConfiguration dataSourceConfig = new DataSourceConfiguration();

            // The table interface is disabled by writing the flag only when the setting is off.
            if (!dataSourceConfig.TableInterface.Value)
            {
                properties.put("DISABLE_TABLEINTERFACE", "TRUE");
            }

            properties.put("CHECK_XML_VERSION", "TRUE");

            UiCommonConfiguration commonUiConfig = UiCommonConfiguration.Instance;

            // Mixed values are passed only when they are on. The text values below are passed only
            // when set, so a null setting leaves the BICS default in place.
            if (commonUiConfig.DisplayMixedValues.Value)
            {
                properties.put(ApplicationProperties.PROPERTY_DISPLAY_MIXED_VALUES, commonUiConfig.DisplayMixedValues.Value.ToString());
            }
            if (commonUiConfig.DisplayValueDiff0.Value != null)
            {
                properties.put(ApplicationProperties.PROPERTY_DISPLAY_VALUE_DIFF0, commonUiConfig.DisplayValueDiff0.Value);
            }
            if (commonUiConfig.DisplayValueMixedValue.Value != null)
            {
                properties.put(ApplicationProperties.PROPERTY_DISPLAY_VALUE_MIXED_VALUE, commonUiConfig.DisplayValueMixedValue.Value);
            }
            if (commonUiConfig.DisplayValueNoAuthorization.Value != null)
            {
                properties.put(ApplicationProperties.PROPERTY_DISPLAY_VALUE_NO_AUTHORIZATION, commonUiConfig.DisplayValueNoAuthorization.Value);
            }
            if (commonUiConfig.DisplayValueNotExist.Value != null)
            {
                properties.put(ApplicationProperties.PROPERTY_DISPLAY_VALUE_NOT_EXIST, commonUiConfig.DisplayValueNotExist.Value);
            }
            if (commonUiConfig.DisplayValueOverflow.Value != null)
            {
                properties.put(ApplicationProperties.PROPERTY_DISPLAY_VALUE_OVERFLOW, commonUiConfig.DisplayValueOverflow.Value);
            }

            ITypedSetting<bool> allowLiteralMemberSelectionsInVariablesHanaSetting = variableConfig.AllowLiteralMemberSelectionsInVariablesHana;
            ITypedSetting<bool> allowLiteralMemberForNodesInHanaSetting = variableConfig.AllowLiteralMemberForNodesInHana;

            // The nodes-follow-literal flag is written only when both literal settings are true,
            // and its value is then always "True".
            if (allowLiteralMemberSelectionsInVariablesHanaSetting.Value
                && allowLiteralMemberForNodesInHanaSetting.Value)
            {
                properties.put("PROPERTY_HANA_NODES_FOLLOW_LITERAL_SETTING", allowLiteralMemberForNodesInHanaSetting.Value.ToString());
            }

            // Unlike the flag above, this one is always written, as "True" or "False" from
            // bool.ToString.
            properties.put("PROPERTY_LITERAL_SINGLE_MEMBER_SELECTIONS_VARIABLES_HANA", allowLiteralMemberSelectionsInVariablesHanaSetting.Value.ToString());

            ITypedSetting<bool> clearHierarchyLevelsOnParameterSubmitHANASetting = variableConfig.ClearHierarchyLevelsOnParameterSubmitHANA;

            // Null check on the setting object itself; when it is absent, the key is left out.
            if (clearHierarchyLevelsOnParameterSubmitHANASetting != null)
            {
                properties.put("CLEAR_HIERARCHY_LEVELS_ON_PARAMETER_SUBMIT_HANA", clearHierarchyLevelsOnParameterSubmitHANASetting.Value.ToString());
            }

            properties.put("RETAIN_UNIT_OF_NULL_HANA", variableConfig.RetainUnitOfNullValuesInHana.Value.ToString());
            properties.put("RETAIN_UNIT_OF_ZERO_HANA", variableConfig.RetainUnitOfZeroValuesInHana.Value.ToString());

            // Null-conditional read: a missing setting or a false value both skip the flag.
            if (variableConfig.AllowFlatPresentationForHierarchyNodeVariables?.Value == true)
                properties.put("VARIABLE_HNV_FLAT_MODE", "TRUE");

            // A negative limit leaves both defaults unset. A value of 0 or more sets the default
            // and the maximum to the same number, for example 500000 gives "500000" for both.
            if (dataSourceConfig.ResultSetSizeLimit.Value >= 0)
            {
                properties.put(IQueryView.__Fields.PROPERTY_RESULT_SET_SIZE_LIMIT_DEFAULT, dataSourceConfig.ResultSetSizeLimit.Value.ToString());
                properties.put(IQueryView.__Fields.PROPERTY_RESULT_SET_SIZE_LIMIT_MAX, dataSourceConfig.ResultSetSizeLimit.Value.ToString());
            }

            // Same rule as above: a negative value leaves the property out, and any value of 0 or
            // more is passed as text.
            if (variableConfig.AllowInvalidVariableValues.Value >= 0)
            {
                properties.put(ApplicationProperties.PROPERTY_ALLOW_INVALID_VARIABLE_VALUES, variableConfig.AllowInvalidVariableValues.Value.ToString());
            }

            properties.put("PROPERTY_REVERSE_VARIABLE_PROCESSING_ORDER_FOR_HANA_FROM_OLD_XML", variableConfig.ReverseVariableProcessingOrderForHanaFromOldXml.Value.ToString());

            // force multi-threaded processing: normally, multi-threaded processing is only activated for big amount of data. 
            // Setting this property, will deactivate that behavior
            properties.put(ApplicationProperties.PROPERTY_MAX_NUMBER_OF_ADDITIONAL_THREADS, "10");

            // activate parallel processing of requests over separate data sources during refresh all invokation
            properties.put("ENABLE_PARALLEL_RESULTSET_FETCH_ACROSS_QUERYVIEWS", "X");

            // plant key figure filed with key figure filed without a member. 
            // In the case of cube structure, a leaf member will be submitted instead of the pseudo filed value used in FC
            if (variableConfig.PreferLeavesOverNodesInInputString.Value)
            {
                properties.put(IQueryView.__Fields.PROPERTY_INPUT_STRING_WITH_LEAF, "X");
            }

            // PreferredDocumentStorage comes from the base session. Only BW storage turns on BICS
            // document support.
            if (PreferredDocumentStorage == CommentStorage.BW)
            {
                properties.put("bics0.documentEnabled", "X");
            }

            string hryLvlHideAutoOffset = dataSourceConfig.HierarchyLevelHideAutoOffset.Value;
            // Both null and the literal "DEFAULT" leave the property unset; any other text is
            // passed to BICS as is.
            if (hryLvlHideAutoOffset != null && hryLvlHideAutoOffset != "DEFAULT")
            {
                properties.put(Registrator.PROPERTY_BICS_HRY_LVL_HIDE_AUTO_OFFSET.getName(), hryLvlHideAutoOffset);
            }

            // In BICS without this property the default is ""=Legacy.
            // But the default in Pioneer Excel (TIP 1570805) is "X"=FallBackToKeyFigures.
            // If we want to change it we must add a corresponding configuration option.
            properties.put(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleDataCellDetails.PROPERTY_CURRENCY_IN_HEADER_IN_PLAN_MODE.getName(), "X");

            // The legacy dynamic member variable behaviour is written only when table design
            // configuration asks for it.
            if (new TableDesignConfiguration().TdLegacyDynamicMemberVariableBehavior.Value)
            {
                properties.put("TD_LEGACY_DYNAMIC_MEMBER_VARIABLE_BEHAVIOR", "X");
            }

            // The description returned is complete and goes to CreateBicsApplication.
            return appServDesc;
        }

        /// <summary>
        /// Thin wrapper: the application is created from a description built by
        /// GetBicsAppDescription.
        /// </summary>
        public IApplicationBase CreateBicsApplication(IApplicationServiceDescription appServiceDesc)
        {
            return ApplicationFactory.createApplication(appServiceDesc);
        }

        [ExcludeFromCodeCoverage]
        public string GetBicsVersionInfo()
        {
            string result;
            Assembly versionInfoSource = null;
            try
            {
                // A load failure is swallowed, which leaves versionInfoSource null and selects the
                // fallback text.
                versionInfoSource = Assembly.Load("BiConsumerServices");
            }
            catch (Exception)
            {
            }

            if (versionInfoSource != null)
            {
                object[] customAttributes = versionInfoSource.GetCustomAttributes(false);
                string fileVersion = string.Empty;
                string title = string.Empty;
                // Every attribute is checked against both types. If several match, the last one of
                // each kind wins, and a missing one leaves an empty string.
                foreach (object attribute in customAttributes)
                {
                    AssemblyFileVersionAttribute fileVersionAttribute = attribute as AssemblyFileVersionAttribute;
                    if (fileVersionAttribute != null)
                    {
                        fileVersion = fileVersionAttribute.Version;
                    }

                    AssemblyTitleAttribute titleAttribute = attribute as AssemblyTitleAttribute;
                    if (titleAttribute != null)
                    {
                        title = titleAttribute.Title;
                    }
                }
                result = "BiConsumerServices " + fileVersion + ", " + title;
            }
            else
            {
                result = "BiConsumerServices could not be loaded!";
            }
            return result;
        }

        /// <summary>
        /// Processes unhandled exceptions that may occur during a call
        /// </summary>
        /// <param name="ex">Exception to be processed</param>
        public virtual void ProcessUnhandledException(Exception ex)
        {
            // At callback depth 0 or 1 the error is shown at once. Two messages, the exception and
            // the generic technical error 102001, are queued at position 0, the dialog is shown,
            // any stored exception is dropped and the add-in is disabled.
            if (CallBackCount <= 1)
            {
                // log and show exception
                var exceptionMessageconfig = new CoMessengerConfig(CoeMessageType.Error, ex) { InsertAtPosition = 0 };
                Instance.Messenger.Add(exceptionMessageconfig);

                var technicalErrorMessageConfig = new CoMessengerConfig(CoeMessageType.Error, 102001) { InsertAtPosition = 0 };
                Instance.Messenger.Add(technicalErrorMessageConfig);

                Instance.MessageUi.ShowErrorDialog(true);
                ExceptionStore = null;

                // Note 1027123: Disable the add-in
                Disable();
            }
            else
            {
                // Inside nested callbacks no UI is shown. The exception is logged and kept,
                // replacing any earlier stored one, for CheckThrowStoredException or the next
                // CallbackStart.
                CoLogger.Write(ex);
                ExceptionStore = ex;
            }
        }

        /// <summary>
        /// Must be paired with CallbackEnd, which decrements the same counter.
        /// </summary>
        public virtual void CallbackStart()
        {
            // Don't remove messages during transition from CallBackCount == 0 to 1
            if (CallBackCount == 0)
            {
                // The cleared-in-user-action flag is reset only when the outermost callback
                // begins, so nested starts do not touch it.
                Messenger.MessagesClearedInUserAction = false;
            }
            // The count is raised before the stored-exception check, so a rethrow below still
            // leaves the count raised.
            CallBackCount++;

            if (ExceptionStore != null)
            {
                CoException coException = ExceptionStore as CoException;
                if (coException != null)
                {
                    // A stored CoException whose tag is a CrExceptionTag with AllowRestart is
                    // rethrown at once, and ExceptionStore keeps it. Every other stored exception
                    // is discarded.
                    if (coException.Tag is CrExceptionTag tag)
                    {
                        if (tag.AllowRestart)
                        {
                            throw coException;
                        }
                    }
                }
                ExceptionStore = null;
            }
        }

        public void CallbackEnd([CallerMemberName]string memberName = "")
        {
            // If messenger should be displayed
            if (CallBackCount <= 1)
            {
                if (_uiCommonConfigurationForCallback == null)
                {
                    _uiCommonConfigurationForCallback = new UiCommonConfiguration();
                }

                // Both the AutoMessagePopup setting and DisplayMessengerDialog must be true.
                if (_uiCommonConfigurationForCallback.AutoMessagePopup.Value
                   && DisplayMessengerDialog)
                {
                    Instance.MessageUi.Show();
                }
            }

            // The decrement comes after the popup check, so the check sees the depth of the
            // callback that is ending.
            CallBackCount--;
        }

        /// <summary>
        /// Amodal variants delegate to the plain callback pair; the culture pack and wait cursor
        /// arguments only matter to overrides.
        /// </summary>
        public virtual void CallbackStartAmodal(CoCultureSwitchPack pack, CoUseWaitCursorEnum waitCursor)
        {
            CallbackStart();
        }

        public virtual void CallbackEndAmodal(CoCultureSwitchPack pack, CoUseWaitCursorEnum waitCursor)
        {
            CallbackEnd("CallbackEndAmodal");
        }

        /// <summary>
        /// The base implementation does nothing; hosts that show a wait cursor override it.
        /// </summary>
        public virtual void StartWaitCursor()
        {
        }

        /// <summary>
        /// Something failed while later callbacks were running:
        /// throw an exception now.
        /// </summary>
        public virtual void CheckThrowStoredException()
        {
            // Clears the store before throwing, so a stored exception is thrown once only.
            if (ExceptionStore == null)
            {
                return;
            }
            Exception eStore = ExceptionStore;
            ExceptionStore = null;

            CoException coException = eStore as CoException;
            if (coException != null)
            {
                // A CoException is rethrown nested together with its own Tag, so restart
                // information in the tag is preserved for callers.
                CoNestedException.ThrowNestedException(coException, coException.Tag);
            }
            else
            {
                CoNestedException.ThrowNestedException(eStore);
            }

        }

        /// <summary>
        /// Processes unhandled exceptions that may occur during a call
        /// </summary>
        /// <param name="ex">Exception to be processed</param>
        public virtual void ProcessUnhandledExceptionForRemoting(Exception ex)
        {
            // The base implementation handles remoting calls exactly like direct ones.
            ProcessUnhandledException(ex);
        }

        public string GetNextVirtualKey()
        {
            // Pre-increment gives sequential keys per session: after two calls the next key is
            // "VK_3".
            _lastNumber++;
            return string.Format("VK_{0}", _lastNumber);
        }

        public override void Init1()
        {
            // Base initialisation runs first, so the messenger and other base services exist
            // before the setup below.
            base.Init1();
            // A failure in profiling setup or in creating the statistics adaptor is logged and
            // does not stop initialisation.
            try
            {
                CoLogger.Write("Calling SetupClientProfilingAdditionalListeners()...", CoLogger.Severity.Verbose);
                SetupClientProfilingAdditionalListeners();
                CoLogger.Write("Finished SetupClientProfilingAdditionalListeners()...", CoLogger.Severity.Verbose);

                CoLogger.Write("Creating CrStatisticAdaptor()...", CoLogger.Severity.Verbose);
                _statisticAdaptor = new CrStatisticAdaptor();
                CoLogger.Write("Created CrStatisticAdaptor()...", CoLogger.Severity.Verbose);
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex.Message + " " + ex.StackTrace, CoLogger.Severity.Error);
            }
                        

            // The RFC connection manager is expected to implement IBwConnectionManager; otherwise
            // the "as" cast gives null and reading SessionProvider throws.
            IBwSessionProvider sessionProvider =
                (CrCofGlobals.ConnectionService.GetConnectionManager(Protocol.Rfc) as IBwConnectionManager).SessionProvider;
            _nco3SessionProvider = new CrNco3SessionProvider(sessionProvider);
            RfcProxyGlobals.Nco3SessionProvider = _nco3SessionProvider;

            // Commands must be added between Create and EndInit; InitCommandProcessorApi does this
            // and can be extended by subclasses.
            _commandProcessorAPI = CrCommandProcessor.Create(CrCommandManager.Instance, false, "API");
            InitCommandProcessorApi();
            _commandProcessorAPI.EndInit();
        }

        public virtual void Disable()
        {
            // Sets the session flag, blocks every command through the shared static switch, then
            // raises DisableAddin.
            _disabled = true;
            CoCommandBase.DisableAllCommands = true;
            OnDisableAddin();
        }

        public virtual void OnDisableAddin()
        {
            DisableAddin?.Invoke(null);
        }

        public CrUser GetUser()
        {
            // The user is created once; later calls return the same object even if the language
            // settings change.
            if (_user != null)
            {  
                return _user;
            }

            _user = new CrUser { Name = "ClientUser", DisplayName = "ClientUser" };

            // for dev culture English should be used instead.
            _user.JavaLocale = string.Compare(
                LocalisationGlobals.Locale.SapUiLanguage,"dev",StringComparison.OrdinalIgnoreCase) == 0
                    ? new Locale("en", RegionInfo.CurrentRegion.TwoLetterISORegionName)
                    : new Locale(LocalisationGlobals.Locale.SapUiLanguage, RegionInfo.CurrentRegion.TwoLetterISORegionName);
            // If that locale cannot be turned into a CultureInfo, the language is taken from
            // FormatHelper's culture instead, with the same region, and the outcome is logged as a
            // warning or an error.
            if (_user.JavaLocale.ToCultureInfo(true) != null)
            {
                CoLogger.Write(
                    $"Created Locale {_user.JavaLocale} from language {LocalisationGlobals.Locale.SapUiLanguage} and region {RegionInfo.CurrentRegion.TwoLetterISORegionName}");
            }
            else
            {
                // createing Locale from language and region did not work => trying to create Locale with standard culture info.
                CoLogger.Write(
                    $"Created Locale {_user.JavaLocale} from language {LocalisationGlobals.Locale.SapUiLanguage} and region {RegionInfo.CurrentRegion.TwoLetterISORegionName}",
                    CoLogger.Severity.Warning);
                CoLogger.Write("Locale.ToCultureInfo returned null. Trying to create Locale with standard culture Info ....",
                               CoLogger.Severity.Warning);
                _user.JavaLocale = new Locale(Instance.FormatHelper.GetCultureInfo().TwoLetterISOLanguageName, RegionInfo.CurrentRegion.TwoLetterISORegionName);

                if (_user.JavaLocale.ToCultureInfo(true) != null)
                {
                    CoLogger.Write(
                        $"Created Locale {_user.JavaLocale} from language {LocalisationGlobals.Locale.SapUiLanguage} and region {RegionInfo.CurrentRegion.TwoLetterISORegionName}",
                        CoLogger.Severity.Warning);
                }
                else
                {
                    CoLogger.Write(
                        $"Created Locale {_user.JavaLocale} from language {LocalisationGlobals.Locale.SapUiLanguage} and region {RegionInfo.CurrentRegion.TwoLetterISORegionName}",
                        CoLogger.Severity.Error);
                    CoLogger.Write("Locale.ToCultureInfo returned null. Expecting Exception ...", CoLogger.Severity.Error);
                }
            }
            // The time zone is the Java default and is set on every path, including the fallback
            // locale path.
            _user.JavaTimeZone = java.util.TimeZone.getDefault();

            return _user;
        }

        public IConnectionManager GetConnectionManager()
        {
            // Created by ConnectionFactory on first call and cached in ConnectionManager.
            return ConnectionManager ?? (ConnectionManager = ConnectionFactory.GetConnectionManager());
        }

        public ISessionAnchorBase GetCreateGlobalBicsSessionAnchor()
        {
            //
            // Return a default global SessionAnchor
            //
            if (_globalSessionAnchor != null)
            {
                return _globalSessionAnchor;
            }


            _globalSessionAnchor = new DefaultSessionAnchor("defaultsessionanchor"); // reRegister false
            UtilitiesConfiguration utilitiesConfig = UtilitiesConfiguration.Instance;

            // SRQZ0E66038 Profiling Session Anchor for BICS           
            if (utilitiesConfig.AbapTrace.Value > 0)
                _globalSessionAnchor.setTraceMode(1);

            _globalSessionAnchor.setProfilingMode(utilitiesConfig.Profiling.Value);


            return _globalSessionAnchor;
        }

        public IDisposable WithConnectivityContext(CrConnectivityContext tempContext)
        {
            // Only one temporary context can be active. A nested call gets null, which a using
            // statement accepts, and the outer context stays until the outer scope is disposed.
            if (_tempConnectivityContext != null)
            {
                return null; // can't set twice
            }

            _tempConnectivityContext = tempContext;

            // Disposing the returned object clears the override, so ActiveConnectivityContext
            // falls back to the active application's context.
            return new Disposable(() => _tempConnectivityContext = null);
        }

        public CrConnectivityContext GetOpenServicesConnectivityContext()
        {
            // A cached context is reused only while it is still valid, and this early return does
            // not register it with the connection manager again.
            if (_connectivityContextForOpenServices?.IsValid() == true)
            {
                return _connectivityContextForOpenServices;
            }

            try
            {
                // Order of fallbacks: a valid active context, then the first context that has a
                // BICS application, then the fixed open-services context.
                var curCtx = Instance.ActiveConnectivityContext;

                if (curCtx?.IsValid() == true)
                {
                    _connectivityContextForOpenServices = curCtx;
                    return _connectivityContextForOpenServices;
                }

                var workingCtx = 
                    CrConnectivityContext.WithBicsApplication().FirstOrDefault();
                if (workingCtx != null)
                {
                    _connectivityContextForOpenServices = workingCtx;
                    return _connectivityContextForOpenServices;
                }
                else
                {
                    //Go for the default context (i.e. ALIAS = '')
                    _connectivityContextForOpenServices =
                        CrConnectivityContext.Get(CrConnectivityContext.IdForOpenServices);
                }
            }
            finally
            {
                // Runs on every path past the cache check, including the early returns, so
                // whichever context was picked is added to the connection manager.
                if (_connectivityContextForOpenServices != null)
                {
                    GetConnectionManager().AddContext(_connectivityContextForOpenServices);
                }
            }


            return _connectivityContextForOpenServices;
        }


        /// <summary>
        /// Please call with KeyGuard!
        /// </summary>
        public override ICoModelPasteable GetPasteable(string refKey, object semanticParent, Type typeInfo)
        {
            ICoModelPasteable result = null;
            // For a tuple element cell the characteristic key is the value returned by the fourth
            // SplitRefKey call, each call working on the remainder left by the one before.
            if (typeInfo == typeof(CrTupleElementCell2))
            { 
                // create new virtual result cell tuple element cell
                CrQueryView qv = Instance.ActiveApplication.GetQueryView(refKey);

                string tempRefKey;
                string remainingKey;
                tempRefKey = CrBicsFactory.SplitRefKey(refKey, out remainingKey);
                tempRefKey = CrBicsFactory.SplitRefKey(remainingKey, out remainingKey);
                tempRefKey = CrBicsFactory.SplitRefKey(remainingKey, out remainingKey);
                tempRefKey = CrBicsFactory.SplitRefKey(remainingKey, out remainingKey);

                CrQvCharacteristic qvChar = qv.GetCharacteristic(tempRefKey);
                if (qvChar != null)
                {
                    result = qvChar;
                }
            }

            // For BICS wrapper types this result replaces any earlier one. A missing query view or
            // wrapper leaves the result unchanged.
            if (typeInfo.IsSubclassOf(typeof(CrBicsBase)))
            {
                CrBicsBase bicsBase = Instance.ActiveApplication.GetQueryView(refKey)?.GetBicsWrapper(refKey, typeInfo);
                if (bicsBase != null)
                {
                    result = bicsBase;
                }
            }

            return result;
        }

        /// <summary>
        /// Gives the cached interop object for a key and creates it only for "PIONEER". Any other
        /// unknown key returns null and is not cached.
        /// </summary>
        public virtual object GetInternalComObject(string key)
        {
            CoLogger.Write("start GetInternalComObject with key: " + key, CoLogger.Severity.Verbose);
            object internalObject = null;
            try
            {
                if (!_interopDic.TryGetValue(key, out internalObject))
                {
                    if ("PIONEER" == key)
                    {
                        internalObject = new CrPioneerInterop();
                        _interopDic.Add(key, internalObject);
                    }
                }

                CoLogger.Write("return internal object: " + (internalObject != null ? internalObject.ToString() : " null"), CoLogger.Severity.Verbose);
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex, CoLogger.Severity.Error);
            }
            return internalObject;
        }

        /// <summary>
        /// Commands the API processor accepts. Overrides can add more but must call base to keep
        /// this set, since Init1 calls EndInit right after.
        /// </summary>
        protected virtual void InitCommandProcessorApi()
        {
            _commandProcessorAPI.AddCommand(new CrCommandNavAddToColumns(_commandProcessorAPI));
            _commandProcessorAPI.AddCommand(new CrCommandNavAddToRows(_commandProcessorAPI, null));
            _commandProcessorAPI.AddCommand(new CrCommandNavAddToFilter(_commandProcessorAPI));
            _commandProcessorAPI.AddCommand(new CoCommandPaste(_commandProcessorAPI));
            _commandProcessorAPI.AddCommand(new CrCommandExecutePlanningFunction(_commandProcessorAPI));
            _commandProcessorAPI.AddCommand(new CrCommandExecutePlanningSequence(_commandProcessorAPI));

            // DataSource Commands
            _commandProcessorAPI.AddCommand(new CrCommandTransferPlanValues(_commandProcessorAPI));
            _commandProcessorAPI.AddCommand(new CrCommandSavePlanValues(_commandProcessorAPI));
            _commandProcessorAPI.AddCommand(new CrCommandResetPlanValues(_commandProcessorAPI));
            _commandProcessorAPI.AddCommand(new CrCommandDiscardClientPlanValues(_commandProcessorAPI));
            _commandProcessorAPI.AddCommand(new CrCommandRefreshAll(_commandProcessorAPI));
            _commandProcessorAPI.AddCommand(new CrCommandLoadBIPComments(_commandProcessorAPI));
            _commandProcessorAPI.AddCommand(new CrCommandRefreshSingleDp(_commandProcessorAPI));
            _commandProcessorAPI.AddCommand(new CrCommandRefreshSinglePlanningObject(_commandProcessorAPI));
            _commandProcessorAPI.AddCommand(new CrCommandRefreshWithPrompt(_commandProcessorAPI));
            _commandProcessorAPI.AddCommand(new CrCommandSingleDpPrompt(_commandProcessorAPI));
            _commandProcessorAPI.AddCommand(new CrCommandSetPlanningDisplayMode(_commandProcessorAPI));
            _commandProcessorAPI.AddCommand(new CrCommandSetPlanningChangeMode(_commandProcessorAPI));
            _commandProcessorAPI.AddCommand(new CrCommandSaveBWComments(_commandProcessorAPI));
            _commandProcessorAPI.AddCommand(new CrCommandMultiPropertyChange(_commandProcessorAPI));
        }

        /// <summary>
        /// Messenger always gives the shared CrMessenger singleton, which the Messenger property's
        /// cast depends on.
        /// </summary>
        protected override CoMessenger GetMessengerInternal()
        {
            return CrMessenger.Instance;
        }

        /// <summary>
        /// A new helper is returned on each call of this factory method; ExceptionHelperCr casts
        /// what the base class keeps.
        /// </summary>
        protected override ICoExceptionHelper GetExceptionHelperInternal()
        {
            return new CrExceptionHelper();
        }

        /// <summary>
        /// Setup additional profiling listeners in client profiling
        /// </summary>
        private void SetupClientProfilingAdditionalListeners()
        {
            CoLogger.Write("Calling SetupClientProfilingAdditionalListeners()...", CoLogger.Severity.Verbose);

            IProfilingService profilingService = CrCofGlobals.CofApplication?.ProfilingService;

            // Without a profiling service nothing is registered, and no change handler is attached
            // either.
            if (profilingService == null)
            {
                CoLogger.Write("Client profiling is not set-up. Profiling service is null.",
                    CoLogger.Severity.Warning);
                return;
            }

            // Setup for value changes: this will take care of dynamic changes for
            // the profiling setting
            var settingProfilingOfClient = profilingService.ClientProfilingSetting;
            EventHandler<ValueChangedEventArgs<bool>> eh = (sender, e) =>
            {
                var pSetting = sender as ITypedSetting<bool>;

                if (pSetting == null)
                {
                    return;
                }

                // On activation the service is read again from the application and new listeners
                // are created and registered. On deactivation the current listener and adapter are
                // unregistered.
                if (pSetting.Value)
                {
                    // Profiling has been activated
                    profilingService = CrCofGlobals.CofApplication.ProfilingService;
                    RegisterListeners(profilingService);
                    
                    _inaSupaListener.RegisterToEvents(profilingService);
                    _adoAdapter.RegisterToEvents();
                }
                else
                {
                    _inaSupaListener.UnregisterFromEvents();
                    _adoAdapter.UnregisterFromEvents();
                }
            };

            settingProfilingOfClient.ValueChanged -= eh;
            // Subscribing here lets later changes to the setting turn the listeners on or off
            // while the session runs.
            settingProfilingOfClient.ValueChanged += eh;

            // Setup if setting present
            if (!settingProfilingOfClient.Value)
            {
                return;
            }

            RegisterListeners(profilingService);

            CoLogger.Write("Finished SetupClientProfilingAdditionalListeners()...", CoLogger.Severity.Verbose);
        }


        /// <summary>
        /// Registers all listeners to profiling service
        /// </summary>
        /// <param name="profilingService">The client profiling service</param>
        private void RegisterListeners(IProfilingService profilingService)
        {
            // Each call creates new listener and adapter instances and replaces the fields, so the
            // handler's unregister calls affect only the latest pair.
            _inaSupaListener = new CrInaSupaListener();
            _inaSupaListener.RegisterToEvents(profilingService);
            _adoAdapter = new CrAdoProfilingEventAdapter();
            _adoAdapter.RegisterToEvents();
        }
    }
}
