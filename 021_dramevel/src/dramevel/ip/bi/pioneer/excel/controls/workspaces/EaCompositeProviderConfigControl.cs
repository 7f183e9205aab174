using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.workspaces;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.workspaces;
using dramevel.ip.bi.pioneer.core.views;

namespace dramevel.ip.bi.pioneer.excel.controls.workspaces
{
    /// <summary>
    /// Exposes a textbox for entering the technical name and description of the new composite provider which will possibly contain a generated suggestion for both properties.
    /// </summary>
    public partial class EaCompositeProviderConfigControl : UserControl, ICnWsWizardStep, ICnCommandEnabledControl
    {
        #region Constants and Members 
        public const string CONTROL_ID = "CompositeProviderConfigControl";
        private const int MAX_TECH_NAME_LENGTH = 16;
        private const int MAX_TECH_NAME_LENGTH_COMP_PROV_QRY = 16;

        private const string TECHNICAL_NAME = "TechnicalName";
        private const string DESCRIPTION = "Description";

        private CoPropertyString mPropertyDescription;
        private CoPropertyString mPropertyTechName;

        private CoPropertyString mPropertyQueryDescription;
        private CoPropertyString mPropertyQueryName;

        private string mId;
        private string mHeaderText;

        [NonSerialized]
        private bool mIsActiveControl;

        private CoCommandProcessor mControlCommandProcessor;

        private CnWorkspaceWizardResult mWizardResult;
        #endregion
        /// <summary>
        /// Creates an instance of EaCompositeProviderConfigControl.
        /// </summary>
        /// <param name="iId"> Id</param>
        /// <param name="iHeaderText">Headertext</param>
        /// <param name="iWizardResult">Used to point to the current wizard result</param>
        public EaCompositeProviderConfigControl(string iId, string iHeaderText, CnWorkspaceWizardResult iWizardResult)
        {
            InitializeComponent();
            this.mId = iId;
            this.mHeaderText = iHeaderText;
            this.mWizardResult = iWizardResult;
     
            //Query name and description of provider labels are set here
            var currentConfig = iWizardResult.ProviderConfig as CrProviderCompositeConfig;
            if (currentConfig != null)
            {
                this.mLblQueryTxt.Text = GetQueryLabelText(currentConfig.ReferenceQueryName.StringValue);
            }

            // Set the text boxes to the correct properties and register to TextChanged events
            mPropertyDescription = new CoPropertyString();
            mPropertyDescription.Name = DESCRIPTION;
            mPropertyDescription.StringValue = "";
            this.mTxtDescriptionProv.Property = mPropertyDescription;
            this.mTxtDescriptionProv.TextChanged += new EventHandler(TextBox_TextChanged);

            mPropertyTechName = new CoPropertyString();
            mPropertyTechName.Name = "Name";
            mPropertyTechName.StringValue = "";
            this.mTxtTechnicalNameProv.Property = mPropertyTechName;
            this.mTxtTechnicalNameProv.TextChanged += new EventHandler(TextBox_TextChanged);

            mPropertyQueryDescription = new CoPropertyString();
            mPropertyQueryDescription.Name = "QueryDescription";
            mPropertyQueryDescription.StringValue = "";
            this.mTxtDescriptionQry.Property = mPropertyQueryDescription;
            this.mTxtDescriptionQry.TextChanged += new EventHandler(TextBox_TextChanged);

            mPropertyQueryName = new CoPropertyString();
            mPropertyQueryName.Name = "QueryName";
            mPropertyQueryName.StringValue = "";
            this.mTxtTechnicalNameQry.Property = mPropertyQueryName;
            this.mTxtTechnicalNameQry.TextChanged += new EventHandler(TextBox_TextChanged);
        }

        #region trigger the IsUiStateValidForNext() and raise the WsWizardStatusChanged accordingly
        /// <summary>
        /// Check the state whether the Next button should be enabled or disabled when changing any text in the text boxes.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // The model state is not read here; both Next and Ok follow the text box state alone.
            bool isUiOk = IsUiStateValidForNext();
            bool isModelOk = isUiOk;
            OnWsWizardStatusChanged(true, isUiOk, isModelOk);
        }
        #endregion

