/*
 * Modal dialog in which the user picks a scope and a cell style. The constructor stores the scope
 * texts, converts the given English style name to its localized form and stores the scope index,
 * then InitForm sets localized captions, fills both dropdowns and starts the command
 * infrastructure. OK and Cancel either send a DialogResult command through ControlCommandProcessor
 * or call OKHandler or CancelHandler directly, and those store the choice and close the form.
 * Callers then read SelectedStyle, which converts back to the English name, and SelectedRange.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.controls.commands;


namespace dramevel.ip.bi.pioneer.excel.controls.tableFormatDialog
{
    public class EaTableFormatDialog : CnBaseDialog, ICnCommandEnabledDialog
    {
        /// <summary>
        /// Scope labels for cmbRanges; null makes FillScopeDropdown use its fixed fallback list.
        /// </summary>
        private List<string> mScopeTexts;
        /// <summary>
        /// Write-only; a list set here is not shown, since FillScopeDropdown runs only from
        /// InitForm during construction.
        /// </summary>
        public List<String> ScopeTexts
        {
            set
            {
                mScopeTexts = value;
            }
        }

        public string CommandProcessorName
        {
            get { return "TableFormatDialog"; }
        }

        /// <summary>
        /// Holds the localized style name while the dialog is open; CancelHandler sets it to an
        /// empty string.
        /// </summary>
        private string mSelectedStyle;
        public string SelectedStyle
        {
            get { return EaSession.Instance.ActiveWbApplication.GetStylesRuntime().GetEnglishStyleName(mSelectedStyle); } // locale-stg2 - must return an english name since its called from callbacks, LocalizationOn is true on server
            private set { mSelectedStyle = value; }
        }

        /// <summary>
        /// Index into the cmbRanges items: the constructor value becomes the initial selection and
        /// OKHandler replaces it with the user's pick.
        /// </summary>
        private int mSelectedRange;
        public int SelectedRange
        {
            get { return mSelectedRange; }
            set { mSelectedRange = value; }
        }

        //Functions
        public EaTableFormatDialog(string iContext, string iStyleName, int iFormatRange, List<string> iScopeTexts)
            : base()
        {
            InitializeComponent();
            // Applied after InitializeComponent, which left AutoScaleMode as Inherit, so font
            // scaling uses the 6 by 13 base.
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;

            // Both fields must be set before InitForm, because the fill methods read them.
            mScopeTexts = iScopeTexts;
            mSelectedStyle = EaSession.Instance.ActiveWbApplication.GetStylesRuntime().GetLocalizedStyleName(iStyleName); // locale-stg2 - stylename is english, but we have to set the localized name here, since its used as selected item for the combobox
            mSelectedRange = iFormatRange;
            InitForm(iContext);
        }

        //Implementation
        #region Implementation

        private System.ComponentModel.IContainer components;

        CnComboBox cmbRanges;
        CnComboBox cmbStyles;
        System.Windows.Forms.Label contextLabel;
        CnLabel lblName;
        CnLabel lblScope;
        CnLabel lblStyle;
        CnButton btnNewStyle;
        CnButton btnOk;
        CnButton btnCancel;
        private System.Windows.Forms.ToolTip newStyleButtonToolTip;
        private TableLayoutPanel tableLayoutPanel1;



        private void InitForm(string iContext)
        {
            Text                                                                      = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.Title", "Format");
            lblName.Text                                                              = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.Context", "Context:");
            lblScope.Text                                                             = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.Scope", "Scope:");
            lblStyle.Text                                                             = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.Style", "Style:");
            btnOk.Text                                                                = CoLanguageOptions.GetLocalizedText("btn.OK", "OK");
            btnCancel.Text                                                            = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");
            newStyleButtonToolTip.SetToolTip(btnNewStyle, CoLanguageOptions.GetLocalizedText("btn.NewStyleButton", "Create New Style"));

            // new controls
            lblName.FlatStyle    = FlatStyle.System;
            lblScope.FlatStyle   = FlatStyle.System;
            lblStyle.FlatStyle   = FlatStyle.System;
            btnOk.FlatStyle      = FlatStyle.System;
            btnCancel.FlatStyle  = FlatStyle.System;
            // Office 2013 and later get the 2013 icon; older versions keep the key already set in
            // InitializeComponent.
            if (CrCofGlobals.CofApplication.OfficeVersion >= DrameVel.Cof.Interfaces.Office.OfficeVersionEnum.Office2013)
                btnNewStyle.ImageListKey = "Dialogs_2013_New_Cell_Style";
            else
                btnNewStyle.ImageListKey = "Dialogs_New_Cell_Style";

            // DropDownList forbids typing, so assigning Text later selects a matching item instead
            // of showing free text.
            cmbRanges.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStyles.DropDownStyle = ComboBoxStyle.DropDownList;
            
            contextLabel.Text = iContext;
            contextLabel.Enabled = false;

            FillScopeDropdown();
            FillStylesDropdown();

            InitializeCommandInfrastructure();
        }

        private void FillScopeDropdown()
        {
            cmbRanges.Items.Clear();

            // With no scope list given, three fixed labels are used, so indexes 0 to 2 are valid
            // then.
            if (mScopeTexts != null)
                cmbRanges.Items.AddRange(mScopeTexts.ToArray());
            else
                // only for safety, this will never happen
                cmbRanges.Items.AddRange(new string[] { "Header", "Line", "Details" });

            // ComboBox throws ArgumentOutOfRangeException here if mSelectedRange is below -1 or
            // not less than the item count, e.g. 3 with the three fallback labels.
            cmbRanges.SelectedIndex = mSelectedRange;
        }

        private void FillStylesDropdown()
        {
            cmbStyles.Items.Clear();

            // Now add user styles
            foreach (IStyle style in EaSession.Instance.ActiveWbApplication.Workbook.Styles)
            {
                // Lists every style of the active workbook by its local name, matching the
                // localized name the constructor stored.
                cmbStyles.Items.Add(style.NameLocal); // locale-stg2 - OK; for higher version compatability - in higher Excel versions a nicer name would be available.
            }

            // Preselects the style passed to the constructor by its localized name.
            if (mSelectedStyle != null)
                cmbStyles.Text = mSelectedStyle;
        }

        /// <summary>
        /// Called from btnOk_click when no command processor is attached; reads the style by
        /// selected index and the scope index before closing.
        /// </summary>
        public void OKHandler()
        {
            // Get new selected style
            mSelectedStyle = cmbStyles.Items[cmbStyles.SelectedIndex].ToString();

            mSelectedRange = cmbRanges.SelectedIndex;

            Close();
            DialogResult = DialogResult.OK;
        }

        public void CancelHandler()
        {
            // Clears only the style; SelectedRange keeps the value it had.
            mSelectedStyle = "";

            Close();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// These handlers do nothing in this class; the virtual ones can be overridden by derived
        /// dialogs.
        /// </summary>
        public virtual void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
        }

        public virtual void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        // only called for the server-endpoint
        public virtual void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
        }

        #region Events
        /// <summary>
        /// CallbackStart runs on entry and CallBackCount is decremented in finally, so the
        /// decrement happens even when the command or handler throws. With a command processor, OK
        /// goes out as the DialogResult command instead of calling OKHandler; if that command is
        /// not found, nothing more runs here.
        /// </summary>
        private void btnOk_click(object sender, EventArgs e)
        {
            try
            {
                ((CrSession)(EaSession.Instance)).CallbackStart();

                if (ControlCommandProcessor != null)
                {
                    var lCommandParameters = new CoCommandDialogResultParameters(DialogResult.OK);

                    CoCommandBase lCommand = ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");
                    if (lCommand != null)
                    {
                        ControlCommandProcessor.DoExecuteCommand(lCommand, lCommandParameters);
                    }
                }
                else
                {
                    this.OKHandler();
                }
            }
            catch (Exception lException)
            {
                // Exceptions are passed to ProcessUnhandledException instead of leaving the event
                // handler.
                ProcessUnhandledException(lException);
            }
            finally
            {
                EaSession.Instance.CallBackCount -= 1;
            }
        }

        /// <summary>
        /// Same flow as btnOk_click, with DialogResult.Cancel and CancelHandler.
        /// </summary>
        private void btnCancel_click(object sender, EventArgs e)
        {
            try
            {
                ((CrSession)(EaSession.Instance)).CallbackStart();

                if (ControlCommandProcessor != null)
                {
                    var lCommandParameters = new CoCommandDialogResultParameters(DialogResult.Cancel);

                    CoCommandBase lCommand = ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");
                    if (lCommand != null)
                    {
                        ControlCommandProcessor.DoExecuteCommand(lCommand, lCommandParameters);
                    }
                }
                else
                {
                    this.CancelHandler();
                }
            }
            catch (Exception lException)
            {
                ProcessUnhandledException(lException);
            }
            finally
            {
                EaSession.Instance.CallBackCount -= 1;
            }
        }

        /// <summary>
        /// Shows Excel's built-in define-style dialog; when it reports changes, the first workbook
        /// style not yet listed is added to cmbStyles and selected.
        /// </summary>
        private void btnNewStyle_click(object sender, System.EventArgs e)
        {
            bool lChangesMade = EaSession.Instance.XlApplication.GetDialog(EaXlBuiltinDialog.xlDialogDefineStyle).Show("", Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            if (lChangesMade)
            {
                String lNewName = GetNewStyleName();
                if (lNewName != null)
                {
                    cmbStyles.Items.Add(lNewName);
                    cmbStyles.Text = lNewName;
                }
            }
        }

        /// <summary>
        /// Returns the first workbook style whose local name is not yet in cmbStyles, or null when
        /// all are listed. Example: items A and B, workbook styles A, B and C gives C; if C and D
        /// were both new, only C is returned.
        /// </summary>
        private String GetNewStyleName()
        {
            foreach (IStyle lStyle in EaSession.Instance.ActiveWbApplication.Workbook.Styles)
            {
                if (!cmbStyles.Items.Contains(lStyle.NameLocal)) //locale-stg2 - OK; this works, whatever name language is returned by the Excel interop)
                {
                    return lStyle.NameLocal; // locale-stg2 - OK; this works, whatever name language is returned by the Excel interop)
                }
            }
            return null;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// The designer container owns the tooltip, so disposing it also disposes
        /// newStyleButtonToolTip before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Code
        /// <summary>
        /// Creates the controls, wires the three Click handlers and sets btnOk and btnCancel as
        /// accept and cancel buttons, so Enter and Esc reach them. InitForm later replaces the
        /// captions set here with localized text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblName = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.lblScope = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.lblStyle = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.btnNewStyle = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.btnOk = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.btnCancel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.cmbRanges = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
            this.cmbStyles = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
            this.contextLabel = new System.Windows.Forms.Label();
            this.newStyleButtonToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRanges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStyles)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.ImageListKey = "";
            this.lblName.Location = new System.Drawing.Point(4, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 13);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name:";
            this.lblName.TextKey = "";
            // 
            // lblScope
            // 
            this.lblScope.AutoSize = true;
            this.lblScope.ImageListKey = "";
            this.lblScope.Location = new System.Drawing.Point(4, 69);
            this.lblScope.Name = "lblScope";
            this.lblScope.Size = new System.Drawing.Size(39, 13);
            this.lblScope.TabIndex = 2;
            this.lblScope.Text = "Range";
            this.lblScope.TextKey = "";
            // 
            // lblStyle
            // 
            this.lblStyle.AutoSize = true;
            this.lblStyle.ImageListKey = "";
            this.lblStyle.Location = new System.Drawing.Point(4, 126);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(30, 13);
            this.lblStyle.TabIndex = 4;
            this.lblStyle.Text = "Style";
            this.lblStyle.TextKey = "";
            // 
            // btnNewStyle
            // 
            this.btnNewStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNewStyle.BorderColor = System.Drawing.Color.Empty;
            this.btnNewStyle.ImageListKey = "Dialogs_New_Cell_Style";
            this.btnNewStyle.Location = new System.Drawing.Point(271, 140);
            this.btnNewStyle.Name = "btnNewStyle";
            this.btnNewStyle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnNewStyle.Size = new System.Drawing.Size(34, 23);
            this.btnNewStyle.TabIndex = 4;
            this.btnNewStyle.TextKey = "";
            this.btnNewStyle.UseVisualStyleBackColor = true;
            this.btnNewStyle.Click += new System.EventHandler(this.btnNewStyle_click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BorderColor = System.Drawing.Color.Empty;
            this.btnOk.ImageListKey = "";
            this.btnOk.Location = new System.Drawing.Point(149, 200);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "OK";
            this.btnOk.TextKey = "";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BorderColor = System.Drawing.Color.Empty;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageListKey = "";
            this.btnCancel.Location = new System.Drawing.Point(230, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextKey = "";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_click);
            // 
            // cmbRanges
            // 
            this.cmbRanges.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRanges.ControlCommandProcessor = null;
            this.cmbRanges.DisableCommand = false;
            this.cmbRanges.Location = new System.Drawing.Point(4, 85);
            this.cmbRanges.Name = "cmbRanges";
            this.cmbRanges.Size = new System.Drawing.Size(301, 21);
            this.cmbRanges.TabIndex = 1;
            this.cmbRanges.Text = "cnComboBox1";
            this.cmbRanges.TraceSerializingForSelectedItemsOnly = false;
            // 
            // cmbStyles
            // 
            this.cmbStyles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStyles.ControlCommandProcessor = null;
            this.cmbStyles.DisableCommand = false;
            this.cmbStyles.Location = new System.Drawing.Point(4, 141);
            this.cmbStyles.Name = "cmbStyles";
            this.cmbStyles.Size = new System.Drawing.Size(261, 21);
            this.cmbStyles.TabIndex = 2;
            this.cmbStyles.Text = "cnComboBox2";
            this.cmbStyles.TraceSerializingForSelectedItemsOnly = false;
            // 
            // contextLabel
            // 
            this.contextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contextLabel.AutoSize = true;
            this.contextLabel.Location = new System.Drawing.Point(3, 0);
            this.contextLabel.Name = "contextLabel";
            this.contextLabel.Size = new System.Drawing.Size(292, 13);
            this.contextLabel.TabIndex = 7;
            this.contextLabel.Text = "context";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.contextLabel, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(7, 31);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(298, 35);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // EaTableFormatDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(310, 228);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.cmbStyles);
            this.Controls.Add(this.cmbRanges);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnNewStyle);
            this.Controls.Add(this.lblStyle);
            this.Controls.Add(this.lblScope);
            this.Controls.Add(this.lblName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(326, 240);
            this.Name = "EaTableFormatDialog";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.cmbRanges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStyles)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        #endregion

        #endregion
    }
}
