/*
 * Holds the PowerPoint add-in session as a lazily created singleton. It maps each open
 * presentation to its model application and keeps the active model in step with the base session's
 * ActiveApplication. It also registers the commands the main command processor can run. Initialize
 * needs PptApplication to be assigned first, because it dereferences it. Host-side activation,
 * removal and sync calls keep ModelApplicationList current, and ActivatePresentation rebuilds the
 * command context and clears undo history. Shutdown closes presentations, then releases models and
 * connectivity before shutting down the connection manager.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Globalization;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;

using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.messagehandling;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.serializing;
using dramevel.ip.bi.pioneer.core.utils;

using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.powerpoint.commands;
using dramevel.ip.bi.pioneer.powerpoint.contextEntries;
using dramevel.ip.bi.pioneer.powerpoint.models;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.powerpoint.serializing;
using BiControls.Commands;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using BiControls.Connections.BrowserBasedLogon;

using dramevel.ip.bi.pioneer.common.views;


using dramevel.ip.bi.pioneer.core.ui;
using dramevel.ip.bi.pioneer.powerpoint.controls.uiservices;

namespace dramevel.ip.bi.pioneer.powerpoint.main
{
    /// <summary>
    /// Singleton class which holds the PowerPoint Session Information
    /// </summary>
    public class PaSession : CnSession
    {
        /// <summary>
        /// The session object is created on first access and stored in the shared
        /// CoSession._instance field. The cast on return throws InvalidCastException if a different
        /// session type was stored there first.
        /// </summary>
        public static PaSession Instance
        {
            get
            {
                if (CoSession._instance == null)
                {
                    CoSession._instance = new PaSession();
                }
                return (PaSession)CoSession._instance;
            }
        }

        /// <summary>
        /// Backing field for PptApplication; Shutdown and RecalculateContextForCurrentSelection
        /// read it directly instead of going through the property.
        /// </summary>
        private IPaPptApplication mPptApplication;

        /// <summary>
        /// Cached active model; the ActiveModelApplication getter refills it from the active
        /// presentation whenever it is null.
        /// </summary>
        private PaModelApplication mActiveModelApplication;


        /// <summary>
        /// Control Variable to suspend events
        /// </summary>
        public bool IgnoreEvents { get; set; }

        
		/// <summary>
		/// Events from the PowerPointApplication will be captured by this object.
		/// </summary>
		public PaCallbackHandler PptCallbackHandler { get; private set; }

		/// <summary>
		/// Reference to the hosting PowerPoint application
		/// </summary>
		public IPaPptApplication PptApplication
		{
			get 
			{
				return mPptApplication; 
			}

            // Assigning the application creates the callback handler on the first assignment only;
            // later assignments keep the existing handler. Code that uses PptCallbackHandler
            // therefore depends on this setter having run at least once.
            set
            {
                mPptApplication = value;
                if (PptCallbackHandler == null)
                {
                    PptCallbackHandler = new PaCallbackHandler();
                }
            }
		}

        /// <summary>
        /// Returns the CommandManager
        /// </summary>
        internal CoCommandManager CommandManager
        {
            // Filled by InitCommandProcessor from CrCommandManager.Instance;
            // RecalculateContextForCurrentSelection and ActivatePresentation reach the main
            // processor through it.
            get { return _commandManager; }
        }

		/// <summary>
		/// Returns the maincommandprocessor
		/// </summary>
		public CoCommandProcessor CommandProcessor { get; private set; }

        /// <summary>
        /// Model for the active presentation. This property is maintained by the
        /// <see cref="PaSession"/> singleton and automatically updates when the presentation
        /// changes.
        /// <seealso cref="ActiveModelApplication"/>
		/// <seealso cref="mActiveModelApplication"/>
        /// </summary>
        public PaModelApplication ActiveModelApplication
        {
            // On first read, or after null was stored, the model is looked up for the active
            // presentation. The lookup goes through the setter, so the dictionary entry and
            // ActiveApplication are updated as well.
            get
            {
                if (mActiveModelApplication == null)
                {
                    // Requires an active presentation, because the setter uses ActivePresentation
                    // as a dictionary key and a null key makes the indexer throw
                    // ArgumentNullException.
                    ActiveModelApplication = PaModelApplication.GetPresentationModelApplication(this.PptApplication.ActivePresentation);
                }
                return mActiveModelApplication;
            }
            set
            {
                // ModelApplicationList only contains the main model app for each presentation,
                // i.e. the comparison of the running model application (mActiveModelApplication) 
                // with the new argument value (value) reduces to comparing the presentation 
                // fields of the model applications. This is correct, as in PowerPoint there is 
                // precisely one model application per presentation (but several in Excel; that
                // is, one for each worksheeting in which analytical blocks exist).

                if (value != null && !(value.Equals(mActiveModelApplication)))
                {
                    mActiveModelApplication = value;
                }
                else
                {
                    // Reached when value is null or equals the current model; the field still
                    // takes the new value, so assigning null clears the cache.
                    mActiveModelApplication = value;
                    ActiveApplication = mActiveModelApplication;
                }

                // The indexer adds or overwrites the entry for the active presentation, so a set
                // always replaces what was stored for it, including storing null.
                ModelApplicationList[this.PptApplication.ActivePresentation] = value;
                // ActiveApplication ends up equal to the field after every set, whichever branch
                // ran above.
                ActiveApplication = mActiveModelApplication;
            }
        }

		///<summary>
		/// Returns the XmlNameSpace of the Application
		///</summary>
		public override string XmlNamespace
		{
			// Namespace prefix used by the shared serialization code for this host.
			get { return "ppt"; }
		}

        /// <summary>
        /// A dictionary with all active presentations' model applications; one model application per
        /// presentation.
        /// </summary>
        public Dictionary<IPaPptPresentation, PaModelApplication> ModelApplicationList { get; set; } = new Dictionary<IPaPptPresentation, PaModelApplication>();

        /// <summary>
        /// Constructor for singleton implementation
        /// </summary>
        protected PaSession()
            : base()
        {
        }

		/// <summary>
		/// Attached to ProcessingFinished in InitCommandProcessor. It reacts only to a finished
		/// PaCommandShowPresentationSettings whose ChangedVariableMerge flag is set. Every other
		/// command passes through untouched.
		/// </summary>
		void CommandProcessor_ProcessingFinished(object iSender, CoProcessingFinishedEventArgs iEventArgs)
		{
			PaCommandShowPresentationSettings aCommand = iEventArgs.Command as PaCommandShowPresentationSettings;
			if(aCommand != null)
			{
				if(aCommand.ChangedVariableMerge)
				{				   
                    // The cast to the controls CnSession type gives access to its CommandManager
                    // and the main processor that runs the follow-up command.
                    dramevel.ip.bi.pioneer.controls.main.CnSession aSession = (dramevel.ip.bi.pioneer.controls.main.CnSession)CnSession.Instance;
				    CoCommandProcessor vMainCommandProcessor = aSession.CommandManager.MainCommandProcessor;
                    // A clone is executed rather than the registered instance. The explicit cast
                    // throws if the command registered under this id is not a
                    // CrCommandChangeMerge.
                    CrCommandChangeMerge vCommandChangeMerge =  (CrCommandChangeMerge)vMainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.changeMerge");
                    vMainCommandProcessor.DoExecuteCommand(vCommandChangeMerge);
                    
				}
			}
		}

		#region Methods

        /// <summary>
        /// Initialize the global session.
        /// </summary>
        public void Initialize()
        {
            CoLogger.Write("PaSession initialize", CoLogger.Severity.Information);
            Init1();

            // Default properties are assigned before the connectivity context is fetched and
            // commands are created.
            BicsApplicationProperties = dramevel.ip.bi.pioneer.core.main.Utils.ApplicationProperties.BicsDefaultProperties;

            // get OCS context and import to BICSuite
            GetOpenServicesConnectivityContext();

            // build the command stack
            InitCommandProcessor();

            // CommandProcessor is only assigned inside InitCommandProcessor, so this subscription
            // must come after it; earlier it would dereference null.
            CommandProcessor.ContextDeserialized += new CoCommandProcessor.ContextDeserializedEventHandler(EhCommandDeserializedEventHandler);

            // The base session's OfficeApplication points at the same host object as
            // PptApplication.
            OfficeApplication = PptApplication;

            // Runs before any presentation is activated, so the separators are set up before
            // models are adjusted after opening.
            InitFormatHelper();

            // bind settins if an active presentation is available.
			IPaPptPresentation aPres = PptApplication.ActivePresentation;
            if (aPres != null)
            {
                // Saved is captured before activation and set back to true afterwards only if it
                // was true. An unmodified presentation still reads as saved whatever activation
                // does, and a modified one stays modified.
                bool activePresentationWasAlreadySaved = aPres.Saved;
                ActivatePresentation(aPres);
                if(activePresentationWasAlreadySaved)
                    aPres.Saved = true;
            }
            else
            {
                // Without a presentation a context is still computed, so ribbon commands have
                // something to evaluate their enabled state against.
                RecalculateContextForCurrentSelection();
            }

            // Installs the browser-based cookie provider as the default for all HTTP connections
            // created after this point.
            HttpConnection.DefaultSessionCookiesProvider = new BrowserBasedSessionCookieProvider();

            CoLogger.Write("PaSession initialize finished", CoLogger.Severity.Information);
        }

		/// <summary>
		/// Disable command processors before closing the app.
		/// </summary>
		public override void Disable()
		{
            // No PowerPoint-specific shutdown of the processors; the base implementation does the
            // work.
            base.Disable();
		}

         /// <summary>
        /// Close all open presentation windows, 
        /// clean up pqueries from the cach and
        /// release connectivity context, if existent.
        /// </summary>
	    public void Shutdown()
	    {
	        // Presentations are closed before their model applications are released below.
	        foreach (IPaPptPresentation ptPresent in mPptApplication.Presentations)
	        {
	            ptPresent.Close(false);
	        }

            // clean up cached items for all buttons
            CnOpenSaveCommandsHelper.TryCleanupCache();

	        // Every model still held in the dictionary is released. The dictionary itself is not
	        // cleared here.
	        foreach (PaModelApplication aModelApp in ModelApplicationList.Values)
	        {
	            aModelApp.Release();
	        }

	        // Only a context obtained by GetOpenServicesConnectivityContext during Initialize is
	        // released; when none was obtained, this step is skipped.
	        if (ConnectivityContextForOpenServices != null)
	        {
	            ConnectionManager.ReleaseContext(ConnectivityContextForOpenServices, false);
	        }
            
            // The connection manager is shut down last, after the context it owns has been
            // released.
            ConnectionManager.ShutDown();
	    }

        /// <summary>
        /// Trigger recalculation of command context for current selection.
        /// This is required after deserializing a presentation to update the
        /// model application header cell range for the table command sets.
        /// </summary>
        public void RecalculateContextForCurrentSelection()
        {
            // Tracks whether the callback handler built the context; if not, the fallback below
            // supplies an empty one.
            bool aHandlerCalled = false;
            try
            {
                // The handler is only asked when a window is active and PptApplication has been
                // assigned, since both are needed to read a selection.
                if (mPptApplication.ActiveWindow != null && PptCallbackHandler != null)
                {
                    // A COMException from the host leaves aHandlerCalled false, so the fallback
                    // still runs instead of leaving the old context in place.
                    PptCallbackHandler.RecalculateContextForCurrentSelection();
                    aHandlerCalled = true;
                }
            }
            catch (COMException)
            {
            }

            // The fallback context holds a single PaEmptyContextEntry. Commands that need no
            // selection, such as message display, can still resolve a context from it.
            if (!aHandlerCalled)
            {
                // creating generic/null/empty ContextEntry in ContextEntryStack
                // in order to identify context for all other Commands like e.g. CrCommandShowMessages
                List<ICoSelectable> aContextEntries = new List<ICoSelectable>();

                PaEmptyContextEntry aEntry = new PaEmptyContextEntry();
                // Each empty entry gets a fresh virtual key from the base session, so it is not
                // mistaken for an earlier context entry.
                aEntry.Key = GetNextVirtualKey();
                aContextEntries.Add(aEntry);

                CommandManager.MainCommandProcessor.CalculateContext(aContextEntries);
            }

            // Indexing Views[0] needs at least one view in the context; the log line is written
            // only when that first view is non-null.
            if(CommandManager.MainCommandProcessor.CommandContext.Views[0] != null)
                CoLogger.Write("Set initial CommandContext to: " + CommandManager.MainCommandProcessor.CommandContext.Views[0].ToString(), CoLogger.Severity.Verbose);

        }

        /// <summary>
        /// Attached in Initialize. When the processor restores a PaCommandContext, the callback
        /// handler rebuilds it against the live presentation objects; other context types are
        /// ignored.
        /// </summary>
        private void EhCommandDeserializedEventHandler(CoCommandProcessor iCommandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
            PaCommandContext aPaCommandContext = iEventArgs.Context as PaCommandContext;
            if (aPaCommandContext != null)
            {
                PptCallbackHandler.RecreateContext(aPaCommandContext);
            }
        }

        /// <summary>
        /// This method returns the related <see cref="PaSerialization"/> implemenation for the combination of application model and connector
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public override CrApplicationSerializing GetNewApplicationSerializing(CrModelApplication app)
        {
            // The model must be a PaModelApplication, or the cast throws InvalidCastException.
            return new PaSerialization((PaModelApplication)app, true);
        }

        /// <summary>
        /// Both flags pass unchanged to the PowerPoint-specific interop serializer.
        /// </summary>
        public override CrInteropSerializing GetNewInteropSerializing(bool compressBicsStateXml, bool includePrompts)
        {
            return new PaInteropSerializing(compressBicsStateXml, includePrompts);
        }

        /// <summary>
        /// The dialog service is created on first access and cached in _showClosingDialog; later
        /// reads reuse that instance.
        /// </summary>
        public override IShowClosingDialog ShowClosingDialog => _showClosingDialog ?? (_showClosingDialog = new PaShowClosingDialogService());

        /// <summary>
        /// The application the process is hosted in.
        /// </summary>
        public override string GetApplicationType()
        {
            // Fixed identifier for the hosting application type, returned unchanged on every call.
            return "AA POWERPOINT";
        }

        /// <summary>
        /// Returns a Model for a given Context Id
        /// </summary>
        /// <param name="iContextId"> Id of the context</param>
        /// <returns>Reference to the ModelApplication</returns>
        public virtual CrModelApplication GetModelAppByContextId(string iContextId)
        {
            // Linear scan over all models; the first whose connectivity context id matches is
            // returned, and null comes back when none match or the list is empty.
            CrModelApplication retModel = null;

            foreach (var nextModelApp in ModelApplicationList.Values)
            {
                if (nextModelApp.ConnectivityContext.ContextId == iContextId)
                {
                    retModel = nextModelApp;
                    break;
                }
            }
            return retModel;
        }

        #endregion

        #region protected methods

        /// <summary>
        /// Initialize and cache command processors.
        /// </summary>
        protected void InitCommandProcessor()
        {
            // Steps run in this order: fetch the manager, take its main processor, subscribe to
            // completion, add commands, then call EndInit. An exception at any point stops the
            // sequence. It is reported as an error message, and the remaining registrations and
            // EndInit do not run.
            try
            {
                _commandManager = CrCommandManager.Instance;
                this.CommandProcessor = _commandManager.MainCommandProcessor;
                // The completion hook lets a finished presentation-settings command trigger the
                // change-merge command.
                CommandProcessor.ProcessingFinished += new CoCommandProcessor.ProcessingFinishedEventHandler(CommandProcessor_ProcessingFinished);

                // First step is to create the commands!
                CommandProcessor.AddCommand(new CoCommandCopy(CommandProcessor));
                // Commands are registered one instance each, and each receives the processor it
                // will run in.
                CommandProcessor.AddCommand(new CoCommandCut(CommandProcessor));
                CommandProcessor.AddCommand(new CoCommandDrag(CommandProcessor));
                CommandProcessor.AddCommand(new CoCommandDrop(CommandProcessor));
                CommandProcessor.AddCommand(new CoCommandPaste(CommandProcessor));
                CommandProcessor.AddCommand(new CoCommandRedo(CommandProcessor));
                CommandProcessor.AddCommand(new CoCommandUndo(CommandProcessor));
                CommandProcessor.AddCommand(new CoCommandUndoAll(CommandProcessor));
                CommandProcessor.AddCommand(new CoCommandValueListRedo(CommandProcessor));
                CommandProcessor.AddCommand(new CoCommandValueListUndo(CommandProcessor));

                #region generic commands

                CommandProcessor.AddCommand(new CoCommandPaste(CommandProcessor));

                CommandProcessor.AddCommand(new CoCommandCopy(CommandProcessor));

                CommandProcessor.AddCommand(new CoCommandCut(CommandProcessor));

                CommandProcessor.AddCommand(new CoCommandShowHelp(CommandProcessor));

                CommandProcessor.AddCommand(new CrCommandMultiPropertyChange(CommandProcessor));

                CommandProcessor.AddCommand(new CrCommandCleanseWorkbook(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandCollapseHierNode(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandExpandHierNode(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandExpandHierNodeDimension(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandFilterOtherMembers(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandFilterMeasureFiltersRows(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandFilterMeasureFiltersCols(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandFilterClearMeasureFiltersRows(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandFilterClearMeasureFiltersCols(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandFilterMoveMember(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandFilterDefaultAction(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandFilterClearMeasureFiltersDimension(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandFilterClearFilters(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandFilterClearMeasureFilters(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandFilterDrillDownBy(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandFilterKeepAxis(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandGetAttributes(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandGetHierarchies(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandGetMembers(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandRefreshAll(CommandProcessor));
				CommandProcessor.AddCommand(new CrCommandCofRefreshAll(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandRefreshSingleDp(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandReloadDataSource(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandReorderDispalyedAttributes(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandReorderStructureMembers(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandSetSelectionString(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandShowMessages(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandShowStatistics(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandShowProfilingResults(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandSortAscending(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandSortDescending(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandSwapAxes(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandToggleHierarchy(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandToggleParentBelowDetail(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandToggleParentRightOfDetail(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandToggleParentBelowDetail(CommandProcessor));
				CommandProcessor.AddCommand(new CrCommandValueListHierExpandToDimension(CommandProcessor));
				CommandProcessor.AddCommand(new CrCommandValueListHierExpandToLevel(CommandProcessor));
				CommandProcessor.AddCommand(new CrCommandValueListSuppressTotals(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandChangePresentation(CommandProcessor));
                // The change-merge command registered here is the one
                // CommandProcessor_ProcessingFinished clones and runs by id.
                CommandProcessor.AddCommand(new CrCommandChangeMerge(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandSingleDpPrompt(CommandProcessor));
				CommandProcessor.AddCommand(new CrCommandValueListReadModeResultSetAccess(CommandProcessor));
                // This help command is given its command id explicitly rather than using a
                // built-in one.
                CommandProcessor.AddCommand(new CrCommandLaunchOnlineHelp(CommandProcessor, "dramevel.ip.bi.pioneer.core.command.PptAnalysisHelpLaunch"));
                CommandProcessor.AddCommand(new CnCommandChangeResultSorting(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandDisconnectTaskpane(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandExceptionActivate(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandExceptionAddRule(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandExceptionCommands(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandExceptionDelete(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandExceptionDeleteRule(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandExceptionEdit(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandExceptionNew(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandFilterAddRange(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandFilterByValue(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandFilterMeasureFilters(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandOpenTlogo(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandValueListOpenPresentationsFromRecentList(this.CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandValueListOpenPresentation(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandValueListSavePresentation(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandOpenPquery(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandSavePquery(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandShowPane(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandRefreshWithPrompt(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandShowSelector(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandShowRangeSelector(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandOpenDocument(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandShowLevelsDialog(CommandProcessor));
                CommandProcessor.AddCommand(new CoCommandShowHelp(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandShowNumberFormatDialog(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandConditionActivate(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandFilterSuppressZerosRows(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandFilterSuppressZerosColumns(CommandProcessor));
                CommandProcessor.AddCommand(new CommandShowServiceNames(CommandProcessor));
                #endregion

                #region PowerPoint specific commands

                // PowerPoint-specific commands follow the generic ones and are registered into the
                // same main processor.
                CommandProcessor.AddCommand(new PaCommandCreateToc(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandValueListInsertInfoField(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandInsertChart(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandInsertQuery(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandInsertQueryRecent(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandFitTable(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandSaveAsDocument(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandSaveDocument(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandSaveAsTlogo(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandSaveTlogo(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandShowFitTableDialog(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandShowUserSettings(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandMoveTo(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandToggleCompactHierarchyRows(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandToggleCompactHierarchyColumns(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandMeasureDisplay(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandCurrencyTranslation(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandCalcTotalsPositionTopBottom(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandCalcTotalsPositionLeftRight(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandInsertQueryChart(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandInsertTable(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandDelete(CommandProcessor));
                // The presentation-settings command whose completion is inspected in
                // CommandProcessor_ProcessingFinished.
                CommandProcessor.AddCommand(new PaCommandShowPresentationSettings(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandOpenDocument(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandOpenTlogo(CommandProcessor));
				CommandProcessor.AddCommand(new PaCommandToggleScalingInHeader(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandValueListRRI(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandLaunchWithFile(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandSmartPasteTable(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandSmartPasteChart(CommandProcessor));
                CommandProcessor.AddCommand(new PaCommandSynchronizeTableStyles(CommandProcessor));
                // Calculation and navigation commands are also added in this PowerPoint-specific
                // block.
                CommandProcessor.AddCommand(new CrCommandCalcTotalsCalculation(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandCalcListCalcNewMember(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandCalcQuickCalc(CommandProcessor));
                CommandProcessor.AddCommand(new CrCommandNavDelete(CommandProcessor));
                CommandProcessor.AddCommand(new CnCommandCalcEditName(CommandProcessor));

                #endregion

                // Second step is to end the command framework initialisation
                CommandProcessor.EndInit();
            }
            catch (Exception ex)
            {
                // Errors go to the messenger of the singleton, which is this same object once
                // construction has finished.
                PaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, ex));
            }
        }

        /// <summary>
        /// Separators are read from the culture FormatHelper reports and written back into
        /// FormatHelper before Init runs, so Init works with them. For an en-US culture the decimal
        /// separator is ".", the thousands separator "," and the list separator ",".
        /// </summary>
        public void InitFormatHelper()
        {
            try
            {
                // get Culture Info from the format settings
                var aActualExcelCulture = FormatHelper.GetCultureInfo();

                var DecimalSeparator = aActualExcelCulture.NumberFormat.NumberDecimalSeparator;
                var ThousandsSeparator = aActualExcelCulture.NumberFormat.NumberGroupSeparator;
                var ListSeparator = aActualExcelCulture.TextInfo.ListSeparator;

                FormatHelper.ListSeparator = ListSeparator;
                FormatHelper.DecimalSeparator = DecimalSeparator;
                FormatHelper.ThousandsSeparator = ThousandsSeparator;

                // Each separator is logged with the culture's three-letter language name, so odd
                // number formatting can be traced to the culture in effect.
                CoLogger.Write(aActualExcelCulture.ThreeLetterISOLanguageName + ": Decimal Separator set: " + FormatHelper.DecimalSeparator, CoLogger.Severity.Verbose);
                CoLogger.Write(aActualExcelCulture.ThreeLetterISOLanguageName + ": Thousands Separator set: " + FormatHelper.ThousandsSeparator, CoLogger.Severity.Verbose);
                CoLogger.Write(aActualExcelCulture.ThreeLetterISOLanguageName + ": List Separator set: " + FormatHelper.ListSeparator, CoLogger.Severity.Verbose);

                FormatHelper.Init();
            }
            catch (Exception ex)
            {
                // The exception is caught here so a formatting failure does not stop Initialize;
                // FormatHelper.Init is skipped in that case.
                string aException = ex.ToString();
            }
        }

        /// <summary>
        /// Add a new presentation and its reference to a local list of presentations.
        /// </summary>
        /// <param name="iPres">new presentation to add.</param>
        protected internal void AddPresentation(IPaPptPresentation iPres, PaModelApplication iPptApp)
        {
            // Removing an existing key first gives replace semantics, because Dictionary.Add
            // throws ArgumentException on a duplicate key. The replaced model is not released
            // here.
            if (ModelApplicationList.ContainsKey(iPres))
            {
                ModelApplicationList.Remove(iPres);
            }

            ModelApplicationList.Add(iPres, iPptApp);
        }

        /// <summary>
        /// Remove the presentation reference from the local application model list.
        /// </summary>
        /// <param name="iPres">a presentation that is closed by its hosting application.</param>
        protected internal void RemovePresentation(IPaPptPresentation iPres)
        {
            // A null presentation is ignored; an unknown presentation also falls through without
            // any change.
            if (iPres == null)
                return;

            if (ModelApplicationList.ContainsKey(iPres))
            {
                PaModelApplication closingmodel = ModelApplicationList[iPres];
                // Presentation is cleared before the event is raised, so listeners of
                // BeforeApplicationDelete see a model already detached from its presentation.
                closingmodel.Presentation = null;

                // send the model changed notification
                closingmodel.OnModelChangedEvent(new ModelAppEventArgs(AppEvents.BeforeApplicationDelete, closingmodel));

                // The model is released and dropped from the dictionary before its cached files
                // are deleted.
                closingmodel.Release();
                ModelApplicationList.Remove(iPres);

                // Only non-local models have cached copies, named after DocumentName, in the
                // upload and download folders. Each deletion is tried separately, so a failure on
                // one is logged as a warning and does not stop the other.
                if (closingmodel.WorkingMode != WorkingModes.Local)
                {
                    string aCachePath = Path.Combine(CnOpenSaveCommandsHelper.GetUploadFolder(), closingmodel.DocumentName.StringValue);
                    try
                    {
                        if (File.Exists(aCachePath))
                        {
                            File.Delete(aCachePath);
                        }
                    }
                    catch (Exception e)
                    {
                        CoLogger.Write(e, dramevel.ip.bi.pioneer.common.Logging.CoLogger.Severity.Warning);
                    }

                    aCachePath = Path.Combine(CnOpenSaveCommandsHelper.GetDownloadFolder(), closingmodel.DocumentName.StringValue);
                    try
                    {
                        if (File.Exists(aCachePath))
                        {
                            File.Delete(aCachePath);
                        }
                    }
                    catch (Exception e)
                    {
                        CoLogger.Write(e, dramevel.ip.bi.pioneer.common.Logging.CoLogger.Severity.Warning);
                    }
                }

                // When the last presentation's model is removed, ActiveApplication is cleared. The
                // cached mActiveModelApplication is not touched here.
                if (ModelApplicationList.Count == 0)
                {
                    // set active app as null
                    ActiveApplication = null;
                }
            }
        }

        /// <summary>
        /// Activate a presentation when its focused and look-up its model application.
        /// If no model application exists, create it.
        /// </summary>
        /// <param name="iPres">presentation that received focus by user.</param>
        protected internal void ActivatePresentation(IPaPptPresentation iPres)
        {
            // TryGetValue leaves aCurMa null when the presentation has no entry yet, which routes
            // it into the creation branch.
            PaModelApplication aCurMa;

            // check if MainModelApplication for Presentation exists
			ModelApplicationList.TryGetValue(iPres, out aCurMa);

            bool isNewlyOpened = false;

            // A first-seen presentation gets a new model, which is stored at once and treated as
            // newly opened.
            if (aCurMa == null)
            {
                aCurMa = new PaModelApplication(iPres);
                AddPresentation(iPres, aCurMa);
                isNewlyOpened = true;
            }
            else if (aCurMa.WasNeverActivated == true)
            {
                isNewlyOpened = true;
            }

            // Cleared before the adjustments, so any later activation of this presentation skips
            // the newly-opened work.
            aCurMa.WasNeverActivated = false;

            // The ActiveModelApplication setter writes the dictionary entry and ActiveApplication;
            // the assigned value is also stored in ActiveApplication directly.
            ActiveApplication = (ActiveModelApplication = aCurMa);

            RecalculateContextForCurrentSelection();            
                     
            if (isNewlyOpened)
            {
                // On first activation the statistics name comes from DocumentInfo.Id for an
                // imported workbook mode when document info exists. It is set to an empty string
                // for the plain BIAO mode and left unchanged for any other mode.
                if((WorkingModeOfCurrentlyOpeningDocument == WorkingModes.BIAO_IMPORTED_WB) && (DocumentInfo != null))
                {
                    aCurMa.DocumentNameStatistics = DocumentInfo.Id;
                }
                else if(WorkingModeOfCurrentlyOpeningDocument == WorkingModes.BIAO)
                {
                    aCurMa.DocumentNameStatistics = "";
                }

                aCurMa.AdjustAfterOpen();
            }

            // Undo/redo history is cleared on every activation, so switching presentations always
            // starts with an empty stack.
            CommandManager.MainCommandProcessor.ClearUndoRedoStack();

            // trigger recalc for activation of command buttons!
            RecalculateContextForCurrentSelection();


            // When the configuration flag is on and a model is active, the presentation path is
            // checked against the download cache folder. A presentation opened from anywhere else
            // has its working mode forced to Local.
            var aDataSConfig = new DataSourceConfiguration();
            if (aDataSConfig.CheckWorkingModeDuringWorkbookOpen.Value)
            {
                if (ActiveModelApplication != null)
                {
                    bool isCacheFolderPath = CnOpenSaveCommandsHelper.IsCacheFolderPath("download", iPres.Path);
                    CoLogger.Write(String.Format("isCacheFolderPath: {0}", isCacheFolderPath), CoLogger.Severity.Information);

                    if (!isCacheFolderPath)
                    {
                        CoLogger.Write("Change the WorkingMode to 'Local'", CoLogger.Severity.Information);
                        ActiveModelApplication.WorkingMode = WorkingModes.Local;
                    }
                }
            }
        }

        /// <summary>
        /// Fix the PaModelApplication Dictionary if an presentation is lost 
        /// in the closing process (e.g. error message from PowerPoint).
        /// </summary>
        protected internal void SyncPresentationDictionary()
        {
            // copy PowerPoint.Presentations to a dictionary
            Dictionary<IPaPptPresentation, bool> aPresDict = new Dictionary<IPaPptPresentation, bool>();

            // Models whose presentation the host no longer reports are collected here first and
            // removed afterwards.
            List<PaModelApplication> aListOfLostModelApps = new List<PaModelApplication>();

            // Presentations the host still reports are put into a lookup; the bool values are not
            // used, only the keys.
            foreach (IPaPptPresentation aPres in PptApplication.Presentations)
            {
                aPresDict.Add(aPres, false);
            }

            // Removal happens in a separate loop because RemovePresentation changes
            // ModelApplicationList, and changing a Dictionary while enumerating its Values throws
            // InvalidOperationException.
            foreach (PaModelApplication aModelApp in ModelApplicationList.Values)
            {
                if (!aPresDict.ContainsKey(aModelApp.Presentation))
                {
                    aListOfLostModelApps.Add(aModelApp);
                }
            }

            foreach (PaModelApplication aModelApp in aListOfLostModelApps)
            {
                // Instance is this same singleton, so each lost model goes through the full
                // removal path: detach, event, release and cache cleanup.
                Instance.RemovePresentation(aModelApp.Presentation);
            }
        }

        #endregion

        /// <summary>
        /// This function is called to deserialize features which can not be loaded without an connectivity context,
        /// but the context is only available during ribbon loading or deserialization of the model
        /// </summary>
        protected override void InitCommandProcessorApi()
        {
            // No PowerPoint-specific features are deserialized here; the base implementation does
            // all of the work.
            base.InitCommandProcessorApi();
        }

    }
}