        #region Commands
        /// <summary>
        /// To be used if the command processor is changed.
        /// </summary>
        public CoCommandProcessor ControlCommandProcessor
        {
            get { return this.mControlCommandProcessor; }
            set { this.mControlCommandProcessor = value; }
        }

        /// <summary>
        /// Calculates the command context for the provider config of the current wizard result.
        /// </summary>
        private void CalculateContext()
        {
            CrView view = new CrView();
            view.ModelObject = mWizardResult.ProviderConfig;
            List<ICoSelectable> selection = new List<ICoSelectable>();
            selection.Add(view);
            ControlCommandProcessor.CalculateContext(selection);
        }
        #endregion


        #region Model and Ui state
        /// <summary>
        /// In case when the Next button is enabled, check whether saving to the server works correctly
        /// </summary>
        private bool CheckBeforeNextOrOk()
        {
            bool isOk = false;
            // Without a provider config or workspace the check fails and the step cannot be left
            // with Next or Ok.
            if (mWizardResult.ProviderConfig != null && mWizardResult.ProviderConfig.Workspace != null)
            {
                isOk = GetIsResultOkForUpload();
            }
            // After a successful check the control goes inactive, so later property change
            // commands no longer overwrite the text boxes; after a failed check it stays active
            // while the user corrects the names.
            mIsActiveControl = !isOk;

            return isOk;
        }
        /// <summary>
        /// Checking if either the textbox for technical name is enabled, in that case the provider needs to be checked for validity
        /// Or whether the query technical name needs (else part) to be checked.
        /// </summary>
        private bool GetIsResultOkForUpload()
        {
            string possibleValidName = "";
            // Assumes the provider config is a composite config; any other type makes
            // currentConfig null and the name check throws.
            CrProviderCompositeConfig currentConfig = mWizardResult.ProviderConfig as CrProviderCompositeConfig;
            bool isResultOkForUpload = false;
            // The server checks only run when the provider name box is enabled, i.e. for a new
            // provider; a locked, existing provider passes without a round trip.
            if (this.mTxtTechnicalNameProv.Enabled)
            {
                // The query name is checked only after the provider name passes, so at most one
                // error message is added per attempt. On failure the server returns a suggested
                // valid name for the message.
                isResultOkForUpload = currentConfig.Workspace.CheckName(currentConfig, false, out possibleValidName);

                if (!isResultOkForUpload)
                {
                    string message = string.Format(CoLanguageOptions.GetLocalizedText("msg.wsp.prov.invalidname", "Provided provider name is not valid. Consider to use {0} instead", possibleValidName));

                    var errorForMessenger = new CoMessengerConfig(CoeMessageType.Error, message);
                    CrSession.Instance.Messenger.Add(errorForMessenger);
                }
                else
                {
                    isResultOkForUpload = CrWorkspacesRfcProxy.CheckQueryName(currentConfig, false, out possibleValidName);
                    if (!isResultOkForUpload)
                    {
                        string message = string.Format(CoLanguageOptions.GetLocalizedText("msg.wsp.qry.invalidname", "Provided query name is not valid. Consider to use {0} instead", possibleValidName));

                        var errorForMessenger = new CoMessengerConfig(CoeMessageType.Error, message);
                        CrSession.Instance.Messenger.Add(errorForMessenger);
                    }
                } // ENd the valid query name check
            }
            else
            {
                isResultOkForUpload = true;
            }
            return isResultOkForUpload;
        }

