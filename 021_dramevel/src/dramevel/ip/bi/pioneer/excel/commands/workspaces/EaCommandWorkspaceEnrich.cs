using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.uiservices;
using dramevel.ip.bi.pioneer.controls.workspaces;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.models.workspaces;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.controls.workspaces;
using dramevel.ip.bi.pioneer.excel.main;

namespace dramevel.ip.bi.pioneer.excel.commands.workspaces
{

    #region Enrich command

    [Serializable]
    public abstract class EaCommandWorkspaceEnrich : EaCommandWorkspaceBase
    {
        #region members
        protected enum CreEnrichMode
        {
            Join = 0,
            Union = 1,
        }


        /// <summary>
        /// These per-run fields are not serialized. They are rebuilt on each execution by
        /// AnalyseContext and the wizard.
        /// </summary>
        [NonSerialized]
        private bool mUpdateCompositeProvider = false;
        [NonSerialized]
        private bool mCommandResult = false;
        [NonSerialized]
        private bool mInvalidCompositeProvider = false;
        [NonSerialized]
        private ICrDataProvider mDataProvider;
        [NonSerialized]
        private ICrProviderBase mProvBase;
        [NonSerialized]
        private string mNewQueryName = "";
        /// <summary>
        /// This field is set only by the subclass constructors. It decides whether the provider
        /// config is marked as a union.
        /// </summary>
        protected EaCommandWorkspaceEnrich.CreEnrichMode mEnrichMode;

        
        protected abstract override void Init();

        protected abstract String GetHeaderPrefixText();

        /// <summary>
        /// Initializes a new instance of the <see cref="EaCommandWorkspaceEnrich"/> class.
        /// </summary>
        protected EaCommandWorkspaceEnrich(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Initializes a new instance of the command class. This must not be overriden by subclasses.
        /// It calls the public overloadable method which in turn can call the abstract Init() method for initialization.
        /// </summary>
        /// <param name="iName">Command context dependend name used in command descriptor pattern</param>
        /// <param name="iIconId">IconId, currently not used in conjunction with command name</param>
        /// <param name="iText">Typically the text displayed on a button</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            // The command depends on the selected grid and changes the workbook. It cannot be
            // undone.
            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = false;

            // Commands are constantly disabled in context mode.
            Visible = true;
            VisibleInContextMenu = false;
            IsSyncComments = false;
            IsTransferringPlanValues = false;
        }

        #endregion

