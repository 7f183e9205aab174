/*
 * Shows a formula editor control in a dialog with OK, Cancel and Validate buttons, and passes the
 * edited formula's name, expression, aggregation mode and aggregation characteristic through from
 * that control. The editor control raises two validation events, one for the calculation and one
 * for the text. Each event updates its own flag, and OK is enabled only when both flags are true.
 * Callers construct the dialog, call Init with a formula and then read the properties after an OK
 * result. When the configured real-time validation interval is positive, the Validate button is
 * hidden and the events alone keep OK up to date.
 */
using System.ComponentModel;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.Configuration;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.controls.formula
{
   public class CnFormulaEditorDialog : CnBaseDialog, ICnCommandEnabledDialog, ICnCommandEnabledControl
   {
      /// <summary>
      /// Last result of the editor's text validation event. It starts true, so until the first text
      /// event arrives only the calculation result gates OK.
      /// </summary>
      private bool mTextBoxValidationResult = true;
      /// <summary>
      /// Last result of the editor's calculation validation event. It is combined by AND with
      /// mTextBoxValidationResult whenever either event fires.
      /// </summary>
      private bool mCalculationValidationResult = true;

      #region constructor

      /// <summary>
      /// Default constructor
      /// </summary>
      public CnFormulaEditorDialog()
      {
         InitializeComponent();
         if (!DesignMode)
         {
            InitializeCommandInfrastructure();
         }
         // Registration must follow InitializeComponent, because the editor control is created
         // there.
         mFormulaEditorControl.registerValidationEventHandler(validationChanged);
         mFormulaEditorControl.registerTextValidationHandler(textValidationChanged);
         FormulaEditorConfiguration config = new FormulaEditorConfiguration();
         // With an interval of 0 or less the Validate button stays visible. It is then the manual
         // way to refresh the OK state.
         if (config.FormulaExpressionValidationInterval.Value > 0)
         {
            mValidateButton.Visible = false; //hide validate button on real time validation
         }
      }

      #endregion

      /// <summary>
      /// Sets formula data in form
      /// </summary>
      /// <param name="iQueryView">model</param>
      /// <param name="iStructure">structure</param>
      /// <param name="iFormula">Formula data.</param>
      public void Init(CrQueryView iQueryView, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure iStructure, dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula iFormula)
      {
         // A null formula leaves the dialog as the designer built it: the title stays "New
         // Calculation", the control gets no data and OK stays enabled.
         if (iFormula == null)
         {
            return;
         }
         if (iFormula.hasInputString())
         {
            Text = iFormula.getText();
         }
         mFormulaEditorControl.Init(iQueryView, iStructure, iFormula);
         // A formula without an input string starts with OK disabled. OK can be enabled later only
         // by a validation event or by the Validate button.
         mOkButton.Enabled = iFormula.hasInputString();
      }

      public string FormulaName
      {
         get { return mFormulaEditorControl.FormulaName; }
      }

      public string FormulaString
      {
         get
         {
            return mFormulaEditorControl.FormulaString;
         }
      }

      public dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode AggregationMode
      {
         get
         {
            return mFormulaEditorControl.AggregationMode;
         }
      }

      public dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic AggregationCharacteristic
      {
         get
         {
            return mFormulaEditorControl.AggregationCharacteristic;
         }
      }

      /// <summary>
      /// Setting DialogResult before Close lets the code that showed the dialog read OK as the
      /// outcome.
      /// </summary>
      public void OKHandler()
      {
         DialogResult = DialogResult.OK;
         Close();
      }

      public void CancelHandler()
      {
         DialogResult = DialogResult.Cancel;
         Close();
      }

      /// <summary>
      /// Fixed name under which this dialog's command processor is identified.
      /// </summary>
      public string CommandProcessorName
      {
         get { return "FormulaEditor"; }
      }

      public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
      { }

      public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
      {
      }

      public void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
      { }

      /// <summary>
      /// Stores the command processor of the dialog.
      /// </summary>
      /// <param name="commandProcessor">The command processor.</param>
      public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
      {
         // get the command processor of the dialog
         if (commandProcessor == null)
         {
            return;
         }

         // The processor is only stored here; a null argument keeps the previous value.
         mCommandProcessor = commandProcessor;
      }

      /// <summary>
      /// OK runs a full validation again and keeps the dialog open when it fails. This covers edits
      /// made after the last validation event.
      /// </summary>
      private void mOkButton_Click(object sender, System.EventArgs e)
      {
         if(!mFormulaEditorControl.IsValid())
            return;

         CallOkHandler();
      }

      private void mCancelButton_Click(object sender, System.EventArgs e)
      {
         CallCancelHandler();
      }

      private void mValidateButton_Click(object sender, System.EventArgs e)
      {
         // Sets OK from one explicit check, overriding the two event flags until the next event
         // arrives.
         mOkButton.Enabled = mFormulaEditorControl.IsValid();
      }

      private void validationChanged(object iSender, ValidationEventArgs iArgs)
      {
         mCalculationValidationResult = iArgs.ValidationResult;
         // Example: calculation true and text false disables OK. A later text event reporting true
         // enables it again.
         mOkButton.Enabled = mCalculationValidationResult && mTextBoxValidationResult;
      }

      private void textValidationChanged(object iSender, ValidationEventArgs iArgs)
      {
         mTextBoxValidationResult =  iArgs.ValidationResult;
         mOkButton.Enabled = mCalculationValidationResult && mTextBoxValidationResult;
      }

      #region Component Designer generated code

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.mCancelButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
         this.mOkButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
         this.mFormulaEditorControl = new CnFormulaEditorControl();
         this.mValidateButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
         this.SuspendLayout();
         // 
         // mCancelButton
         // 
         this.mCancelButton.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
         this.mCancelButton.BorderColor = global::System.Drawing.Color.Empty;
         this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mCancelButton.ImageListKey = "";
         this.mCancelButton.Location = new System.Drawing.Point(408, 435);
         this.mCancelButton.Name = "mCancelButton";
         this.mCancelButton.Size = new System.Drawing.Size(70, 23);
         this.mCancelButton.TabIndex = 4;
         this.mCancelButton.Text = "Cancel";
         this.mCancelButton.TextKey = "btn.Cancel";
         this.mCancelButton.UseVisualStyleBackColor = true;
         this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
         // 
         // mOkButton
         // 
         this.mOkButton.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
         this.mOkButton.BorderColor = global::System.Drawing.Color.Empty;
         this.mOkButton.ImageListKey = "";
         this.mOkButton.Location = new System.Drawing.Point(332, 435);
         this.mOkButton.Name = "mOkButton";
         this.mOkButton.Size = new System.Drawing.Size(70, 23);
         this.mOkButton.TabIndex = 5;
         this.mOkButton.Text = "OK";
         this.mOkButton.TextKey = "btn.Ok";
         this.mOkButton.UseVisualStyleBackColor = true;
         this.mOkButton.Click += new System.EventHandler(this.mOkButton_Click);
         // 
         // mFormulaEditorControl
         // 
         this.mFormulaEditorControl.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right)));
         this.mFormulaEditorControl.ControlCommandProcessor = null;
         this.mFormulaEditorControl.Location = new System.Drawing.Point(0, 0);
         this.mFormulaEditorControl.Margin = new System.Windows.Forms.Padding(0);
         this.mFormulaEditorControl.Name = "mFormulaEditorControl";
         this.mFormulaEditorControl.Size = new System.Drawing.Size(482, 432);
         this.mFormulaEditorControl.TabIndex = 6;
         // 
         // mValidateButton
         // 
         this.mValidateButton.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
         this.mValidateButton.BorderColor = global::System.Drawing.Color.Empty;
         this.mValidateButton.ImageListKey = "";
         this.mValidateButton.Location = new System.Drawing.Point(253, 435);
         this.mValidateButton.Name = "mValidateButton";
         this.mValidateButton.Size = new System.Drawing.Size(70, 23);
         this.mValidateButton.TabIndex = 7;
         this.mValidateButton.Text = "Validate";
         this.mValidateButton.TextKey = "";
         this.mValidateButton.UseVisualStyleBackColor = true;
         this.mValidateButton.Click += new System.EventHandler(this.mValidateButton_Click);
         // 
         // CnFormulaEditorDialog
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(484, 462);
         this.Controls.Add(this.mFormulaEditorControl);
         this.Controls.Add(this.mValidateButton);
         this.Controls.Add(this.mOkButton);
         this.Controls.Add(this.mCancelButton);
         this.MinimizeBox = false;
         this.Name = "CnFormulaEditorDialog";
         this.Text = "New Calculation";
         this.TextKey = "lbl.calcnew";
         this.ResumeLayout(false);

      }

      #endregion

      #region "Private member variables"

      /// <summary>
      /// Set by InitializeCommandsHandler.
      /// </summary>
      private CoCommandProcessor mCommandProcessor;
      private IContainer components;
      private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton mCancelButton;
      private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton mOkButton;
      private CnFormulaEditorControl mFormulaEditorControl;
      private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton mValidateButton;

      #endregion
   }
}