        /// <summary>
        /// The next button is activate when all textboxes have at least one character
        /// </summary>
        /// <returns></returns>
        private bool IsUiStateValidForNext()
        {
            bool isOk = false;
            if (mWizardResult == null)
            {
                isOk = false;
            }
            // Every box is compared after Trim, so input of only spaces counts as empty and keeps
            // Next disabled.
            if (mTxtDescriptionProv.Text.Trim() == string.Empty) // cannot be empty
            {
                isOk = false;
            }
            // techName cannot be empty
            else if (mTxtTechnicalNameProv.Text.Trim() == string.Empty)
            {
                isOk = false;
            }
                //techName should be smaller then 16 characters
            else if (mTxtTechnicalNameProv.Text.Trim().Length >= MAX_TECH_NAME_LENGTH)
            {
                isOk = false;
            }
                //query techName cannot be empty
            else if (mTxtTechnicalNameQry.Text.Trim() == string.Empty)
            {
                isOk = false;
            }
                //query description cannot be empty
            else if (mTxtDescriptionQry.Text.Trim() == string.Empty)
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
        /// Check whether the current model can be processed in the next wizard step. 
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

            CrProviderCompositeConfig currentConfig = mWizardResult.ProviderConfig as CrProviderCompositeConfig;

            if (currentConfig == null)
            {
                return false;
            }

            // Each of the four values must contain something other than whitespace; a null value
            // counts as empty.
            string techName = currentConfig.Name.StringValue;
            if (String.IsNullOrEmpty(techName) || techName.Trim() == String.Empty)
            {
                return false;
            }

            string description = currentConfig.Description.StringValue;
            if (String.IsNullOrEmpty(description) || description.Trim() == String.Empty)
            {
                return false;
            }

            string qryTechName = currentConfig.QueryName.StringValue;
            if (String.IsNullOrEmpty(qryTechName) || qryTechName.Trim() == String.Empty)
            {
                return false;
            }

            string qryDescription = currentConfig.QueryDescription.StringValue;
            if (String.IsNullOrEmpty(qryDescription) || qryDescription.Trim() == String.Empty)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region Textbox updates of the CompositeProviderWizard
        /// <summary>
        /// Redisplay and updates the ui according to some values in the wizardresult.
        /// </summary>
        private void Redisplay()
        {
            CrProviderCompositeConfig currentConfig = mWizardResult.ProviderConfig as CrProviderCompositeConfig;
            if (currentConfig != null)
            {
                this.mLblQueryTxt.Text = GetQueryLabelText(currentConfig.ReferenceQueryName.StringValue);
                // The properties are set in the constructor, so these null checks only guard
                // against a call before construction finishes.
                if (mPropertyDescription != null)
                {
                    this.mPropertyDescription.StringValue = currentConfig.Description.StringValue;
                }
                // The prefixes are shown beside the name boxes because the user enters only the
                // part after them.
                this.cnLblPrefix.Text = currentConfig.GetFullPrefix();
                this.cnLabelPrefixQuery.Text = currentConfig.GetCompProvQueryPrefix();
                if (mPropertyTechName != null)
                {
                    this.mPropertyTechName.StringValue = currentConfig.Name.StringValue;
                }
                if (mPropertyQueryDescription != null)
                {
                    this.mPropertyQueryDescription.StringValue = currentConfig.QueryDescription.StringValue;
                }
                if (mPropertyQueryName != null)
                {
                    this.mPropertyQueryName.StringValue = currentConfig.QueryName.StringValue;
                }
            }
        }
        /// <summary>
        /// Update the property values from a given composite provider config
        /// </summary>
        private void UpdateTextboxUI(CrProviderCompositeConfig iCompConfig)
        {
            // Writes through the properties bound to the boxes, so the boxes show the current
            // model values.
            this.mTxtDescriptionProv.Property.StringValue = iCompConfig.Description.StringValue;
            this.mTxtTechnicalNameProv.Property.StringValue = iCompConfig.Name.StringValue;
            this.mTxtDescriptionQry.Property.StringValue = iCompConfig.QueryDescription.StringValue;
            this.mTxtTechnicalNameQry.Property.StringValue = iCompConfig.QueryName.StringValue;
        }
        /// <summary>
        /// get a predefined label for the query label.
        /// </summary>
        /// <param name="iName"> explicity pass name of the query technical name</param>
        /// <returns> the text of the query label including the name of the query passed along </returns>
        private string GetQueryLabelText(string iName)
        {
            string result = CoLanguageOptions.GetLocalizedText(
                "lbl.wsp.comp.lblqry", "New Objects based on query") + " " + iName;

            return result;
        }
        #endregion
        #region IWizardStep
        /// <summary>
        /// To be called to set the input and then update the UI if necessary.
        /// </summary>
        /// <param name="iInputParam">a CnWorkspaceWizardResult object</param>
        public bool SetInputParamAndUpdate(object iInputParam)
        {
            // Marks this step active so ProcessingFinishedHandler copies model changes back into
            // the text boxes.
            mIsActiveControl = true;
            bool isOk = false;

            // is only valid for CnWorkspaceWizardResult
            var wizardResult = iInputParam as CnWorkspaceWizardResult;
            if (wizardResult != null)
            {
                this.mWizardResult = wizardResult;
                CalculateContext();

                #region derive the technical names from an existing composite provider (removing the inserted $ prefix) or generate name proposals for a new one
                var compConfig = mWizardResult.ProviderConfig as CrProviderCompositeConfig;
                if (compConfig != null)
                {
                    if (compConfig.UpdateCompositeProvider)
                    {
                        // For an existing provider the stored name carries the full prefix;
                        // stripping its length leaves only the user part, e.g. a 5-character
                        // prefix on a 12-character name leaves 7 characters. Remove throws if the
                        // prefix is longer than the name.
                        int nameOffset = compConfig.GetFullPrefix().Length;
                        compConfig.Name.StringValue = compConfig.Provider.Name.Remove(0, nameOffset);
                        int queryPrefixOffset = compConfig.GetCompProvQueryPrefix().Length;
                        string value =compConfig.QueryName.StringValue;
                        // The query prefix is only stripped when the name starts with "$" and is
                        // longer than the prefix, so a name that is just the prefix or shorter
                        // stays unchanged instead of Remove throwing.
                        if (value.StartsWith("$"))
                        {
                            if(value.Length > queryPrefixOffset)
                               compConfig.QueryName.StringValue = value.Remove(0, queryPrefixOffset);
                        }
                        // An existing provider keeps its names, so all four boxes are locked; this
                        // also makes GetIsResultOkForUpload skip the server name checks.
                        this.mTxtTechnicalNameProv.Enabled = false;
                        this.mTxtDescriptionProv.Enabled = false;

                        this.mTxtTechnicalNameQry.Enabled = false;
                        this.mTxtDescriptionQry.Enabled = false;
                    }
                    else
                    {
                        // The query name proposal is built from the provider name, so the provider
                        // proposal has to be generated first.
                        compConfig.GenerateNameProposalFromColumns();

                        compConfig.GenerateNameProposalForCompProvQuery(compConfig.Name.StringValue);
                    }
                }
                isOk = true;
                #endregion
            }
            // Redisplay runs even when the input is not a CnWorkspaceWizardResult, and then works
            // on the previous wizard result.
            Redisplay();
            // Next and Ok are enabled from the model state here, not from the text boxes, because
            // the model has just been filled from the proposals or the existing provider.
            bool isModelOk = IsModelStateValidForNext();
            bool isUiOk = isModelOk;
            OnWsWizardStatusChanged(true, isModelOk, isUiOk);
            return isOk;
        }

        /// <summary>
        /// Called after the back button has been pressed. Update UI and controls according to the wizardresult..
        /// </summary>
        public void AfterBack()
        {
            // Going back into this step reruns the server name check and sets both Next and Ok
            // from its result.
            bool isOk = BeforeNext();
            OnWsWizardStatusChanged(true, isOk, isOk);
        }
        /// <summary>
        /// Called before going back. Deactivates this control.
        /// </summary>
        public bool BeforeBack()
        {
            mIsActiveControl = false;
            return true;
        }

        /// <summary>
        /// Next and Ok share the same checks, including the server name validation.
        /// </summary>
        public bool BeforeNext()
        {
            return CheckBeforeNextOrOk();
        }

        public bool BeforeOk()
        {
            return CheckBeforeNextOrOk();
        }
        /// <summary>
        /// Uses the CompositeProviderConfigControlState, that implements the ICnWizardStepState, in case of the creation of a controller, the ControlState can be passed in.
        /// </summary>
        public ICnWizardStepState GetWizardStep()
        {
            return new CompositeProviderConfigControlState(StateId);
        }
        /// <summary>
        /// SetWizardStep method should not be called in this case
        /// </summary>
        public bool SetWizardStep(ICnWizardStepState iState)
        {
            // Restoring a saved state is not supported; returning false reports that nothing was
            // applied.
            return false;
        }
        /// <summary>
        /// Defines the id of this wizard step
        /// </summary>
        public string Id
        {
            get { return mId; }
            // The id is fixed at construction; assignments are ignored.
            set { }
        }
        /// <summary>
        /// Defines the state id of this wizard step
        /// </summary>
        public string StateId
        {
            get { return Id; }
        }
        /// <summary>
        /// Return the current header text and set a new header text.
        /// </summary>
        public string HeaderText
        {
            get { return mHeaderText; }
            set { mHeaderText = value; }
        }

        public object OutputParam
        {
            get
            {
                return mWizardResult;
            }
        }
        public object Result
        {
            get
            {
                return mWizardResult;
            }
        }

        /// <summary>
        /// Returns the same object as OutputParam and Result.
        /// </summary>
        public CnWorkspaceWizardResult WizardResult
        {
            get
            {
                return this.Result as CnWorkspaceWizardResult;
            }
        }

        /// <summary>
        /// Is fired on changes of the ui.
        /// </summary>
        public event WsWizardStatusChangedHandler WsWizardStatusChanged;
        /// <summary>
        /// Is fired when pressing the Enter key.
        /// </summary>
        public event WsWizardEnterPressedHandler WsWizardEnterPressed;
        /// <summary>
        /// Is fired when pressing the Esc key.
        /// </summary>
        public event WsWizardEscPressedHandler WsWizardEscPressed;
        /// <summary>
        /// Is fired on changes of the ui.
        /// </summary>
        protected virtual void OnWsWizardStatusChanged(bool iBackEnabled, bool iNextEnabled, bool iOkEnabled)
        {
            if (WsWizardStatusChanged != null)
            {
                this.WsWizardStatusChanged(iBackEnabled, iNextEnabled, iOkEnabled);
            }
        }
        /// <summary>
        /// Is fired when pressing the Enter key..
        /// </summary>
        protected virtual void OnWsWizardEnterPressed()
        {
            if (WsWizardEnterPressed != null)
            {
                this.WsWizardEnterPressed();
            }
        }
        /// <summary>
        /// Is fired when pressing the Esc key.
        /// </summary>
        protected virtual void OnWsWizardEscPressed()
        {
            if (WsWizardEscPressed != null)
            {
                this.WsWizardEscPressed();
            }
        }
        #endregion

        #region Process Commands
        /// <summary>
        /// Handles the processing finished event.
        /// </summary>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            // Without a command processor no context was calculated and the event is ignored.
            if (this.ControlCommandProcessor == null)
            {
                return;
            }
            // Only a multi-property change refreshes the boxes, and only while this step is
            // active, so changes after leaving the step do not reach the UI.
            if (eventArgs.Command is CrCommandMultiPropertyChange)
            {
                var compConfig = this.mWizardResult.ProviderConfig as CrProviderCompositeConfig;
                if (compConfig != null && mIsActiveControl)
                {
                    UpdateTextboxUI(compConfig);
                    bool isModelOk = IsModelStateValidForNext();
                    bool isUiOk = isModelOk;
                    OnWsWizardStatusChanged(true, isModelOk, isUiOk);
                    
                }
                
            }
        }
        /// <summary>
        /// Handles the deserialized event.
        /// </summary>
        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor,
                                               CoCommandDeserializedEventArgs iEventArgs)
        {
        }

         /// <summary>
        /// Handles the context deserialized event.
        /// </summary>
        public void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        /// <summary>
        /// Handles the command initialization event.
        /// </summary>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            // Registers the command that the text boxes use to write their properties into the
            // model, which later raises ProcessingFinishedHandler.
            commandProcessor.AddCommand(new CrCommandMultiPropertyChange(commandProcessor));
        }
        #endregion
    }
}