        #region command behaviour
        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>Result of command.</returns>
        protected override bool ExecuteCommand()
        {
            try
            {
                // The first check reads the provider from the cache only. A second check with an
                // initial read is done only when the cached state qualifies. If that second read
                // fails, the command stops and posts a debug message, so the wizard never opens on
                // a provider that could not be read.
                if (AnalyseContext(CommandContext, CreReadFromServer.NO))
                {
                    // if it has workspaces service, no need to update the provider, just add a new provider
                    if (AnalyseContext(CommandContext, CreReadFromServer.YES))
                    {
                        mCommandResult = true;
                    }
                    else
                    {
                        int lErrId = 0103046;
                        CoMessengerConfig lConfig = new CoMessengerConfig(CoeMessageType.CustomerDebug, lErrId);
                        EaSession.Instance.Messenger.Add(lConfig);
                        return mCommandResult;
                    }
                }
                if (((CnDataSourceSelectorService)CrSession.Instance.DataSourceSelector).ForceBoeLogon())
                {
                    CommandProcessor.DisplayBusy(true, this);

                    // Prepare the wizard steps.
                    CnWizardState lWizardState = CnSession.Instance.WorkspaceWizardState;
                    string lHeaderPrefix = GetHeaderPrefixText();
                    List<ICnWsWizardStep> lWizardSteps = CreateWizardStepsList(lWizardState, lHeaderPrefix);
                    // CheckSystemInfoState returns true when nothing changed, so this is true only
                    // when at least one wizard step held a system different from the grid's data
                    // provider. That flag lets CheckWorkspaceState drop workspaces that belong to
                    // the old system.
                    bool lInitialSystemIsChanged = !CheckSystemInfoState(lWizardState);
                    // This must run after CreateWizardStepsList, because that call can add step
                    // states to the wizard state, and this method walks those states.
                    CheckWorkspaceState(lWizardState, lInitialSystemIsChanged);

                    // Open the wizard dialog.
                    DialogResult lResult;
                    CnWorkspaceWizardResult lWizardResult = null;
                    // The wizard is shown inside a default WinForms DPI context block, and the
                    // dialog is disposed before the block ends.
                    using (new DefaultWinFormsDpiContextBlock())
                    {
                        using (CnWsWizard lWsWizard = new CnWsWizard(lWizardSteps, lWizardState))
                        {
                            lResult = lWsWizard.ShowModalDialog();
                            // The wizard state is written back to the session whatever the dialog
                            // result, so a cancelled wizard still keeps the user's entries for the
                            // next run.
                            CnSession.Instance.WorkspaceWizardState = lWsWizard.GetWizardState();
                            lWizardResult = lWsWizard.Result as CnWorkspaceWizardResult;
                        }
                    }

                    // Handle the wizard result.
                    if (lResult == DialogResult.OK)
                    {
                        CrProviderCompositeConfig lProviderConfig = lWizardResult.ProviderConfig as CrProviderCompositeConfig;
                        mUpdateCompositeProvider = lProviderConfig.UpdateCompositeProvider;
                        mCommandResult = false;

                        // add union or join attribute
                        if (lProviderConfig != null)
                        {
                            // 0 = Join; 1 = Union
                            if (mEnrichMode == CreEnrichMode.Union)
                            {
                                lProviderConfig.Union.BoolValue = true;
                            }
                            else
                            {
                                lProviderConfig.Union.BoolValue = false;
                            }
                            

                            if (mUpdateCompositeProvider)
                            {
                                // Updating an existing composite provider needs workspaces version
                                // 3 or higher. On older backends the result stays false, and the
                                // version check further down picks the backend message.
                                if (lProviderConfig.Workspace.Connection.WorkspacesVersion > 2)
                                {
                                    // condition for the previously released  composite providers where ref query name has a prefix of 3
                                    if(lProviderConfig.ReferenceQueryName.StringValue.StartsWith("@3"))
                                    {
                                        lProviderConfig.QueryName.StringValue = "!" +  lProviderConfig.ReferenceQueryName.StringValue;
                                    }

                                    // The proxy may set mInvalidCompositeProvider. That flag takes
                                    // priority over the version-based error messages below.
                                    mCommandResult = CrWorkspacesRfcProxy.UpdateCompositeProvider(lProviderConfig, out mInvalidCompositeProvider);
                                }
                                else
                                {
                                    mCommandResult = false;
                                }
                            } else
                                mCommandResult = CrWorkspacesRfcProxy.CreateCompositeProvider(lProviderConfig, out mNewQueryName, out mInvalidCompositeProvider);
                          
                        }

                        if (mCommandResult)
                        {
                            // Insert query string.
                            InsertQuery(lWizardResult);
                            //messages
                            CreateMessage(CoLanguageOptions.GetLocalizedText("msg.wsp.enrichsuccess", "Add data successful") + Environment.NewLine + lProviderConfig.QueryName.StringValue);
                        }
                        else
                            if (mInvalidCompositeProvider)
                        {
                            CreateMessage(CoLanguageOptions.GetLocalizedText("msg.wsp.invalidcompprov", "Invalid Composite Provider"));
                        }
                            else
                            if (lProviderConfig.Workspace.Connection.WorkspacesVersion< 3)
                                CreateMessage(CoLanguageOptions.GetLocalizedText("msg.wsp.updatecoprovers", "Backend SP missing; see note ") + "1721737");
                                else
                                    CreateMessage(CoLanguageOptions.GetLocalizedText("msg.wsp.enricherror", "Error when adding data")); 
                    
                    }
                }
            }
            catch (Exception lException)
            {
                // Any exception, including one from the wizard or a backend call, becomes an error
                // message. The result then keeps whatever value it had when the exception was
                // thrown.
                CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, lException));
              }  
            return mCommandResult;
        }

        /// <summary>
        /// Checks the stored thread local workspace of the provider. If the provider has no workspace then the list will be removed, otherwise it the 
        /// workspace will be checked in the metadata and you will have to chose another one if the selected is missing.
        /// </summary>
        /// <param name="iWizardState"></param>
        /// <param name="iForceRemoveWorkspaceIfNotCompProv"></param>
        private void CheckWorkspaceState(CnWizardState iWizardState, bool iForceRemoveWorkspaceIfNotCompProv)
        {
            // Nothing is done without a wizard state or a provider from AnalyseContext.
            if (iWizardState == null || mProvBase == null)
                return;

            // Only a plain query (role NONE) or a composite provider has workspaces that matter
            // here. Any other role leaves the stored workspaces untouched.
            if ((mProvBase.Role != CreProviderRole.NotInWorkspace) && (mProvBase.Role != CreProviderRole.Composite))
                return;

            // search for workspace owners
            ICnWorkspaceOwner lWorkspaceOwner = null;
            List<ICnWorkspaceOwner> lWorkspaceOwners = new List<ICnWorkspaceOwner>();
            foreach (KeyValuePair<string, ICnWizardStepState> lStep in iWizardState.WizardStepStates)
            {
                if (lStep.Value is ICnWorkspaceOwner)
                {
                    lWorkspaceOwner = (ICnWorkspaceOwner)lStep.Value;
                    lWorkspaceOwners.Add(lWorkspaceOwner);
                }
            }

            bool lIsComp = mProvBase.Role == CreProviderRole.Composite;

            // The stored workspace is cleared only when the system changed and the grid's provider
            // is not composite. A composite provider keeps its own workspace even after a system
            // change.
            if ((iForceRemoveWorkspaceIfNotCompProv) &&(!lIsComp))
            {
                // The query view is new so that any old workspace is invalid.
                foreach (ICnWorkspaceOwner lOwner in lWorkspaceOwners)
                    lOwner.Workspace = null;
             }
            else
            {
                // The query view has a workspace so check its validity.
                if (mProvBase.Workspaces != null)
                {
                    ICrWorkspace lNewWorkspace = null;
                    // Every workspace owner gets the composite provider's first workspace. If that
                    // list is empty, they get null.
                    if (lIsComp)
                    {
                        // Composite provider gets all workspaces (normally they are the same)
                        if (mProvBase.Workspaces.Count > 0)
                            lNewWorkspace = mProvBase.Workspaces[0];
                        foreach (ICnWorkspaceOwner lOwner in lWorkspaceOwners)
                            lOwner.Workspace = lNewWorkspace;
                     }
                    else
                    {
                        // Check if the stored workspace is valid.            
                        if (mProvBase.Workspaces.Find(iWsp => (lWorkspaceOwner.Workspace != null ? iWsp.Name == lWorkspaceOwner.Workspace.Name : false)) == null)
                        {
                            // The query view workspace is not valid so remove it.
                            foreach (ICnWorkspaceOwner lOwner in lWorkspaceOwners)
                                lOwner.Workspace = null;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Checks the system info of the provider and compares it to the systeminfo of the wizard page. If the provider has no systeminfo it will return false.
        /// </summary>
        /// <param name="iWizardState">The wizard state</param>
        /// <returns>the systeminfo has changed.</returns>
        private bool CheckSystemInfoState(CnWizardState iWizardState)
        {
            // Without a data provider, this returns false, which the caller reads as a changed
            // system.
            if (iWizardState == null || mDataProvider == null)
                return false;

            // Get all system info owner in the wizard.
            List<ICnSystemInfoOwner> lSystemInfoOwners = new List<ICnSystemInfoOwner>();
            foreach (KeyValuePair<string, ICnWizardStepState> lStep in iWizardState.WizardStepStates)
            {
                ICnSystemInfoOwner lSystemInfoOwner = lStep.Value as ICnSystemInfoOwner;
                if (lSystemInfoOwner != null)
                {
                    lSystemInfoOwners.Add(lSystemInfoOwner);
                }

            }

            bool lSystemInfoHasNotChanged = true;
            // When the data provider has no system info, no owner is touched and the method
            // reports no change.
            if ((mDataProvider.DataSourceInfo != null) &&
                (mDataProvider.DataSourceInfo.SystemInfo != null))
            {
                // Check if the stored system info of all owners match with the data provider.
                foreach (ICnSystemInfoOwner lOwner in lSystemInfoOwners)
                {
                    // Owners with no system info or a different one are overwritten with the data
                    // provider's system info. This alters the wizard state as a side effect of the
                    // check.
                    if ((lOwner.SystemInfo == null) || (!lOwner.SystemInfo.Equals(mDataProvider.DataSourceInfo.SystemInfo)))
                    {
                        // The systeminfo of the data provider is different from the owner so set the data provider one for the owner.
                        lOwner.SystemInfo = mDataProvider.DataSourceInfo.SystemInfo;
                        lSystemInfoHasNotChanged = false;
                    }
                }
            }
            return lSystemInfoHasNotChanged;
        }

        /// <summary>
        /// Creates the wizard steps. If there is a provider for the grid give the settings to the correct wizard step.
        /// </summary>
        /// <param name="iWizardState">The wizard state</param>
        /// <param name="iTitleprefix">Prefix of the control titles</param>
        /// <returns>List of wizard steps</returns>
        protected List<ICnWsWizardStep> CreateWizardStepsList(CnWizardState iWizardState, String iTitleprefix)
        {
            // Create the ws wizard controls.
            ICnWsWizardStep lWorkspaceWizardStep = null;
            // This flag is passed on to the base overload, which builds the common leading steps.
            bool lHideendStepsIfNoSel = true; 
            List<ICnWsWizardStep> lWsWizardSteps = CreateWizardStepsList(iTitleprefix, lHideendStepsIfNoSel);

            // add composite provider page
            String lTitle = iTitleprefix + CoLanguageOptions.GetLocalizedText("msg.wsp.defcompprov", "Details");          
            CrProviderCompositeConfig lConfig = new CrProviderCompositeConfig();

            if (mDataProvider != null)
            {
                lConfig.ReferenceQueryName.StringValue = CoDisplayUtils.GetText(CoeKeyTextDisplay.Text, mDataProvider);
                lConfig.ReferenceQueryDescription.StringValue = CoDisplayUtils.GetText(CoeKeyTextDisplay.Text, mDataProvider);

                // Only a provider that is already composite fills the target query name and
                // description, so the wizard edits that provider. Otherwise those fields are left
                // for the user.
                if (mProvBase.Role == CreProviderRole.Composite)
                {
                    // part of comp prov
                    lConfig.Provider = mProvBase as ICrProviderComposite;

                    if (lConfig.Provider != null)
                    {
                        lConfig.QueryName.StringValue = CoDisplayUtils.GetText(CoeKeyTextDisplay.Text, mDataProvider);
                        lConfig.QueryDescription.StringValue = CoDisplayUtils.GetText(CoeKeyTextDisplay.Text, mDataProvider);
                        // An empty short description falls back to the config's own description.
                        if (lConfig.QueryDescription.StringValue == "")
                        {
                            lConfig.QueryDescription.StringValue = lConfig.Description.StringValue;
                        }
                    }

                }
            }

            // add wizard to provider query
            lTitle = iTitleprefix + CoLanguageOptions.GetLocalizedText("msg.wsp.selwspctrl", "Target Data  Source");


            // The enrich step and the composite provider step share this one result object. Both
            // pages therefore edit the same CrProviderCompositeConfig that ExecuteCommand later
            // reads.
            CnWorkspaceWizardResult lWorkspaceConfigControlResult = new CnWorkspaceWizardResult(lConfig);
            lWorkspaceWizardStep = new EaEnrichConfigControl("EnrichConfigControl", lTitle, lWorkspaceConfigControlResult, "WorkspaceControlState");
            lWsWizardSteps.Add(lWorkspaceWizardStep);

            // add wizard to comp prov query
            lTitle = iTitleprefix + CoLanguageOptions.GetLocalizedText("msg.wsp.defcompprov", "Define Composite Provider Settings");
            lWorkspaceWizardStep = new EaCompositeProviderConfigControl("CompositeProviderConfigControl", lTitle, lWorkspaceConfigControlResult);
            lWsWizardSteps.Add(lWorkspaceWizardStep);

            // Call virtual method of parent to append the story name step.
            bool lIsCompositeProviderConfigControlVisible = true;
            // The destination step is appended after the two enrich steps, so it comes last in the
            // wizard.
            AppendDestinationStep(lWsWizardSteps, lIsCompositeProviderConfigControlVisible, iTitleprefix);

            // Apply system info into all interested wizard steps.

            // Prepopulate the wizard controls if there is a data provider.
            if ((mDataProvider != null) && (mDataProvider.DataSourceInfo != null))
            {
                PrepareInitialWizardState(iWizardState, lWsWizardSteps);
            }

            return lWsWizardSteps;
        }

        /// <summary>
        /// Prepopulates the wizard state with the systeminfo and the workspace
        /// </summary>
        /// <param name="iWizardState">Wizard state</param>
        /// <param name="iWsWizardSteps">List of control steps</param>
        private void PrepareInitialWizardState(CnWizardState iWizardState, List<ICnWsWizardStep> iWsWizardSteps)
        {
            // Prepare the system info and workspace.
            ISystemInfo lSystemInfo = mDataProvider.DataSourceInfo.SystemInfo;
            ICrWorkspace lWorkspace = null;
            // Only a composite provider offers a workspace to apply, namely its first one. Steps
            // that accept a workspace are then skipped for other providers.
            if (mProvBase.Role == CreProviderRole.Composite)
            {
                if (mProvBase.Workspaces.Count > 0)
                    lWorkspace = mProvBase.Workspaces[0];
            }


            // Prepare the wizard states.
            foreach (ICnWsWizardStep lWsWizardStep in iWsWizardSteps)
            {
                ICnSystemInfoApplicable lSystemInfoApplicable = lWsWizardStep as ICnSystemInfoApplicable;
                if (lSystemInfoApplicable != null)
                {
                    lSystemInfoApplicable.ApplySystemInfo(lSystemInfo);
                }

                ICnWorkspaceApplicable lWorkspaceApplicable = lWsWizardStep as ICnWorkspaceApplicable;
                if ((lWorkspaceApplicable != null) && (lWorkspace != null))
                {
                    lWorkspaceApplicable.ApplyWorkspace(lWorkspace);
                }

                // Write wizard control state to wizard state.
                ICnWizardStepState lWizardStepState = lWsWizardStep.GetWizardStep();
                if (lWizardStepState != null)
                {
                    // Step states are added through TryAddStepState, keyed by StateId. What
                    // happens with an existing key is left to that method.
                    iWizardState.TryAddStepState(lWsWizardStep.StateId, lWizardStepState);
                }
            }
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Initialize and call the method of the base class.
            bool lEnabled = false;
            bool lVisible = true;

            WorkspaceConfiguration lWorkspaceConfig = new WorkspaceConfiguration();
            // An unset EnableWorkspaces setting counts as enabled. Only an explicit false hides
            // the command.
            if (lWorkspaceConfig.EnableWorkspaces == null || lWorkspaceConfig.EnableWorkspaces.Value == true)
            {
                // Enabling reads from the cache only, so updating the visible state does not force
                // a server roundtrip.
                lEnabled = AnalyseContext(iCommandContext, CreReadFromServer.NO);
            }
            else
            {
                lVisible = false;
            }
            // Get values for boolean properties.
            Enabled = lEnabled;
            Visible = lVisible;
        }


        /// <summary>
        /// Determines the command state. Checks if the given context supports workspaces.
        /// </summary>
        /// <param name="iCommandContext">Command context</param>
        /// <param name="iReadMode">Read mode used to get the provider</param>
        /// <remarks>if a provider only is available after a roundtrip is necessary (because of client providers) use iCheckServer</remarks>
        private bool AnalyseContext(CoCommandContext iCommandContext, CreReadFromServer iReadMode)
        {
            bool lIsState = false;
            // The provider fields are reset on every call, so a failed analysis leaves them null
            // instead of pointing at an earlier grid.
            mDataProvider = null;
            mProvBase = null;

            // Check command context target/command view.
            if (iCommandContext != null
                && iCommandContext.FirstView != null
                && iCommandContext.FirstView.ModelObject != null)
            {
                // Check if it is a crosstab.
                ICrGridCell lGridCell = CrTypes.Instance.TryGetGridCell(iCommandContext.FirstView.ModelObject);
                // Only a grid cell context can qualify. Any other selection leaves the command
                // disabled.
                if (lGridCell != null)
                {
                    // Get the grid's ModelItem.
                    CrModelItemDataProvider lCrosstabModelItem = (CrModelItemDataProvider)lGridCell.Grid.ModelItem;

                    // Get its DataProvider.
                    mDataProvider = lCrosstabModelItem.DataProvider;

                    // has workspace service?
                    if (CheckWSPCapability(mDataProvider))
                    {
                        // Get its provider.
                        mProvBase = mDataProvider.GetProvider(iReadMode);

                        // Check if data source is not default and has data.
                        if (mDataProvider != null && mDataProvider.IsReady())
                        {
                            lIsState = true;

                            // Check if query is the default one.
                            if (mDataProvider.CrQueryView.IsDefaultQuery())
                            {
                                lIsState = false;
                            }
                            else
                            {
                                // Check if it exists and is a query, not a composite provider.
                                if ((mProvBase != null) && ((mProvBase.Role != CreProviderRole.NotInWorkspace) && (mProvBase.Role != CreProviderRole.Composite)))
                                {
                                    lIsState = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        lIsState = false;
                    }
                }
            }

            return lIsState;
        }

        /// <summary>
        /// Workspaces are supported only over a BW RFC connection that reports SupportsWorkspaces.
        /// Any other connection type yields false.
        /// </summary>
        private bool CheckWSPCapability(ICrDataProvider iDataProvider)
        {
            bool lSupports = false;
            // The check reads the mDataProvider field, not the parameter, so it depends on
            // AnalyseContext having set the field first.
            if (mDataProvider != null)
            {
                CrBwRfcConnection lConnection = CrSession.Instance.GetConnectionManager().GetConnection(mDataProvider.DataSourceInfo.SystemInfo.Alias) as CrBwRfcConnection;
                if (lConnection != null)
                {
                    lSupports = lConnection.SupportsWorkspaces;
                }
            }
            return lSupports;
        }
        #endregion

    }//class

    #endregion

    #region Enrich Horizontal 
    [Serializable]
    public class EaCommandWorkspaceEnrichJoin : EaCommandWorkspaceEnrich
    {
        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="EaCommandWorkspaceEnrichJoin"/> class.
        /// </summary>
        public EaCommandWorkspaceEnrichJoin(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
            // Join adds dimensions to the current query.
            mEnrichMode = CreEnrichMode.Join;
        }

        #endregion

        #region command behaviour

        /// <summary>
        /// Initializes the command.
        /// </summary>
        protected override void Init()
        {
            string lText = CoLanguageOptions.GetLocalizedText("cmd.WorkspaceEnrichJoin", "Dimensions");
            Init("dramevel.ip.bi.pioneer.controls.workspaces.commands.commandworkspaceenrichjoin", -1, lText);
            IconId = 18;
        }

        protected override String GetHeaderPrefixText()
        {
            return CoLanguageOptions.GetLocalizedText("msg.wsp.selwspjoin", "Add Dimension") + ": ";
        }

        #endregion
    }
    #endregion

    #region Enrich vertical
    [Serializable]
    public class EaCommandWorkspaceEnrichUnion : EaCommandWorkspaceEnrich
    {
        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="EaCommandWorkspaceEnrichUnion"/> class.
        /// </summary>
        public EaCommandWorkspaceEnrichUnion(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
            // Union adds data records to the current query.
            mEnrichMode = CreEnrichMode.Union;
        }

        #endregion

        #region command behaviour

        /// <summary>
        /// Initializes the command.
        /// </summary>
        protected override void Init()
        {
            string lText = CoLanguageOptions.GetLocalizedText("cmd.WorkspaceEnrichUnion", "Data Records");
            Init("dramevel.ip.bi.pioneer.controls.workspaces.commands.commandworkspaceenrichunion", -1, lText);
            IconId = 17;
        }

        protected override String GetHeaderPrefixText()
        {
            return CoLanguageOptions.GetLocalizedText("msg.wsp.selwspunion", "Add Data Records") + ": ";
        }
        #endregion

    }//class
    #endregion
}//namespace
