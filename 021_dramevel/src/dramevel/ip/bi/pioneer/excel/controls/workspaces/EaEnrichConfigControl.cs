/*
 * Wizard step in workspace modelling that lets the user pick a local provider and shows that
 * provider's column configuration in a read-only grid. When a workspace arrives (directly or
 * through a restored step state), it is stored in the wizard result's provider config, the command
 * context is recalculated, the provider selection control is filled, and the wizard buttons are
 * re-enabled from model validity. Picking a provider loads its details from the server, applies it
 * to the config and refills the grid. For non-composite configs, red borders and a message line
 * flag a column count or column definitions that do not fit the CSV-based configuration.
 * ControlCommandProcessor must be assigned before any workspace is set, because the context
 * calculation uses it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.workspaces;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.workspaces;
using dramevel.ip.bi.pioneer.core.views;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;

namespace dramevel.ip.bi.pioneer.excel.controls.workspaces
{
    public partial class EaEnrichConfigControl : UserControl, ICnWsWizardStep, ICnCommandEnabledControl, ICnWorkspaceApplicable
    {
        #region Private constants

        private const int MAX_TECH_NAME_LENGTH = 16;
        

        #endregion Private constants

        /// <summary>
        /// Shared wizard result; its ProviderConfig is the model that every method reads and
        /// writes, and the same object is exposed through OutputParam, Result and WizardResult.
        /// </summary>
        private CnWorkspaceWizardResult     mWizardResult;
        /// <summary>
        /// Fixed at construction from the exact runtime type of the provider config, so a subclass
        /// of CrProviderCompositeConfig counts as local; it selects composite or local handling in
        /// the validity checks, FillLocalProviders and FillGrid.
        /// </summary>
        private bool                        mIsCompositeProviderConfig;
        /// <summary>
        /// Last model passed to CalculateContext, kept so that passing the same instance again
        /// skips the recalculation.
        /// </summary>
        private ICoModel                    mCurrentContextModel;
        private string                      mId;
        /// <summary>
        /// Key for the saved wizard-step state; equals mId unless the four-argument constructor
        /// supplies another value.
        /// </summary>
        private string                      mStateId;
        private string                      mHeaderText;

        /// <summary>
        /// State object handed to the framework by GetWizardStep; created lazily, reused on later
        /// calls and replaced when SetWizardStep restores a state.
        /// </summary>
        [NonSerialized]
        private EaWorkspaceControlState     mWizardStepState;
        /// <summary>
        /// Last state received through SetWizardStep.
        /// </summary>
        [NonSerialized]
        private EaWorkspaceControlState     mState;

        private CoCommandProcessor mControlCommandProcessor;

        // ____________________________________________________________________________________________
        #region CONTS

        public const string CONTROL_ID = "EnrichConfigControl";

        #endregion

        /// <summary>
        /// Receive copies of the config's description and technical name whenever Redisplay runs.
        /// </summary>
        private CoPropertyString mPropertyDescription = new CoPropertyString();
        private CoPropertyString mPropertyTechnicalName = new CoPropertyString();
        private CoPropertyString mPropertyProviderName = new CoPropertyString();

        /// <summary>
        /// Red double border that flags the column-name cells and header on a mismatch;
        /// DisplayErrorsInGrid also compares existing borders against this instance.
        /// </summary>
        private GridBorder mErrorBorderStyle = new GridBorder(GridBorderStyle.FixedDouble, Color.Red, GridBorderWeight.Medium);

        /// <summary>
        /// Maximum value length used by HandleMaxLengthOfColumnValues when the connection reports a
        /// negative maximum.
        /// </summary>
        private const int MAX_CHAVL_LENGTH_FALLBACK = 60; //NOT XCLUDE


        #region constructors

        /// <summary>
        /// This Constructor is called, when entry of modelling is center ws ui
        /// </summary>
        public EaEnrichConfigControl(string iId, string iHeaderText, CnWorkspaceWizardResult iWizardResult, string iStateId)
            : this(iId, iHeaderText, iWizardResult)
        {
            // Overrides the state id the chained constructor set to iId, so saved state can be
            // keyed independently of the control id.
            this.mStateId = iStateId;
        }

        /// <summary>
        /// Constructor when entry of modelling is a workspace
        /// </summary>
        public EaEnrichConfigControl(string iId, string iHeaderText, CnWorkspaceWizardResult iWizardResult)
        {
            // Designer controls must exist before the handler subscription and the grid setup
            // below.
            InitializeComponent();
            mWizardResult = iWizardResult;
            if (mWizardResult != null)
            {
                // A null wizard result leaves the flag false, so the control then behaves as a
                // local-provider step.
                mIsCompositeProviderConfig = mWizardResult.ProviderConfig.GetType() == typeof(CrProviderCompositeConfig);
            }

            mId = iId;
            mStateId = iId;
            mHeaderText = iHeaderText;

            mPanelLocalProviders.Visible = true;
            // Selecting a provider in the child control is what drives the column grid refresh.
            mProviderSelectionControl.ProviderSelected += ProviderSelectionControl_ProviderSelected;


            // Sets up the empty four-column grid; rows appear only once a provider is chosen.
            InitColConfigGrid();
        }

        #endregion constructors

        public string Id
        {
            get { return mId; }
            set { }
        }

        public string StateId
        {
            get { return mStateId; }
        }

        public string HeaderText
        {
            get { return mHeaderText; }
            set { mHeaderText = value; }
        }

        public object OutputParam
        {
            get { return mWizardResult; }
        }

        public object Result
        {
            get { return mWizardResult; }
        }

        public CnWorkspaceWizardResult WizardResult
        {
            get { return Result as CnWorkspaceWizardResult; }
        }

        /// <summary>
        /// Accepts only a CrWorkspace; any other input, including null, leaves the control
        /// untouched and returns false. Order matters: the workspace must be on the config before
        /// the context is calculated and the provider list is built from it, and validity is
        /// evaluated after Redisplay.
        /// </summary>
        public bool SetInputParamAndUpdate(object iInputParam)
        {
            var ok = false;

            var workspace = iInputParam as CrWorkspace;
            if (workspace != null)
            {
                mWizardResult.ProviderConfig.Workspace = workspace;
                CalculateContext(mWizardResult.ProviderConfig);
                FillLocalProviders();
                Redisplay();
                var okEnabled = IsModelStateValidForOk();
                var nextEnabled = IsModelStateValidForNext();

                // Back stays enabled; Next needs a config that passes the model checks, and OK
                // additionally needs a valid composite.
                OnWsWizardStatusChanged(true, nextEnabled, okEnabled);

                // The value-length check applies only to local configs whose connection exposes BW
                // system info; composites skip it.
                if (!mIsCompositeProviderConfig)
                {
                    IBwSystemInfo lBwSysInfo = workspace.Connection.SystemInfo as IBwSystemInfo;
                    CrProviderLocalConfig lProviderLocalConfig = mWizardResult.ProviderConfig as CrProviderLocalConfig;
                    if (lBwSysInfo != null && lProviderLocalConfig != null)
                    {
                        HandleMaxLengthOfColumnValues(lBwSysInfo, lProviderLocalConfig.ColumnInfos);
                    }
                }

                ok = true;
            }
            return ok;
        }

        //method is used by Excel Add-In within refresh operation of modelling
        public void RefreshInputParamAndUpdate(CnWorkspaceWizardResult iWizardResult)
        {
            // Replaces the wizard result but keeps mIsCompositeProviderConfig from construction
            // and raises no status change.
            mWizardResult = iWizardResult;
            CalculateContext(mWizardResult.ProviderConfig);
            FillLocalProviders();
            Redisplay();
        }

        /// <summary>
        /// Refreshes the grid from the current config, then re-raises the wizard status. For a
        /// composite only the first part provider is shown, wrapped in a fresh
        /// CrProviderLocalConfig so FillGrid can read its columns.
        /// </summary>
        private void DisplayColumnInfos()
        {
            var lProviderLocalConfig = mWizardResult.ProviderConfig as CrProviderLocalConfig;
            var lProviderCompositeConfig = mWizardResult.ProviderConfig as CrProviderCompositeConfig;
            //use fill grid method suited to the chosen provider type
            if (lProviderCompositeConfig != null)
            {
                // Index 0 requires the composite to hold at least one part provider.
                var lProviderLocal = lProviderCompositeConfig.PartProviders[0] as CrProviderLocal;
                if (lProviderLocal != null)
                {
                    var lProviderCompositeClone = new CrProviderLocalConfig();
                    lProviderCompositeClone.TrySetProvider(lProviderLocal);
                    FillGrid(lProviderCompositeClone);
                }
            }
            else
            {
                // If the config is neither type, the cast result is null and FillGrid leaves the
                // grid as it is.
                FillGrid(lProviderLocalConfig);
            }
            bool okEnabled = IsModelStateValidForOk();
            bool nextEnabled = IsModelStateValidForNext();
            OnWsWizardStatusChanged(true, nextEnabled, okEnabled);
        }

        #region CnWsWizardStep methods ___________________________________________________________

        /// <summary>
        /// BeforeNext and BeforeOk return true unconditionally, so coming back to this step enables
        /// both Next and OK whatever the model state.
        /// </summary>
        public void AfterBack()
        {
            //Refresh enabled states of buttons on back navigation
            bool nextEnabled = BeforeNext();
            bool okEnabled = BeforeOk();
            OnWsWizardStatusChanged(true, nextEnabled, okEnabled);
        }

        public bool BeforeBack()
        {
            return true;
        }

        public bool BeforeNext()
        {
            return true;
        }

        public bool BeforeOk()
        {
            return true;
        }

        /// <summary>
        /// Called when the workspace framework wants to keep the state of this control
        /// </summary>
        public ICnWizardStepState GetWizardStep()
        {
            // Captures only the workspace; SetWizardStep rebuilds config, provider list and grid
            // from it. The same state object is returned on every call, so its Workspace is
            // overwritten each time and becomes null if no workspace is set.
            CrWorkspace     lWorkspace  = null;
            if (mWizardResult != null && mWizardResult.ProviderConfig != null && mWizardResult.ProviderConfig.Workspace != null)
            {
                lWorkspace = mWizardResult.ProviderConfig.Workspace;
            }

            if (mWizardStepState == null)
            {
                mWizardStepState = new EaWorkspaceControlState(StateId);
            }

            mWizardStepState.Workspace = lWorkspace;

            return mWizardStepState;
        }

        /// <summary>
        /// Called when the workspace framework wants to recreate the state of this control
        /// </summary>
        public bool SetWizardStep(ICnWizardStepState iState)
        {
            // Exact type match, so a derived state type is rejected; iState must not be null
            // because GetType is called on it.
            if (iState.GetType() != typeof (EaWorkspaceControlState))
                return false;

            mState = iState as EaWorkspaceControlState;
            // Adopted as the state that GetWizardStep will hand back later.
            mWizardStepState = mState;

            // A state saved while no workspace was set cannot be restored.
            if (mState.Workspace == null)
                return false;

            return SetInputParamAndUpdate(mState.Workspace);
        }

        public event WsWizardStatusChangedHandler WsWizardStatusChanged;
        public event WsWizardEnterPressedHandler WsWizardEnterPressed;
        public event WsWizardEscPressedHandler WsWizardEscPressed;

        #endregion CnWsWizardStep methods ________________________________________________________

        #region CAs ______________________________________________________________________________
        /// <summary>
        /// Does nothing when no listener is attached.
        /// </summary>
        protected virtual void OnWsWizardStatusChanged(bool iBackEnabled, bool iNextEnabled, bool iOkEnabled)
        {
            if (WsWizardStatusChanged != null)
                WsWizardStatusChanged(iBackEnabled, iNextEnabled, iOkEnabled);
        }

        protected virtual void OnWsWizardEnterPressed()
        {
            if (WsWizardEnterPressed != null)
                WsWizardEnterPressed();
        }

        protected virtual void OnWsWizardEscPressed()
        {
            if (WsWizardEscPressed != null)
                WsWizardEscPressed();
        }
        #endregion CAs ___________________________________________________________________________

        /// <summary>
        /// Copies description and technical name from the config into the local holders;
        /// ProviderConfig must be non-null whenever mWizardResult is set.
        /// </summary>
        private void Redisplay()
        {
            if (mWizardResult != null)
            {
                if (mPropertyDescription != null)
                {
                    mPropertyDescription.StringValue = mWizardResult.ProviderConfig.Description.StringValue;
                }

                if (mPropertyTechnicalName != null)
                {
                    mPropertyTechnicalName.StringValue = mWizardResult.ProviderConfig.Name.StringValue;
                }
            }
        }

        /// <summary>
        /// Rebuilds the command processor's selection context as a single CrView wrapping the
        /// model. The reference comparison makes a repeated call with the same config a no-op,
        /// while a new config instance, as after RefreshInputParamAndUpdate, triggers a
        /// recalculation.
        /// </summary>
        private void CalculateContext(ICoModel iModel)
        {
            if (!ReferenceEquals(iModel, mCurrentContextModel))
            {
                mCurrentContextModel = iModel;

                CrView lView = new CrView();

                lView.ModelObject = iModel;

                List<ICoSelectable> lObjects = new List<ICoSelectable>();
                lObjects.Add(lView);

                // Requires ControlCommandProcessor to be assigned; it is null after construction.
                ControlCommandProcessor.CalculateContext(lObjects);
            }
        }

        /// <summary>
        /// Initializes the selection control with the workspace for the central role. For a
        /// composite it first loads the existing provider's details and preselects the names of its
        /// part providers; a composite without a provider yet passes an empty list.
        /// </summary>
        private void FillLocalProviders()
        {
            var lProviderSelectionControl = mProviderSelectionControl;

            if (mIsCompositeProviderConfig)
            {
                var lSelectedProviderNames = new List<string>();
                var lCompositeProvider = mWizardResult.ProviderConfig as CrProviderCompositeConfig;
                if (lCompositeProvider != null)
                {
                    if (lCompositeProvider.Provider != null) //detail level not considered in excel
                    {
                        lCompositeProvider.Provider.FillDetails();
                        foreach (var localProvider in lCompositeProvider.Provider.PartProviders)
                        {
                            if (localProvider != null)
                            {
                                lSelectedProviderNames.Add(localProvider.Name);
                            }
                        }
                    }
                }

                lProviderSelectionControl.Init(mWizardResult.ProviderConfig.Workspace, CreProviderRole.Central, mIsCompositeProviderConfig, lSelectedProviderNames);

            }
            else
            {
                lProviderSelectionControl.Init(mWizardResult.ProviderConfig.Workspace, CreProviderRole.Central, mIsCompositeProviderConfig);
            }
        }

        /// <summary>
        /// OK requires everything Next requires; a composite must also report its whole config as
        /// valid, while for a local config Next validity is enough.
        /// </summary>
        private bool IsModelStateValidForOk()
        {
            var isOk = false;
            if (!IsModelStateValidForNext())
            {
                return false;
            }

            if (mIsCompositeProviderConfig)
            {
                isOk = ((CrProviderCompositeConfig) mWizardResult.ProviderConfig as CrProviderCompositeConfig).IsValid();
            }
            else
            {
                isOk = true;
            }
            return isOk;
        }

        /// <summary>
        /// Next validity: a composite needs at least one part provider; a local config must pass
        /// its own IsValid and then the reload checks on column count and each column.
        /// </summary>
        private bool IsModelStateValidForNext()
        {
            if (mWizardResult == null)
            {
                return false;
            }

            if (mWizardResult.ProviderConfig == null)
            {
                return false;
            }

            var lProviderLocalConfig = mWizardResult.ProviderConfig as CrProviderLocalConfig;
            var lProviderCompositeConfig = mWizardResult.ProviderConfig as CrProviderCompositeConfig;

            bool isOk;
            if (mIsCompositeProviderConfig)
            {
                isOk = lProviderCompositeConfig.PartProviders.Count > 0;
            }
            else
            {
                isOk = mWizardResult.ProviderConfig.IsValid();

                if (isOk)
                {
                    isOk = IsProviderValidForReload(lProviderLocalConfig);
                }
            }
            return isOk;
        }

        /// <summary>
        /// UI-level checks: a wizard result must exist, and for OK its range must also be valid.
        /// </summary>
        private bool IsUiStateValidForOK()
        {
            var lIsOk = IsUiStateValidForNext();

            if (lIsOk)
            {
                lIsOk = mWizardResult.IsRangeValid;
            }

            return lIsOk;
        }

        private bool IsUiStateValidForNext()
        {
            bool isOk;
            if (mWizardResult == null)
            {
                isOk = false;
            }
            else
            {
                isOk = true;
            }

            return isOk;
        }

        /// <summary>
        /// Configures a non-selectable grid with four columns (name, measure, type, type details)
        /// whose header texts come from localized keys with English fallbacks. Row 0 is the header
        /// row, so data rows start at 1.
        /// </summary>
        private void InitColConfigGrid()
        {
            sgrdColConfig.AllowSelection = GridSelectionFlags.None;
            sgrdColConfig.AllowRowResizeUsingCellBoundaries = false;
            sgrdColConfig.AllowScrollCurrentCellInView = GridScrollCurrentCellReason.None;
            sgrdColConfig.Properties.CenterVertical = true;
            sgrdColConfig.Properties.RowHeaders = false;
            sgrdColConfig.DefaultRowHeight = 19;

            // Columns
            // -------
            sgrdColConfig.RowCount = 0;
            sgrdColConfig.ColCount = 4;

            sgrdColConfig[0, 1].Text = CoLanguageOptions.GetLocalizedText("lbl.wsp.column.name", "Column Name");
            sgrdColConfig.ColWidths[1] = 200;
            sgrdColConfig[0, 2].Text = CoLanguageOptions.GetLocalizedText("lbl.wsp.column.measure", "Measure");
            sgrdColConfig.ColWidths[2] = 100;
            sgrdColConfig[0, 3].Text = CoLanguageOptions.GetLocalizedText("lbl.wsp.column.type", "Type (Optional)");
            sgrdColConfig.ColWidths[3] = 200;
            sgrdColConfig[0, 4].Text = CoLanguageOptions.GetLocalizedText("lbl.wsp.column.type.details", "Type Details  (Optional)");
            // The last column takes the remaining client width; with a client width of 600 it
            // becomes 600 - 200 - 100 - 200 = 100.
            sgrdColConfig.ColWidths[4] = sgrdColConfig.ClientSize.Width - sgrdColConfig.ColWidths[1] - sgrdColConfig.ColWidths[2] - sgrdColConfig.ColWidths[3];

            sgrdColConfig.ThemesEnabled = true;
            // Checkbox cells store the strings "True" and "False" for checked and unchecked.
            sgrdColConfig.TableStyle.CheckBoxOptions = new GridCheckBoxCellInfo("True", "False", "", false);

            // Static as the table default keeps cells non-editable; FillRow overrides the cell
            // types of the measure and type columns per row.
            sgrdColConfig.TableStyle.CellType = "Static";
        }

        /// <summary>
        /// Warns when configured columns allow longer values than the BW connection accepts, using
        /// the MaxChavlLength of the connection found by the system alias. Example: with a limit of
        /// 60 and columns A (80) and B (40), only A is listed and the message ends with "too long:
        /// A". Nothing is posted if no column exceeds the limit or no BW connection is found.
        /// </summary>
        private void HandleMaxLengthOfColumnValues(IBwSystemInfo iBwSystemInfo, List<CrColumnInfoConfig> iColumnInfoConfigs)
        {
            var lBwConnection = CrSession.Instance.GetConnectionManager().GetConnection(iBwSystemInfo.Alias) as CrBwConnection;
            if (lBwConnection != null)
            {
                int lMaxLength = lBwConnection.MaxChavlLength;
                if (lMaxLength < 0)
                {
                    //Fallback if null value was returned
                    lMaxLength = MAX_CHAVL_LENGTH_FALLBACK;     //NOT XLOCALIZE
                }

                var lBuilder = new StringBuilder();
                var lMessageRequired = false;

                foreach (var lColumnInfoConfig in iColumnInfoConfigs)
                {
                    if (lColumnInfoConfig.MaxLength > lMaxLength)
                    {
                        lMessageRequired = true;
                        lBuilder.Append(lColumnInfoConfig.ColumnName.StringValue);
                        lBuilder.Append(", ");     //NOT XLOCALIZE
                    }
                }

                if (!lMessageRequired)
                {
                    return;
                }

                //Remove the trailing separator
                var lTempString = lBuilder.ToString();
                // Every name was followed by ", ", so dropping two characters removes the last
                // separator; this runs only after at least one name was appended.
                lTempString = lTempString.Remove(lTempString.Length - 2);

                var lMessage = CoLanguageOptions.GetLocalizedText("msg.wsp.uplvalexceedinglength", "The following columns contain data which is too long: {0}", lTempString);
                var lMessageConfig = new CoMessengerConfig(CoeMessageType.Warning, lMessage);

                // Posted as a warning through the session messenger rather than shown in the
                // grid's message box.
                CrSession.Instance.Messenger.Add(lMessageConfig);
            }
        }

        #region ICnCommandEnabledControl Members

        public void ProcessingFinishedHandler(object sender,
                                              CoProcessingFinishedEventArgs eventArgs)
        {
            //not used in ExcelAddin - was used to update ui after grid has processed render commands in WORKSPACE UI and ADDWORKSPACE usecases
        }

        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        /// <summary>
        /// Registers the multi-property change command and lets the child selection control
        /// register its own commands on the same processor.
        /// </summary>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            commandProcessor.AddCommand(new CrCommandMultiPropertyChange(commandProcessor));
            mProviderSelectionControl.InitializeCommandsHandler(commandProcessor);
        }

        /// <summary>
        /// Setting the processor also hands it to the child selection control, keeping both on one
        /// processor.
        /// </summary>
        public CoCommandProcessor ControlCommandProcessor
        {
            get { return mControlCommandProcessor; }
            set
            {
                mControlCommandProcessor = value;
                mProviderSelectionControl.ControlCommandProcessor = mControlCommandProcessor;
            }
        }

        #endregion

        /// <summary>
        /// Recalculates the context and re-raises the status each time the control gains focus;
        /// mWizardResult and its config must be set.
        /// </summary>
        private void EnrichConfigControl_Enter(object sender,
                                                               EventArgs e)
        {
            /* Defect_ID: 57290
             * While switching across WSUI screens, using keyboard shortcuts, enable/disable OK button status.
             */
            CalculateContext(mWizardResult.ProviderConfig);
            var okEnabled = IsModelStateValidForOk();
            var nextEnabled = IsModelStateValidForNext();
            OnWsWizardStatusChanged(true, nextEnabled, okEnabled);
        }

        /// <summary>
        /// Only the first selected entry is used, and only if it is a local provider; its details
        /// are read from the server before it is applied to the config. For local configs, a
        /// provider that fails the reload checks is marked invalid in the list but stays applied.
        /// Redisplay and the grid refresh run even when the first entry is not local.
        /// </summary>
        private void ProviderSelectionControl_ProviderSelected(object iSender, ProviderSelectedEventArgs e)
        {
            if (e.SelectedProviders != null && e.SelectedProviders.Count > 0)
            {
                var lProvider = e.SelectedProviders[0] as ICrProviderLocal;
                if (lProvider != null)
                {
                    lProvider.FillDetails(CreReadFromServer.YES);
                    // Refreshes the saved state object so it holds the current workspace.
                    mWizardStepState = GetWizardStep() as EaWorkspaceControlState;
                    mWizardResult.ProviderConfig.TrySetProvider(lProvider);
                    if (!mIsCompositeProviderConfig)
                    {
                        if (!IsProviderValidForReload(mWizardResult.ProviderConfig as CrProviderLocalConfig))
                        {
                            mProviderSelectionControl.SetProviderState(new List<ICrProviderBase> { lProvider }, EaProviderSelectionControl.ProviderState.Invalid);
                        }
                    }
                }

                Redisplay();
                DisplayColumnInfos();
            }
        }

        /// <summary>
        /// Keeps the last column filling the width left by the three fixed-width columns.
        /// </summary>
        private void sgrdColConfig_Resize(object sender, EventArgs e)
        {
            sgrdColConfig.ColWidths[4] = sgrdColConfig.ClientSize.Width - sgrdColConfig.ColWidths[1] - sgrdColConfig.ColWidths[2] - sgrdColConfig.ColWidths[3];
        }

        /// <summary>
        /// Rows are written from row 1; null entries are skipped without using a row, so trailing
        /// rows stay blank when the list contains nulls. If the config, its provider or its column
        /// list is null, the previous grid content stays.
        /// </summary>
        private void FillGrid(CrProviderLocalConfig iProvider)
        {
            if (iProvider != null && iProvider.Provider != null && iProvider.ColumnInfos != null)
            {
                sgrdColConfig.ColCount = 4;
                // RowCount comes from the config's ColumnInfos, and every entry fills one row; an
                // entry without ColumnInfo shows the values entered in the config.
                sgrdColConfig.RowCount = iProvider.ColumnInfos.Count;

                var i = 1;

                foreach (var lColumnInfoConfig in iProvider.ColumnInfos)
                {
                    if (lColumnInfoConfig != null)
                    {
                        FillRow(lColumnInfoConfig, i);
                        i++;
                    }
                }

                //DisplayErrorsInGrid does not work for composite
                if (!mIsCompositeProviderConfig)
                {
                    DisplayErrorsInGrid(iProvider);
                }
            }
        }

        /// <summary>
        /// Reload validity: the CSV column count must equal the provider's, and every configured
        /// column needs a ColumnInfo and must pass IsValid(true). A null config counts as valid
        /// here, unlike in IsColumnCountValidForReload.
        /// </summary>
        private bool IsProviderValidForReload(CrProviderLocalConfig iProvider)
        {
            if (iProvider != null)
            {
                if (!IsColumnCountValidForReload(iProvider))
                {
                    return false;
                }

                foreach (var lCol in iProvider.ColumnInfos)
                {
                    if (lCol.ColumnInfo == null)
                    {
                        return false;
                    }

                    if (!lCol.IsValid(true))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Fails on any missing link (config, provider, provider columns) or on a count difference;
        /// for example a CSV with 5 columns against a provider with 4 fails.
        /// </summary>
        private bool IsColumnCountValidForReload(CrProviderLocalConfig iProvider)
        {
            if (iProvider == null)
            {
                return false;
            }

            if (iProvider.Provider == null)
            {
                return false;
            }

            if (iProvider.Provider.ColumnInfos == null)
            {
                return false;
            }

            if (iProvider.Provider.ColumnInfos.Count != iProvider.CsvColumnCount)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Marks errors in column 1 and sets the message text. The flag columnCountValid holds the
        /// negation of the count check, so it is true when the counts differ; then the header and
        /// the whole column get a red frame and the count message is shown. Otherwise each row
        /// whose column was not created from CSV or fails IsValid(true) gets its own red box and is
        /// counted for the name message.
        /// </summary>
        private void DisplayErrorsInGrid(CrProviderLocalConfig iProvider)
        {
            var columnCountValid = !IsColumnCountValidForReload(iProvider);

            if (columnCountValid)
            {
                sgrdColConfig[0, 1].Borders.Top = mErrorBorderStyle;
                sgrdColConfig[0, 1].Borders.Left = mErrorBorderStyle;
                sgrdColConfig[0, 1].Borders.Right = mErrorBorderStyle;
                sgrdColConfig[sgrdColConfig.RowCount, 1].Borders.Left = mErrorBorderStyle;
                sgrdColConfig[sgrdColConfig.RowCount, 1].Borders.Right = mErrorBorderStyle;
                sgrdColConfig[sgrdColConfig.RowCount, 1].Borders.Bottom = mErrorBorderStyle;
            }
            else
            {
                sgrdColConfig[0, 1].Borders.ResetAll();
                sgrdColConfig[sgrdColConfig.RowCount + 1, 1].Borders.ResetAll();
            }

            var numMismatchingCols = 0;
            for (var i = 0; i < sgrdColConfig.RowCount; i++)
            {
                var col = sgrdColConfig[i + 1, 1].Tag as CrColumnInfoConfig;
                if (col == null)
                {
                    // Each data row must carry its CrColumnInfoConfig in the Tag set by FillRow; a
                    // blank row left by a skipped null entry throws here.
                    throw new CoArgumentNullException(110006);
                }

                var mismatch = !col.IsCreatedFromCsv || !col.IsValid(true);
                if (columnCountValid || mismatch)
                {
                    sgrdColConfig[i + 1, 1].Borders.Left = mErrorBorderStyle;
                    sgrdColConfig[i + 1, 1].Borders.Right = mErrorBorderStyle;
                }
                else
                {
                    sgrdColConfig[i + 1, 1].Borders.ResetLeft();
                    sgrdColConfig[i + 1, 1].Borders.ResetRight();
                }

                // Adjacent mismatching rows share one border: the top is drawn only when the row
                // above has no red bottom.
                if (mismatch && !columnCountValid)
                {
                    if (sgrdColConfig[i, 1].Borders.Bottom != mErrorBorderStyle)
                    {
                        sgrdColConfig[i + 1, 1].Borders.Top = mErrorBorderStyle;
                    }

                    sgrdColConfig[i + 1, 1].Borders.Bottom = mErrorBorderStyle;
                    numMismatchingCols++;
                }
                else
                {
                    sgrdColConfig[i + 1, 1].Borders.ResetTop();
                    // When the whole column is framed, the last row keeps the red bottom of the
                    // frame.
                    if (!columnCountValid || i != sgrdColConfig.RowCount - 1)
                    {
                        sgrdColConfig[i + 1, 1].Borders.ResetBottom();
                    }
                }
            }

            // An empty text clears an earlier message once no mismatch remains.
            var message = "";

            if (columnCountValid)
            {
                message = CoLanguageOptions.GetLocalizedText("msg.Wsp.ColumnNumberMismatch", "Column Number does not fit");
            }
            else
            {
                if (numMismatchingCols > 0)
                {
                    message = CoLanguageOptions.GetLocalizedText("msg.Wsp.ColumnNameMismatch","Column Name does not fit");
                }
            }

            mTxtMessage.Text = message;
        }

        /// <summary>
        /// Column 1 shows the name and keeps the config in its Tag for DisplayErrorsInGrid; column
        /// 2 is a disabled two-state checkbox for the measure flag, column 3 a disabled combo with
        /// the type text, column 4 the InfoObject name. Values come from the server ColumnInfo when
        /// present, otherwise from the values stored in the config.
        /// </summary>
        private void FillRow(CrColumnInfoConfig iColumnInfoConfig, int lRowNumber)
        {
            sgrdColConfig[lRowNumber, 2].CellType = "CheckBox";
            sgrdColConfig[lRowNumber, 2].HorizontalAlignment = GridHorizontalAlignment.Center;
            sgrdColConfig[lRowNumber, 2].TriState = false;

            sgrdColConfig[lRowNumber, 2].Enabled = false;

            sgrdColConfig[lRowNumber, 3].CellType = "ComboBox";
            sgrdColConfig[lRowNumber, 3].Enabled = false;

            sgrdColConfig[lRowNumber, 1].Tag = iColumnInfoConfig;
            sgrdColConfig[lRowNumber, 3].CellValue = GetColumnTypeAsText(iColumnInfoConfig);

            if (iColumnInfoConfig.ColumnInfo != null)
            {
                sgrdColConfig[lRowNumber, 1].Text = iColumnInfoConfig.ColumnInfo.Description;
                sgrdColConfig[lRowNumber, 2].CellValue = iColumnInfoConfig.ColumnInfo.IsKeyFigure;
                sgrdColConfig[lRowNumber, 4].Text = iColumnInfoConfig.ColumnInfo.InfoObjectName;
            }
            else
            {
                sgrdColConfig[lRowNumber, 1].Text = iColumnInfoConfig.ColumnName.StringValue;
                sgrdColConfig[lRowNumber, 2].CellValue = iColumnInfoConfig.IsMeasure.BoolValue;
                sgrdColConfig[lRowNumber, 4].Text = iColumnInfoConfig.InfoObjectName.StringValue;
            }
        }

        /// <summary>
        /// With a ColumnInfo that names an InfoObject, the type is KF_INFO_OBJECT for key figures
        /// and NOKF_INFO_OBJ otherwise; without an InfoObject name it is the ColumnInfo's data
        /// type; without a ColumnInfo it is the configured type. INITIAL yields an empty string.
        /// </summary>
        private string GetColumnTypeAsText(CrColumnInfoConfig iColConfig)
        {
            CreColumnType lColumnType;

            if (iColConfig.ColumnInfo != null)
            {
                if (!String.IsNullOrEmpty(iColConfig.ColumnInfo.InfoObjectName))
                {
                    if (iColConfig.ColumnInfo.IsKeyFigure)
                    {
                        lColumnType = CreColumnType.KF_INFO_OBJECT;
                    }
                    else
                    {
                        lColumnType = CreColumnType.NOKF_INFO_OBJ;
                    }
                }
                else
                {
                    lColumnType = iColConfig.ColumnInfo.DataType;
                }
            }
            else
            {
                lColumnType = iColConfig.Type.GenericValue;
            }

            string typeString = "";

            if (lColumnType != CreColumnType.INITIAL)
            {
                // The key is built from the lower-cased enum name, so KF_INFO_OBJECT looks up
                // lbl.wsp.coltp.kf_info_object, with the enum name as fallback text.
                typeString = CoLanguageOptions.GetLocalizedText("lbl.wsp.coltp." + lColumnType.ToString().ToLower(), lColumnType.ToString());
            }

            return typeString;
        }

        #region ICnWorkspaceApplicable Members
        /// <summary>
        /// Only stores the workspace in the config; unlike SetInputParamAndUpdate it refreshes no
        /// context, provider list or grid. It is ignored when there is no config or the workspace
        /// is not a CrWorkspace.
        /// </summary>
        public void ApplyWorkspace(ICrWorkspace iWorkspace)
        {
            if (mWizardResult != null && mWizardResult.ProviderConfig != null)
            {
                var lWorkspace = iWorkspace as CrWorkspace;
                if (lWorkspace != null)
                {
                    mWizardResult.ProviderConfig.Workspace = lWorkspace;
                }
            }
        }

        #endregion
    }
}
