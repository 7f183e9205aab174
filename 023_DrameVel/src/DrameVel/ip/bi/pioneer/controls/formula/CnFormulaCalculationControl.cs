/*
 * A WinForms user control that puts a formula editor between a strip of Insert Function and Insert
 * Member drop-down buttons and a read-only message box. Init builds a formula model from the same
 * query view, structure and formula that the editor gets, and the menus, validation and command
 * handling all use that model. When the command processor handed over through
 * InitializeCommandsHandler finishes an add command, its text is typed into the editor. Validation
 * results from IsValid or from the editor's validation event are written into the message box and
 * then reported to the model as processed.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Syncfusion.Windows.Forms.Edit;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.commands;
using System.Drawing;

namespace dramevel.ip.bi.pioneer.controls.formula
{
    internal class CnFormulaCalculationControl : UserControl, ICnCommandEnabledControl
    {
        /// <summary>
        /// Set by InitializeCommandsHandler; ProcessingFinishedHandler ignores events raised by any
        /// other processor.
        /// </summary>
        private CoCommandProcessor mCommandProcessor;
        /// <summary>
        /// Null until Init runs, and the validation and message paths dereference it, so Init has
        /// to come first.
        /// </summary>
        private CnFormulaModel mFormulaModel;

        private System.ComponentModel.IContainer components;
        private CnPanel mPanelButtons;
        private CnDropDownButton mMemberDropDownButton;
        private CnDropDownButton mFunctionDropDownButton;
        private CnPanel mPanelSpacer;
        private CnRichTextBox mTextBoxError;
        private CnFormulaEditControl mFormulaEditControl;
        private CnMemberMenuStrip mMemberMenuStrip;
        private CnFunctionMenuStrip mFormulaMenuStrip;
        private CnPanel mPanelFormulaEdit;
        private CnPanel mPanelError;
        private FlowLayoutPanel flowLayoutPanel1;

        public CnFormulaCalculationControl()
        {
            InitializeComponent();

            mFormulaEditControl.ShowMarkers = false;
            // Subscribed at construction, before Init, so the message paths in validationChanged
            // only work once the model exists.
            registerValidationEventHandler(this.validationChanged);
        }

        internal void Init(IQueryView iQueryView, IQvStructure iStructure, IQvFormula iFormula)
        {
            mFormulaEditControl.Initialize(iQueryView, iStructure, iFormula);
            mFormulaModel = new CnFormulaModel(iQueryView, iStructure, iFormula);

            mFormulaMenuStrip.Init(mFormulaModel);
            mMemberMenuStrip.Init(mFormulaModel);

            // An empty formula shows the Ctrl-Space hint in the message box instead of leaving it
            // blank.
            if (!iFormula.hasInputString())
                mTextBoxError.Text = CoLanguageOptions.GetLocalizedText("lbl.FormulaUndefined",
                    "Activate content assistance by pressing Ctrl-Space.");

            mFormulaEditControl.LineChanged += this.formulaEditControlOnLineChanged;
        }

        public string FormulaString
        {
            get { return this.mFormulaEditControl.FormulaString; }
        }


        public CoCommandProcessor ControlCommandProcessor
        {
            get;
            set;
        }

        /// <summary>
        /// Reacts only to CnCommandFormulaEditorAdd commands from this control's own processor;
        /// every other event is dropped.
        /// </summary>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            if (!(sender is CoCommandProcessor)) return;
            if (!sender.Equals(this.mCommandProcessor)) return;

            var command = eventArgs.Command as CnCommandFormulaEditorAdd;
            if (command == null) return;

            var addParenthesis = false;

            // An operator with bracket presentation gets "(" appended on the command itself, so a
            // value "ABS" is inserted as "ABS(" and the context prompt opens after the bracket.
            if (this.mFormulaModel.OperatorExists(command.Value) &&
                this.mFormulaModel.getFormulaOperator(command.Value).hasBracketPresentation())
            {
                command.Value += "(";
                addParenthesis = true;
            }

            this.mFormulaEditControl.InsertText(command.Value);
            // Focus goes back to the editor before the prompt is shown, so typing continues in the
            // formula.
            this.mFormulaEditControl.Focus();
            if (addParenthesis)
                this.mFormulaEditControl.ShowContextPrompt();
        }

        /// <summary>
        /// Empty: this control restores nothing from deserialized commands or contexts.
        /// </summary>
        public void CommandDeserializedHandler(
            CoCommandProcessor commandProcessor,
            CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public void ContextDeserializedHandler(
            CoCommandProcessor iSender,
            CoContextDeserializedEventArgs iEventArgs)
        {
        }

        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            this.mCommandProcessor = commandProcessor;
        }

        /// <summary>
        /// Checks in two stages. Model validation runs first, and a failure highlights the error
        /// positions and lists the messages. Only when it passes do the editor's syntax-independent
        /// checks run.
        /// </summary>
        internal bool IsValid()
        {
            MessageEnumeration messages;
            bool valid;
            System.Collections.Generic.List<string> furtherMessages;
            messages = this.mFormulaModel.ValidateFormulaExpression(FormulaString, out valid);
            if (!valid)
            {
                this.mFormulaEditControl.HighlightErrorPositions(messages.toArray(new IMessage[messages.size()]));
                this.processValidationMessages(messages);
            }
            else
            {
                valid = this.mFormulaEditControl.validateSyntaxIndependentAspects(FormulaString, out furtherMessages);
                // Only the first further message is shown, and it replaces whatever text was
                // there.
                if (!valid && furtherMessages.Count > 0)
                    this.mTextBoxError.Text = furtherMessages[0];
            }
            return valid;
        }

        internal void registerValidationEventHandler(EventHandler<ValidationEventArgs> iValidationChanged)
        {
            this.mFormulaEditControl.registerValidationEventHandler(iValidationChanged);
        }

        private void formulaEditControlOnLineChanged(object sender, TextChangedEventArgs textChangedEventArgs)
        {
            // Runs on each line change, so editing clears earlier validation messages or brings
            // back the hint when the editor is emptied.
            if (string.IsNullOrEmpty(this.mFormulaEditControl.Text))
                this.mTextBoxError.Text = CoLanguageOptions.GetLocalizedText("lbl.FormulaUndefined",
                    "Activate content assistance by pressing Ctrl-Space.");
            else
                this.mTextBoxError.Text = "";
        }

        private void validationChanged(object iSender, ValidationEventArgs iArgs)
        {
            this.processValidationMessages(iArgs.BicsMessages, iArgs.FurtherMessages);
        }

        private void processValidationMessages(
            MessageEnumeration bicsMessages,
            List<string> furtherMessages)
        {
            // The MessageEnumeration overload clears the box first, so the further messages are
            // appended after the model messages.
            this.processValidationMessages(bicsMessages);
            this.processValidationMessages(furtherMessages);
        }

        private void processValidationMessages(
            System.Collections.Generic.List<string> furtherMessages)
        {
            // A null list leaves the box as it is and does not tell the model the messages were
            // processed.
            if (furtherMessages == null) return;

            foreach (var message in furtherMessages)
                this.mTextBoxError.Text += message;

            this.mFormulaModel.AllMessagesProcessed();
        }

        private void processValidationMessages(
            MessageEnumeration iMessages)
        {

            if (iMessages != null)
            {
                // A non-null enumeration replaces the previous text, and the messages are joined
                // with no separator.
                this.mTextBoxError.Text = "";
                while (iMessages.hasMoreElements())
                {
                    IMessage message = iMessages.nextElement();
                    Point point = this.mFormulaModel.GetErrorPosition(message);
                    if (point.X > -1 && point.Y > -1)
                        this.mTextBoxError.Text += CoLanguageOptions.GetLocalizedText(
                            "msg.formulaeditor.syntaxerr"
                            , "Invalid formula expression at line {0}, column {1}"
                            , point.Y, point.X);
                    else
                        this.mTextBoxError.Text += message.getShortText().getText(this.mFormulaModel.getLocalizationService().getLocale());
                }

                this.mFormulaModel.AllMessagesProcessed();
            }
       }

        /// <summary>
        /// Empty: this control adds nothing to the trace element.
        /// </summary>
        internal void SerializeTraceContent(XmlElement iXmlElement)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Also releases the designer-created components that the container owns.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The fill-docked editor panel is added first and so is laid out last, which gives it the
        /// space left over after the top button panel and the bottom spacer and error panels.
        /// </summary>
        private void InitializeComponent()
        {
            var config = new Syncfusion.Windows.Forms.Edit.Implementation.Config.Config();
            this.mFormulaEditControl = new CnFormulaEditControl();
            this.mPanelSpacer = new CnPanel();
            this.mTextBoxError = new CnRichTextBox();
            this.mPanelButtons = new CnPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.mFunctionDropDownButton = new CnDropDownButton();
            this.mFormulaMenuStrip = new CnFunctionMenuStrip();
            this.mMemberDropDownButton = new CnDropDownButton();
            this.mMemberMenuStrip = new CnMemberMenuStrip();
            this.mPanelFormulaEdit = new CnPanel();
            this.mPanelError = new CnPanel();
            ((System.ComponentModel.ISupportInitialize)(this.mFormulaEditControl)).BeginInit();
            this.mPanelButtons.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.mPanelFormulaEdit.SuspendLayout();
            this.mPanelError.SuspendLayout();
            this.SuspendLayout();
            // 
            // mFormulaEditControl
            // 
            this.mFormulaEditControl.AutoCompleteSingleLexem = true;
            this.mFormulaEditControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mFormulaEditControl.CodeSnipptSize = new System.Drawing.Size(100, 100);
            this.mFormulaEditControl.Configurator = config;
            this.mFormulaEditControl.ContextChoiceSize = new System.Drawing.Size(300, 150);
            this.mFormulaEditControl.DefaultNewLineStyle = Syncfusion.IO.NewLineStyle.Control;
            this.mFormulaEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mFormulaEditControl.IndicatorMarginBackColor = System.Drawing.Color.Empty;
            this.mFormulaEditControl.LineNumbersFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mFormulaEditControl.Location = new System.Drawing.Point(6, 0);
            this.mFormulaEditControl.MarkLineWrapping = false;
            this.mFormulaEditControl.Name = "mFormulaEditControl";
            this.mFormulaEditControl.RenderRightToLeft = false;
            this.mFormulaEditControl.SaveOnClose = false;
            this.mFormulaEditControl.ScrollPosition = new System.Drawing.Point(0, 0);
            this.mFormulaEditControl.ShowColumnGuides = false;
            this.mFormulaEditControl.ShowHorizontalScroller = false;
            this.mFormulaEditControl.ShowHorizontalSplitters = false;
            this.mFormulaEditControl.ShowLineNumbers = false;
            this.mFormulaEditControl.ShowOutliningCollapsers = false;
            this.mFormulaEditControl.ShowOutliningTooltip = false;
            this.mFormulaEditControl.ShowVerticalSplitters = false;
            this.mFormulaEditControl.Size = new System.Drawing.Size(348, 299);
            this.mFormulaEditControl.StatusBarSettings.CoordsPanel.Width = 150;
            this.mFormulaEditControl.StatusBarSettings.EncodingPanel.Width = 100;
            this.mFormulaEditControl.StatusBarSettings.FileNamePanel.Width = 100;
            this.mFormulaEditControl.StatusBarSettings.InsertPanel.Width = 33;
            this.mFormulaEditControl.StatusBarSettings.Offcie2007ColorScheme = Syncfusion.Windows.Forms.Office2007Theme.Blue;
            this.mFormulaEditControl.StatusBarSettings.Offcie2010ColorScheme = Syncfusion.Windows.Forms.Office2010Theme.Blue;
            this.mFormulaEditControl.StatusBarSettings.StatusPanel.Width = 70;
            this.mFormulaEditControl.StatusBarSettings.TextPanel.Width = 214;
            this.mFormulaEditControl.StatusBarSettings.VisualStyle = Syncfusion.Windows.Forms.Tools.Controls.StatusBar.VisualStyle.Default;
            this.mFormulaEditControl.TabIndex = 4;
            this.mFormulaEditControl.Text = "";
            this.mFormulaEditControl.UseXPStyleBorder = true;
            this.mFormulaEditControl.VisualColumn = 1;
            this.mFormulaEditControl.WordWrap = true;
            // 
            // mPanelSpacer
            // 
            this.mPanelSpacer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mPanelSpacer.Location = new System.Drawing.Point(0, 339);
            this.mPanelSpacer.Name = "mPanelSpacer";
            this.mPanelSpacer.Size = new System.Drawing.Size(360, 22);
            this.mPanelSpacer.TabIndex = 2;
            // 
            // mTextBoxError
            // 
            this.mTextBoxError.BorderStyle = BorderStyle.FixedSingle;
            this.mTextBoxError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mTextBoxError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.mTextBoxError.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mTextBoxError.Location = new System.Drawing.Point(6, 0);
            this.mTextBoxError.Name = "mTextBoxError";
            this.mTextBoxError.ReadOnly = true;
            this.mTextBoxError.ScrollBars = RichTextBoxScrollBars.Vertical;
            this.mTextBoxError.Size = new System.Drawing.Size(348, 56);
            this.mTextBoxError.TabIndex = 3;
            this.mTextBoxError.Text = "";
            this.mTextBoxError.TextKey = "";
            // 
            // mPanelButtons
            // 
            this.mPanelButtons.Controls.Add(this.flowLayoutPanel1);
            this.mPanelButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelButtons.Location = new System.Drawing.Point(0, 0);
            this.mPanelButtons.Name = "mPanelButtons";
            this.mPanelButtons.Size = new System.Drawing.Size(360, 40);
            this.mPanelButtons.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.mFunctionDropDownButton);
            this.flowLayoutPanel1.Controls.Add(this.mMemberDropDownButton);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 6);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(347, 29);
            this.flowLayoutPanel1.TabIndex = 7;
            // 
            // mFunctionDropDownButton
            // 
            this.mFunctionDropDownButton.ArrowEnabled = true;
            this.mFunctionDropDownButton.AutoSize = true;
            this.mFunctionDropDownButton.ContextMenuStrip = this.mFormulaMenuStrip;
            this.mFunctionDropDownButton.ControlCommandProcessor = null;
            this.mFunctionDropDownButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mFunctionDropDownButton.ImageListKey = "Ribbon_Convert_to_formula";
            this.mFunctionDropDownButton.Location = new System.Drawing.Point(3, 3);
            this.mFunctionDropDownButton.MaximumSize = new System.Drawing.Size(0, 23);
            this.mFunctionDropDownButton.Name = "mFunctionDropDownButton";
            this.mFunctionDropDownButton.Size = new System.Drawing.Size(121, 23);
            this.mFunctionDropDownButton.SplitMenuStrip = this.mFormulaMenuStrip;
            this.mFunctionDropDownButton.TabIndex = 4;
            this.mFunctionDropDownButton.Text = "Insert Function";
            this.mFunctionDropDownButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mFunctionDropDownButton.TextKey = "btn.Calc.Function";
            this.mFunctionDropDownButton.UseVisualStyleBackColor = true;

            this.mFormulaMenuStrip.ControlCommandProcessor = null;
            this.mFormulaMenuStrip.Name = "mFormulaMenuStrip";
            this.mFormulaMenuStrip.Size = new System.Drawing.Size(61, 4);

            // 
            // mMemberDropDownButton
            // 
            this.mMemberDropDownButton.ArrowEnabled = true;
            this.mMemberDropDownButton.AutoSize = true;
            this.mMemberDropDownButton.ContextMenuStrip = this.mMemberMenuStrip;
            this.mMemberDropDownButton.ControlCommandProcessor = null;
            this.mMemberDropDownButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mMemberDropDownButton.ImageListKey = "Selector_ValueHelp";
            this.mMemberDropDownButton.Location = new System.Drawing.Point(130, 3);
            this.mMemberDropDownButton.MaximumSize = new System.Drawing.Size(0, 23);
            this.mMemberDropDownButton.Name = "mMemberDropDownButton";
            this.mMemberDropDownButton.Size = new System.Drawing.Size(118, 23);
            this.mMemberDropDownButton.SplitMenuStrip = this.mMemberMenuStrip;
            this.mMemberDropDownButton.TabIndex = 5;
            this.mMemberDropDownButton.Text = "Insert Member";
            this.mMemberDropDownButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mMemberDropDownButton.TextKey = "btn.Calc.Member";
            this.mMemberDropDownButton.UseVisualStyleBackColor = true;

            this.mMemberMenuStrip.ControlCommandProcessor = null;
            this.mMemberMenuStrip.Name = "mFormulaMenuStrip";
            this.mMemberMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // mPanelFormulaEdit
            // 
            this.mPanelFormulaEdit.Controls.Add(this.mFormulaEditControl);
            this.mPanelFormulaEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPanelFormulaEdit.Location = new System.Drawing.Point(0, 40);
            this.mPanelFormulaEdit.Name = "mPanelFormulaEdit";
            this.mPanelFormulaEdit.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.mPanelFormulaEdit.Size = new System.Drawing.Size(360, 299);
            this.mPanelFormulaEdit.TabIndex = 5;
            // 
            // mPanelError
            // 
            this.mPanelError.Controls.Add(this.mTextBoxError);
            this.mPanelError.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mPanelError.Location = new System.Drawing.Point(0, 361);
            this.mPanelError.Name = "mPanelError";
            this.mPanelError.Padding = new System.Windows.Forms.Padding(6, 0, 6, 6);
            this.mPanelError.Size = new System.Drawing.Size(360, 62);
            this.mPanelError.TabIndex = 0;
            // 
            // CnFormulaCalculationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mPanelFormulaEdit);
            this.Controls.Add(this.mPanelSpacer);
            this.Controls.Add(this.mPanelError);
            this.Controls.Add(this.mPanelButtons);
            this.Name = "CnFormulaCalculationControl";
            this.Size = new System.Drawing.Size(360, 423);
            ((System.ComponentModel.ISupportInitialize)(this.mFormulaEditControl)).EndInit();
            this.mPanelButtons.ResumeLayout(false);
            this.mPanelButtons.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.mPanelFormulaEdit.ResumeLayout(false);
            this.mPanelError.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }

}
