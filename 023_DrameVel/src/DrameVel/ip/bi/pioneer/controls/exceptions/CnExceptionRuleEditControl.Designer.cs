using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Tools;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.pioneerlist;
using System.Drawing;

namespace dramevel.ip.bi.pioneer.controls.exceptions
{
   public partial class CnExceptionRuleEditControl
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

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

      #region Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CnExceptionRuleEditControl));
         this.mSplitContainer = new System.Windows.Forms.SplitContainer();
         this.mLevelDefinitionControl = new dramevel.ip.bi.pioneer.controls.exceptions.CnExceptionLevelDropDown();
         this.mLevelDefinitionCombo = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
         this.mSplitContainerRight = new System.Windows.Forms.SplitContainer();
         this.mOperatorDefinitionCombo = new dramevel.ip.bi.pioneer.controls.selector.numberoperators.CnNumberOperatorDropDown();
         this.mOprnd2DefinitionLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
         this.mOprnd2DefinitionTextBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBoxDouble();
         this.mOprnd1DefinitionTextBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBoxDouble();
         this.mOperand2DateTimePicker = new dramevel.ip.bi.pioneer.controls.CommonControls.CnDateTimePicker();
         this.mOperand1DateTimePicker = new dramevel.ip.bi.pioneer.controls.CommonControls.CnDateTimePicker();
         this.mApplyButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
         this.mEditButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
         this.mSplitContainer.Panel1.SuspendLayout();
         this.mSplitContainer.Panel2.SuspendLayout();
         this.mSplitContainer.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mLevelDefinitionControl)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.mLevelDefinitionCombo)).BeginInit();
         this.mSplitContainerRight.Panel1.SuspendLayout();
         this.mSplitContainerRight.Panel2.SuspendLayout();
         this.mSplitContainerRight.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mOperatorDefinitionCombo)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.mOperand2DateTimePicker)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.mOperand2DateTimePicker.Calendar)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.mOperand1DateTimePicker)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.mOperand1DateTimePicker.Calendar)).BeginInit();
         this.SuspendLayout();
         // 
         // mDelButton
         // 
         this.mDelButton.Location = new System.Drawing.Point(86, 2);
         this.mDelButton.Margin = new System.Windows.Forms.Padding(2);
         this.mDelButton.Size = new System.Drawing.Size(14, 15);
         this.mDelButton.Visible = false;
         // 
         // mSplitContainer
         // 
         this.mSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.mSplitContainer.BackColor = System.Drawing.SystemColors.ControlLight;
         this.mSplitContainer.Location = new System.Drawing.Point(3, 22);
         this.mSplitContainer.Name = "mSplitContainer";
         // 
         // mSplitContainer.Panel1
         // 
         this.mSplitContainer.Panel1.Controls.Add(this.mLevelDefinitionControl);
         this.mSplitContainer.Panel1.Controls.Add(this.mLevelDefinitionCombo);
         // 
         // mSplitContainer.Panel2
         // 
         this.mSplitContainer.Panel2.Controls.Add(this.mSplitContainerRight);
         this.mSplitContainer.Size = new System.Drawing.Size(202, 59);
         this.mSplitContainer.SplitterDistance = 48;
         this.mSplitContainer.SplitterWidth = 1;
         this.mSplitContainer.TabIndex = 3;
         // 
         // mLevelDefinitionControl
         // 
         this.mLevelDefinitionControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mLevelDefinitionControl.DropDownWidth = 237;
         this.mLevelDefinitionControl.Location = new System.Drawing.Point(3, 6);
         this.mLevelDefinitionControl.Name = "mLevelDefinitionControl";
         this.mLevelDefinitionControl.Size = new System.Drawing.Size(42, 21);
         this.mLevelDefinitionControl.TabIndex = 0;
         this.mLevelDefinitionControl.Text = "cnExceptionLevelDropDown1";
         // 
         // mLevelDefinitionCombo
         // 
         this.mLevelDefinitionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mLevelDefinitionCombo.ControlCommandProcessor = null;
         this.mLevelDefinitionCombo.DisableCommand = false;
         this.mLevelDefinitionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mLevelDefinitionCombo.Location = new System.Drawing.Point(3, 31);
         this.mLevelDefinitionCombo.MaxDropDownItems = 9;
         this.mLevelDefinitionCombo.Name = "mLevelDefinitionCombo";
         this.mLevelDefinitionCombo.Size = new System.Drawing.Size(42, 21);
         this.mLevelDefinitionCombo.TabIndex = 1;
         this.mLevelDefinitionCombo.TraceSerializingForSelectedItemsOnly = false;
         this.mLevelDefinitionCombo.Visible = false;
         // 
         // mSplitContainerRight
         // 
         this.mSplitContainerRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.mSplitContainerRight.Location = new System.Drawing.Point(3, 3);
         this.mSplitContainerRight.Name = "mSplitContainerRight";
         // 
         // mSplitContainerRight.Panel1
         // 
         this.mSplitContainerRight.Panel1.Controls.Add(this.mOperatorDefinitionCombo);
         this.mSplitContainerRight.Panel1.Controls.Add(this.mOprnd2DefinitionLabel);
         // 
         // mSplitContainerRight.Panel2
         // 
         this.mSplitContainerRight.Panel2.Controls.Add(this.mOprnd2DefinitionTextBox);
         this.mSplitContainerRight.Panel2.Controls.Add(this.mOprnd1DefinitionTextBox);
         this.mSplitContainerRight.Panel2.Controls.Add(this.mOperand2DateTimePicker);
         this.mSplitContainerRight.Panel2.Controls.Add(this.mOperand1DateTimePicker);
         this.mSplitContainerRight.Size = new System.Drawing.Size(151, 53);
         this.mSplitContainerRight.SplitterDistance = 72;
         this.mSplitContainerRight.SplitterWidth = 1;
         this.mSplitContainerRight.TabIndex = 0;
         // 
         // mOperatorDefinitionCombo
         // 
         this.mOperatorDefinitionCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.mOperatorDefinitionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mOperatorDefinitionCombo.DropDownWidth = 198;
         this.mOperatorDefinitionCombo.FlatStyle = Syncfusion.Windows.Forms.Tools.ComboFlatStyle.Standard;
         this.mOperatorDefinitionCombo.Location = new System.Drawing.Point(3, 3);
         this.mOperatorDefinitionCombo.Name = "mOperatorDefinitionCombo";
         this.mOperatorDefinitionCombo.Size = new System.Drawing.Size(67, 21);
         this.mOperatorDefinitionCombo.TabIndex = 1;
         // 
         // mOprnd2Label
         // 
         this.mOprnd2DefinitionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.mOprnd2DefinitionLabel.AutoSize = true;
         this.mOprnd2DefinitionLabel.ImageListKey = "";
         this.mOprnd2DefinitionLabel.Location = new System.Drawing.Point(48, 33);
         this.mOprnd2DefinitionLabel.Name = "mOprnd2DefinitionLabel";
         this.mOprnd2DefinitionLabel.Size = new System.Drawing.Size(25, 13);
         this.mOprnd2DefinitionLabel.TabIndex = 0;
         this.mOprnd2DefinitionLabel.Text = "and";
         this.mOprnd2DefinitionLabel.TextKey = "lbl.Exc.Oprnd2";
         // 
         // mOprnd2
         // 
         this.mOprnd2DefinitionTextBox.AllowsEmptyValue = false;
         this.mOprnd2DefinitionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.mOprnd2DefinitionTextBox.BorderColor = System.Drawing.Color.Empty;
         this.mOprnd2DefinitionTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
         this.mOprnd2DefinitionTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
         this.mOprnd2DefinitionTextBox.Location = new System.Drawing.Point(3, 30);
         this.mOprnd2DefinitionTextBox.Name = "mOprnd2DefinitionTextBox";
         this.mOprnd2DefinitionTextBox.RegularExpressions = ((System.Collections.Generic.List<string>)(resources.GetObject("mOprnd2DefinitionTextBox.RegularExpressions")));
         this.mOprnd2DefinitionTextBox.Size = new System.Drawing.Size(74, 20);
         this.mOprnd2DefinitionTextBox.TabIndex = 1;
         this.mOprnd2DefinitionTextBox.Text = "0";
         this.mOprnd2DefinitionTextBox.TextKey = "";
         // 
         // mOprnd1
         // 
         this.mOprnd1DefinitionTextBox.AllowsEmptyValue = false;
         this.mOprnd1DefinitionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.mOprnd1DefinitionTextBox.BorderColor = System.Drawing.Color.Empty;
         this.mOprnd1DefinitionTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
         this.mOprnd1DefinitionTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
         this.mOprnd1DefinitionTextBox.Location = new System.Drawing.Point(2, 4);
         this.mOprnd1DefinitionTextBox.Name = "mOprnd1DefinitionTextBox";
         this.mOprnd1DefinitionTextBox.RegularExpressions = ((System.Collections.Generic.List<string>)(resources.GetObject("mOprnd1DefinitionTextBox.RegularExpressions")));
         this.mOprnd1DefinitionTextBox.Size = new System.Drawing.Size(75, 20);
         this.mOprnd1DefinitionTextBox.TabIndex = 0;
         this.mOprnd1DefinitionTextBox.Text = "0";
         this.mOprnd1DefinitionTextBox.TextKey = "";
         // 
         // mOperand2DateTimePicker
         // 
         this.mOperand2DateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.mOperand2DateTimePicker.BorderColor = System.Drawing.Color.Empty;
         this.mOperand2DateTimePicker.Calendar.AllowMultipleSelection = false;
         this.mOperand2DateTimePicker.Calendar.Culture = new System.Globalization.CultureInfo("");
         this.mOperand2DateTimePicker.Calendar.DaysFont = new System.Drawing.Font("Verdana", 8F);
         this.mOperand2DateTimePicker.Calendar.Dock = System.Windows.Forms.DockStyle.Fill;
         this.mOperand2DateTimePicker.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mOperand2DateTimePicker.Calendar.ForeColor = System.Drawing.SystemColors.ControlText;
         this.mOperand2DateTimePicker.Calendar.Location = new System.Drawing.Point(0, 0);
         this.mOperand2DateTimePicker.Calendar.Name = "monthCalendar";
         this.mOperand2DateTimePicker.Calendar.SelectedDates = new System.DateTime[0];
         this.mOperand2DateTimePicker.Calendar.Size = new System.Drawing.Size(206, 174);
         this.mOperand2DateTimePicker.Calendar.SizeToFit = true;
         this.mOperand2DateTimePicker.Calendar.TabIndex = 0;
         this.mOperand2DateTimePicker.Calendar.ThemedEnabledGrid = true;
         this.mOperand2DateTimePicker.Calendar.WeekFont = new System.Drawing.Font("Verdana", 8F);
         this.mOperand2DateTimePicker.Calendar.WeekInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.PeachPuff, System.Drawing.Color.AntiqueWhite);
         this.mOperand2DateTimePicker.Calendar.NoneButton.Location = new System.Drawing.Point(134, 0);
         this.mOperand2DateTimePicker.Calendar.NoneButton.Size = new System.Drawing.Size(72, 20);
         this.mOperand2DateTimePicker.Calendar.NoneButton.Text = "None";
         this.mOperand2DateTimePicker.Calendar.NoneButton.UseVisualStyle = false;
         this.mOperand2DateTimePicker.Calendar.NoneButton.Visible = false;
         this.mOperand2DateTimePicker.Calendar.TodayButton.Location = new System.Drawing.Point(0, 0);
         this.mOperand2DateTimePicker.Calendar.TodayButton.Size = new System.Drawing.Size(134, 20);
         this.mOperand2DateTimePicker.Calendar.TodayButton.Text = "Today";
         this.mOperand2DateTimePicker.Calendar.TodayButton.UseVisualStyle = false;
         this.mOperand2DateTimePicker.ClipboardFormat = System.Windows.Forms.DateTimePickerFormat.Custom;
         this.mOperand2DateTimePicker.DropDownImage = null;
         this.mOperand2DateTimePicker.EnableNullDate = false;
         this.mOperand2DateTimePicker.EnableNullKeys = false;
         this.mOperand2DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
         this.mOperand2DateTimePicker.Location = new System.Drawing.Point(3, 30);
         this.mOperand2DateTimePicker.MinValue = new System.DateTime(0L);
         this.mOperand2DateTimePicker.Name = "mOperand2DateTimePicker";
         this.mOperand2DateTimePicker.NoneButtonVisible = false;
         this.mOperand2DateTimePicker.ShowCheckBox = false;
         this.mOperand2DateTimePicker.Size = new System.Drawing.Size(74, 20);
         this.mOperand2DateTimePicker.TabIndex = 4;
         this.mOperand2DateTimePicker.Value = new System.DateTime(2012, 11, 12, 12, 2, 24, 353);
         this.mOperand2DateTimePicker.ValueChanged += new System.EventHandler(this.OperandChanged);
         // 
         // mOperand1DateTimePicker
         // 
         this.mOperand1DateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.mOperand1DateTimePicker.BorderColor = System.Drawing.Color.Empty;
         this.mOperand1DateTimePicker.Calendar.AllowMultipleSelection = false;
         this.mOperand1DateTimePicker.Calendar.Culture = new System.Globalization.CultureInfo("");
         this.mOperand1DateTimePicker.Calendar.DaysFont = new System.Drawing.Font("Verdana", 8F);
         this.mOperand1DateTimePicker.Calendar.Dock = System.Windows.Forms.DockStyle.Fill;
         this.mOperand1DateTimePicker.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mOperand1DateTimePicker.Calendar.ForeColor = System.Drawing.SystemColors.ControlText;
         this.mOperand1DateTimePicker.Calendar.Location = new System.Drawing.Point(0, 0);
         this.mOperand1DateTimePicker.Calendar.Name = "monthCalendar";
         this.mOperand1DateTimePicker.Calendar.SelectedDates = new System.DateTime[0];
         this.mOperand1DateTimePicker.Calendar.Size = new System.Drawing.Size(206, 174);
         this.mOperand1DateTimePicker.Calendar.SizeToFit = true;
         this.mOperand1DateTimePicker.Calendar.TabIndex = 0;
         this.mOperand1DateTimePicker.Calendar.ThemedEnabledGrid = true;
         this.mOperand1DateTimePicker.Calendar.WeekFont = new System.Drawing.Font("Verdana", 8F);
         this.mOperand1DateTimePicker.Calendar.WeekInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.PeachPuff, System.Drawing.Color.AntiqueWhite);
         this.mOperand1DateTimePicker.Calendar.NoneButton.Location = new System.Drawing.Point(134, 0);
         this.mOperand1DateTimePicker.Calendar.NoneButton.Size = new System.Drawing.Size(72, 20);
         this.mOperand1DateTimePicker.Calendar.NoneButton.Text = "None";
         this.mOperand1DateTimePicker.Calendar.NoneButton.UseVisualStyle = false;
         this.mOperand1DateTimePicker.Calendar.NoneButton.Visible = false;
         this.mOperand1DateTimePicker.Calendar.TodayButton.Location = new System.Drawing.Point(0, 0);
         this.mOperand1DateTimePicker.Calendar.TodayButton.Size = new System.Drawing.Size(134, 20);
         this.mOperand1DateTimePicker.Calendar.TodayButton.Text = "Today";
         this.mOperand1DateTimePicker.Calendar.TodayButton.UseVisualStyle = false;
         this.mOperand1DateTimePicker.ClipboardFormat = System.Windows.Forms.DateTimePickerFormat.Custom;
         this.mOperand1DateTimePicker.DropDownImage = null;
         this.mOperand1DateTimePicker.EnableNullDate = false;
         this.mOperand1DateTimePicker.EnableNullKeys = false;
         this.mOperand1DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
         this.mOperand1DateTimePicker.Location = new System.Drawing.Point(2, 4);
         this.mOperand1DateTimePicker.MinValue = new System.DateTime(0L);
         this.mOperand1DateTimePicker.Name = "mOperand1DateTimePicker";
         this.mOperand1DateTimePicker.NoneButtonVisible = false;
         this.mOperand1DateTimePicker.ShowCheckBox = false;
         this.mOperand1DateTimePicker.Size = new System.Drawing.Size(75, 20);
         this.mOperand1DateTimePicker.TabIndex = 2;
         this.mOperand1DateTimePicker.Value = new System.DateTime(2012, 11, 12, 12, 2, 24, 402);
         this.mOperand1DateTimePicker.ValueChanged += new System.EventHandler(this.OperandChanged);
         // 
         // mApplyButton
         // 
         this.mApplyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.mApplyButton.BorderColor = System.Drawing.Color.Empty;
         this.mApplyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.mApplyButton.ForeColor = System.Drawing.SystemColors.Control;
         this.mApplyButton.ImageListKey = "General.Checkmark";

         this.mApplyButton.Location = new System.Drawing.Point(187, 2);
         this.mApplyButton.Name = "mApplyButton";
         this.mApplyButton.Size = new System.Drawing.Size(19, 19);
         this.mApplyButton.TabIndex = 2;
         this.mApplyButton.TextKey = "";
         this.mApplyButton.UseVisualStyleBackColor = false;
         this.mApplyButton.Click += new System.EventHandler(this.mApplyButton_Click);
         // 
         // mEditButton
         // 
         this.mEditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.mEditButton.BorderColor = System.Drawing.Color.Empty;
         this.mEditButton.FlatAppearance.BorderColor = SystemColors.ControlLight;
         this.mEditButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.mEditButton.ForeColor = System.Drawing.SystemColors.Control;
         this.mEditButton.ImageListKey = "General.edit_PNG";
         this.mEditButton.Location = new System.Drawing.Point(163, 2);
         this.mEditButton.Name = "mEditButton";
         this.mEditButton.Size = new System.Drawing.Size(19, 19);
         this.mEditButton.TabIndex = 1;
         this.mEditButton.TextKey = "";
         this.mEditButton.UseVisualStyleBackColor = false;
         this.mEditButton.Click += new System.EventHandler(this.mEditButton_Click);
         // 
         // CnExceptionRuleEditControl
         // 
         this.Controls.Add(this.mSplitContainer);
         this.Controls.Add(this.mApplyButton);
         this.Controls.Add(this.mEditButton);
         this.Margin = new System.Windows.Forms.Padding(2);
         this.Name = "CnExceptionRuleEditControl";
         this.Size = new System.Drawing.Size(208, 85);
         this.Controls.SetChildIndex(this.mEditButton, 0);
         this.Controls.SetChildIndex(this.mApplyButton, 0);
         this.Controls.SetChildIndex(this.mSplitContainer, 0);
         this.Controls.SetChildIndex(this.mDelButton, 0);
         this.mSplitContainer.Panel1.ResumeLayout(false);
         this.mSplitContainer.Panel2.ResumeLayout(false);
         this.mSplitContainer.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mLevelDefinitionControl)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.mLevelDefinitionCombo)).EndInit();
         this.mSplitContainerRight.Panel1.ResumeLayout(false);
         this.mSplitContainerRight.Panel1.PerformLayout();
         this.mSplitContainerRight.Panel2.ResumeLayout(false);
         this.mSplitContainerRight.Panel2.PerformLayout();
         this.mSplitContainerRight.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mOperatorDefinitionCombo)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.mOperand2DateTimePicker.Calendar)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.mOperand2DateTimePicker)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.mOperand1DateTimePicker.Calendar)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.mOperand1DateTimePicker)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion

      private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton mEditButton;
      private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton mApplyButton;
      private System.Windows.Forms.SplitContainer mSplitContainer;
      private CnExceptionLevelDropDown mLevelDefinitionControl;
      private dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox mLevelDefinitionCombo;
      private System.Windows.Forms.SplitContainer mSplitContainerRight;
      private dramevel.ip.bi.pioneer.controls.selector.numberoperators.CnNumberOperatorDropDown mOperatorDefinitionCombo;
      private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel mOprnd2DefinitionLabel;
      private dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBoxDouble mOprnd2DefinitionTextBox;
      private dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBoxDouble mOprnd1DefinitionTextBox;
      private dramevel.ip.bi.pioneer.controls.CommonControls.CnDateTimePicker mOperand1DateTimePicker;
      private dramevel.ip.bi.pioneer.controls.CommonControls.CnDateTimePicker mOperand2DateTimePicker;

   }
}
