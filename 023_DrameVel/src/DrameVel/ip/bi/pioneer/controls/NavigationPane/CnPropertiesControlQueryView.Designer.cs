namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
    partial class CnPropertiesControlQueryView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mZeroGroupBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnGroupBox();
            this.mZeroSuppressColsCheckBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
            this.mZeroSuppressRowsCheckBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
            this.mCompactDisplayGroupBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnGroupBox();
            this.mCompactDisplayColsCheckBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
            this.mCompactDisplayRowsCheckBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
            this.mTotalsGroupBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnGroupBox();
            this.mTotalsLeftMembersCheckBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
            this.mTotalsAboveMembersCheckBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
            this.mPanelSpacer1 = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this.mPanelSpacer2 = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this.mGeneralFormat = new dramevel.ip.bi.pioneer.controls.CommonControls.CnGroupBox();
            this.mGeneralFormatZerosCustomTextBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandTextBox();
            this.mGeneralFormatZerosCustomLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mGeneralFormatZerosComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandComboBox();
            this.mGeneralFormatZerosLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mGeneralFormatNegativeValuesComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandComboBox();
            this.mGeneralFormatNegativeValuesLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mPanelSpacer3 = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this.mZeroGroupBox.SuspendLayout();
            this.mCompactDisplayGroupBox.SuspendLayout();
            this.mTotalsGroupBox.SuspendLayout();
            this.mGeneralFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGeneralFormatZerosComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGeneralFormatNegativeValuesComboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mZeroGroupBox
            // 
            this.mZeroGroupBox.Controls.Add(this.mZeroSuppressColsCheckBox);
            this.mZeroGroupBox.Controls.Add(this.mZeroSuppressRowsCheckBox);
            this.mZeroGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.mZeroGroupBox.Location = new System.Drawing.Point(3, 124);
            this.mZeroGroupBox.Name = "mZeroGroupBox";
            this.mZeroGroupBox.Size = new System.Drawing.Size(266, 66);
            this.mZeroGroupBox.TabIndex = 3;
            this.mZeroGroupBox.TabStop = false;
            this.mZeroGroupBox.Text = "Zero Suppression";
            this.mZeroGroupBox.TextKey = "lbl.NavPropZeroSuppression";
            // 
            // mZeroSuppressColsCheckBox
            // 
            this.mZeroSuppressColsCheckBox.AutoSize = true;
            this.mZeroSuppressColsCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mZeroSuppressColsCheckBox.Location = new System.Drawing.Point(6, 42);
            this.mZeroSuppressColsCheckBox.Name = "mZeroSuppressColsCheckBox";
            this.mZeroSuppressColsCheckBox.Size = new System.Drawing.Size(154, 17);
            this.mZeroSuppressColsCheckBox.TabIndex = 1;
            this.mZeroSuppressColsCheckBox.Text = "Suppress Zeros in Columns";
            this.mZeroSuppressColsCheckBox.TextKey = "cmd.FilterSuppressZerosColumns";
            this.mZeroSuppressColsCheckBox.UseVisualStyleBackColor = true;
            this.mZeroSuppressColsCheckBox.CheckedChanged += new System.EventHandler(this.Checkbox_CheckedChanged);
            // 
            // mZeroSuppressRowsCheckBox
            // 
            this.mZeroSuppressRowsCheckBox.AutoSize = true;
            this.mZeroSuppressRowsCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mZeroSuppressRowsCheckBox.Location = new System.Drawing.Point(6, 19);
            this.mZeroSuppressRowsCheckBox.Name = "mZeroSuppressRowsCheckBox";
            this.mZeroSuppressRowsCheckBox.Size = new System.Drawing.Size(141, 17);
            this.mZeroSuppressRowsCheckBox.TabIndex = 0;
            this.mZeroSuppressRowsCheckBox.Text = "Suppress Zeros in Rows";
            this.mZeroSuppressRowsCheckBox.TextKey = "cmd.FilterSuppressZerosRows";
            this.mZeroSuppressRowsCheckBox.UseVisualStyleBackColor = true;
            this.mZeroSuppressRowsCheckBox.CheckedChanged += new System.EventHandler(this.Checkbox_CheckedChanged);
            // 
            // mCompactDisplayGroupBox
            // 
            this.mCompactDisplayGroupBox.Controls.Add(this.mCompactDisplayColsCheckBox);
            this.mCompactDisplayGroupBox.Controls.Add(this.mCompactDisplayRowsCheckBox);
            this.mCompactDisplayGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCompactDisplayGroupBox.Location = new System.Drawing.Point(3, 195);
            this.mCompactDisplayGroupBox.Name = "mCompactDisplayGroupBox";
            this.mCompactDisplayGroupBox.Size = new System.Drawing.Size(266, 66);
            this.mCompactDisplayGroupBox.TabIndex = 5;
            this.mCompactDisplayGroupBox.TabStop = false;
            this.mCompactDisplayGroupBox.Text = "Compact Display";
            this.mCompactDisplayGroupBox.TextKey = "lbl.NavPropCompactDisplay";
            // 
            // mCompactDisplayColsCheckBox
            // 
            this.mCompactDisplayColsCheckBox.AutoSize = true;
            this.mCompactDisplayColsCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mCompactDisplayColsCheckBox.Location = new System.Drawing.Point(6, 42);
            this.mCompactDisplayColsCheckBox.Name = "mCompactDisplayColsCheckBox";
            this.mCompactDisplayColsCheckBox.Size = new System.Drawing.Size(159, 17);
            this.mCompactDisplayColsCheckBox.TabIndex = 1;
            this.mCompactDisplayColsCheckBox.Text = "Compact Display in Columns";
            this.mCompactDisplayColsCheckBox.TextKey = "cmd.ToggleCompactCols";
            this.mCompactDisplayColsCheckBox.UseVisualStyleBackColor = true;
            this.mCompactDisplayColsCheckBox.CheckedChanged += new System.EventHandler(this.Checkbox_CheckedChanged);
            // 
            // mCompactDisplayRowsCheckBox
            // 
            this.mCompactDisplayRowsCheckBox.AutoSize = true;
            this.mCompactDisplayRowsCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mCompactDisplayRowsCheckBox.Location = new System.Drawing.Point(6, 19);
            this.mCompactDisplayRowsCheckBox.Name = "mCompactDisplayRowsCheckBox";
            this.mCompactDisplayRowsCheckBox.Size = new System.Drawing.Size(146, 17);
            this.mCompactDisplayRowsCheckBox.TabIndex = 0;
            this.mCompactDisplayRowsCheckBox.Text = "Compact Display in Rows";
            this.mCompactDisplayRowsCheckBox.TextKey = "cmd.ToggleCompactRows";
            this.mCompactDisplayRowsCheckBox.UseVisualStyleBackColor = true;
            this.mCompactDisplayRowsCheckBox.CheckedChanged += new System.EventHandler(this.Checkbox_CheckedChanged);
            // 
            // mTotalsGroupBox
            // 
            this.mTotalsGroupBox.Controls.Add(this.mTotalsLeftMembersCheckBox);
            this.mTotalsGroupBox.Controls.Add(this.mTotalsAboveMembersCheckBox);
            this.mTotalsGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.mTotalsGroupBox.Location = new System.Drawing.Point(3, 266);
            this.mTotalsGroupBox.Name = "mTotalsGroupBox";
            this.mTotalsGroupBox.Size = new System.Drawing.Size(266, 66);
            this.mTotalsGroupBox.TabIndex = 7;
            this.mTotalsGroupBox.TabStop = false;
            this.mTotalsGroupBox.Text = "Totals";
            this.mTotalsGroupBox.TextKey = "btn.xl.rb.dis.totals.lbl";
            // 
            // mTotalsLeftMembersCheckBox
            // 
            this.mTotalsLeftMembersCheckBox.AutoSize = true;
            this.mTotalsLeftMembersCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mTotalsLeftMembersCheckBox.Location = new System.Drawing.Point(6, 42);
            this.mTotalsLeftMembersCheckBox.Name = "mTotalsLeftMembersCheckBox";
            this.mTotalsLeftMembersCheckBox.Size = new System.Drawing.Size(159, 17);
            this.mTotalsLeftMembersCheckBox.TabIndex = 1;
            this.mTotalsLeftMembersCheckBox.Text = "Total Rows Left of Members";
            this.mTotalsLeftMembersCheckBox.TextKey = "cmd.CalcTotalsPositionLeftRight";
            this.mTotalsLeftMembersCheckBox.UseVisualStyleBackColor = true;
            this.mTotalsLeftMembersCheckBox.CheckedChanged += new System.EventHandler(this.Checkbox_CheckedChanged);
            // 
            // mTotalsAboveMembersCheckBox
            // 
            this.mTotalsAboveMembersCheckBox.AutoSize = true;
            this.mTotalsAboveMembersCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mTotalsAboveMembersCheckBox.Location = new System.Drawing.Point(6, 19);
            this.mTotalsAboveMembersCheckBox.Name = "mTotalsAboveMembersCheckBox";
            this.mTotalsAboveMembersCheckBox.Size = new System.Drawing.Size(160, 17);
            this.mTotalsAboveMembersCheckBox.TabIndex = 0;
            this.mTotalsAboveMembersCheckBox.Text = "Total Rows Above Members";
            this.mTotalsAboveMembersCheckBox.TextKey = "cmd.CalcTotalsPositionTopBottom";
            this.mTotalsAboveMembersCheckBox.UseVisualStyleBackColor = true;
            this.mTotalsAboveMembersCheckBox.CheckedChanged += new System.EventHandler(this.Checkbox_CheckedChanged);
            // 
            // mPanelSpacer1
            // 
            this.mPanelSpacer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelSpacer1.Location = new System.Drawing.Point(3, 190);
            this.mPanelSpacer1.Name = "mPanelSpacer1";
            this.mPanelSpacer1.Size = new System.Drawing.Size(266, 5);
            this.mPanelSpacer1.TabIndex = 4;
            // 
            // mPanelSpacer2
            // 
            this.mPanelSpacer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelSpacer2.Location = new System.Drawing.Point(3, 261);
            this.mPanelSpacer2.Name = "mPanelSpacer2";
            this.mPanelSpacer2.Size = new System.Drawing.Size(266, 5);
            this.mPanelSpacer2.TabIndex = 6;
            // 
            // mGeneralFormat
            // 
            this.mGeneralFormat.Controls.Add(this.mGeneralFormatZerosCustomTextBox);
            this.mGeneralFormat.Controls.Add(this.mGeneralFormatZerosCustomLabel);
            this.mGeneralFormat.Controls.Add(this.mGeneralFormatZerosComboBox);
            this.mGeneralFormat.Controls.Add(this.mGeneralFormatZerosLabel);
            this.mGeneralFormat.Controls.Add(this.mGeneralFormatNegativeValuesComboBox);
            this.mGeneralFormat.Controls.Add(this.mGeneralFormatNegativeValuesLabel);
            this.mGeneralFormat.Dock = System.Windows.Forms.DockStyle.Top;
            this.mGeneralFormat.Location = new System.Drawing.Point(3, 337);
            this.mGeneralFormat.Name = "mGeneralFormat";
            this.mGeneralFormat.Size = new System.Drawing.Size(266, 140);
            this.mGeneralFormat.TabIndex = 9;
            this.mGeneralFormat.TabStop = false;
            this.mGeneralFormat.Text = "General Format";
            this.mGeneralFormat.TextKey = "lbl.MeasureDisplay";
            // 
            // mGeneralFormatZerosCustomTextBox
            // 
            this.mGeneralFormatZerosCustomTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mGeneralFormatZerosCustomTextBox.BorderColor = System.Drawing.Color.Empty;
            this.mGeneralFormatZerosCustomTextBox.ControlCommandProcessor = null;
            this.mGeneralFormatZerosCustomTextBox.Enabled = false;
            this.mGeneralFormatZerosCustomTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mGeneralFormatZerosCustomTextBox.Location = new System.Drawing.Point(88, 106);
            this.mGeneralFormatZerosCustomTextBox.Name = "mGeneralFormatZerosCustomTextBox";
            this.mGeneralFormatZerosCustomTextBox.Property = null;
            this.mGeneralFormatZerosCustomTextBox.Size = new System.Drawing.Size(172, 20);
            this.mGeneralFormatZerosCustomTextBox.TabIndex = 5;
            this.mGeneralFormatZerosCustomTextBox.TextKey = "";
            // 
            // mGeneralFormatZerosCustomLabel
            // 
            this.mGeneralFormatZerosCustomLabel.AutoSize = true;
            this.mGeneralFormatZerosCustomLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mGeneralFormatZerosCustomLabel.ImageListKey = "";
            this.mGeneralFormatZerosCustomLabel.Location = new System.Drawing.Point(6, 109);
            this.mGeneralFormatZerosCustomLabel.Name = "mGeneralFormatZerosCustomLabel";
            this.mGeneralFormatZerosCustomLabel.Size = new System.Drawing.Size(29, 13);
            this.mGeneralFormatZerosCustomLabel.TabIndex = 4;
            this.mGeneralFormatZerosCustomLabel.Text = "Use:";
            this.mGeneralFormatZerosCustomLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.mGeneralFormatZerosCustomLabel.TextKey = "lbl.NavPropUse";
            // 
            // mGeneralFormatZerosComboBox
            // 
            this.mGeneralFormatZerosComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mGeneralFormatZerosComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mGeneralFormatZerosComboBox.ControlCommandProcessor = null;
            this.mGeneralFormatZerosComboBox.DisableCommand = false;
            this.mGeneralFormatZerosComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mGeneralFormatZerosComboBox.Location = new System.Drawing.Point(6, 79);
            this.mGeneralFormatZerosComboBox.Name = "mGeneralFormatZerosComboBox";
            this.mGeneralFormatZerosComboBox.Property = null;
            this.mGeneralFormatZerosComboBox.Size = new System.Drawing.Size(254, 21);
            this.mGeneralFormatZerosComboBox.TabIndex = 3;
            this.mGeneralFormatZerosComboBox.TraceSerializingForSelectedItemsOnly = false;
            this.mGeneralFormatZerosComboBox.UseWaitCursorEnum = dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.No;
            // 
            // mGeneralFormatZerosLabel
            // 
            this.mGeneralFormatZerosLabel.AutoSize = true;
            this.mGeneralFormatZerosLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mGeneralFormatZerosLabel.ImageListKey = "";
            this.mGeneralFormatZerosLabel.Location = new System.Drawing.Point(6, 62);
            this.mGeneralFormatZerosLabel.Name = "mGeneralFormatZerosLabel";
            this.mGeneralFormatZerosLabel.Size = new System.Drawing.Size(85, 13);
            this.mGeneralFormatZerosLabel.TabIndex = 2;
            this.mGeneralFormatZerosLabel.Text = "Display Zeros as";
            this.mGeneralFormatZerosLabel.TextKey = "lbl.MeasureDisplayZero";
            // 
            // mGeneralFormatNegativeValuesComboBox
            // 
            this.mGeneralFormatNegativeValuesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mGeneralFormatNegativeValuesComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mGeneralFormatNegativeValuesComboBox.ControlCommandProcessor = null;
            this.mGeneralFormatNegativeValuesComboBox.DisableCommand = false;
            this.mGeneralFormatNegativeValuesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mGeneralFormatNegativeValuesComboBox.Location = new System.Drawing.Point(6, 39);
            this.mGeneralFormatNegativeValuesComboBox.Name = "mGeneralFormatNegativeValuesComboBox";
            this.mGeneralFormatNegativeValuesComboBox.Property = null;
            this.mGeneralFormatNegativeValuesComboBox.Size = new System.Drawing.Size(254, 21);
            this.mGeneralFormatNegativeValuesComboBox.TabIndex = 1;
            this.mGeneralFormatNegativeValuesComboBox.TraceSerializingForSelectedItemsOnly = false;
            this.mGeneralFormatNegativeValuesComboBox.UseWaitCursorEnum = dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.No;
            // 
            // mGeneralFormatNegativeValuesLabel
            // 
            this.mGeneralFormatNegativeValuesLabel.AutoSize = true;
            this.mGeneralFormatNegativeValuesLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mGeneralFormatNegativeValuesLabel.ImageListKey = "";
            this.mGeneralFormatNegativeValuesLabel.Location = new System.Drawing.Point(6, 22);
            this.mGeneralFormatNegativeValuesLabel.Name = "mGeneralFormatNegativeValuesLabel";
            this.mGeneralFormatNegativeValuesLabel.Size = new System.Drawing.Size(134, 13);
            this.mGeneralFormatNegativeValuesLabel.TabIndex = 0;
            this.mGeneralFormatNegativeValuesLabel.Text = "Display of Negative Values";
            this.mGeneralFormatNegativeValuesLabel.TextKey = "lbl.MeasureDisplayNegative";
            // 
            // mPanelSpacer3
            // 
            this.mPanelSpacer3.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelSpacer3.Location = new System.Drawing.Point(3, 332);
            this.mPanelSpacer3.Name = "mPanelSpacer3";
            this.mPanelSpacer3.Size = new System.Drawing.Size(266, 5);
            this.mPanelSpacer3.TabIndex = 8;
            // 
            // CnPropertiesControlQueryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mGeneralFormat);
            this.Controls.Add(this.mPanelSpacer3);
            this.Controls.Add(this.mTotalsGroupBox);
            this.Controls.Add(this.mPanelSpacer2);
            this.Controls.Add(this.mCompactDisplayGroupBox);
            this.Controls.Add(this.mPanelSpacer1);
            this.Controls.Add(this.mZeroGroupBox);
            this.Name = "CnPropertiesControlQueryView";
            this.Size = new System.Drawing.Size(272, 481);
            this.Controls.SetChildIndex(this.mZeroGroupBox, 0);
            this.Controls.SetChildIndex(this.mPanelSpacer1, 0);
            this.Controls.SetChildIndex(this.mCompactDisplayGroupBox, 0);
            this.Controls.SetChildIndex(this.mPanelSpacer2, 0);
            this.Controls.SetChildIndex(this.mTotalsGroupBox, 0);
            this.Controls.SetChildIndex(this.mPanelSpacer3, 0);
            this.Controls.SetChildIndex(this.mGeneralFormat, 0);
            this.mZeroGroupBox.ResumeLayout(false);
            this.mZeroGroupBox.PerformLayout();
            this.mCompactDisplayGroupBox.ResumeLayout(false);
            this.mCompactDisplayGroupBox.PerformLayout();
            this.mTotalsGroupBox.ResumeLayout(false);
            this.mTotalsGroupBox.PerformLayout();
            this.mGeneralFormat.ResumeLayout(false);
            this.mGeneralFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGeneralFormatZerosComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGeneralFormatNegativeValuesComboBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CommonControls.CnGroupBox mZeroGroupBox;
        private CommonControls.CnCheckBox mZeroSuppressColsCheckBox;
        private CommonControls.CnCheckBox mZeroSuppressRowsCheckBox;
        private CommonControls.CnGroupBox mCompactDisplayGroupBox;
        private CommonControls.CnCheckBox mCompactDisplayColsCheckBox;
        private CommonControls.CnCheckBox mCompactDisplayRowsCheckBox;
        private CommonControls.CnGroupBox mTotalsGroupBox;
        private CommonControls.CnCheckBox mTotalsLeftMembersCheckBox;
        private CommonControls.CnCheckBox mTotalsAboveMembersCheckBox;
        private CommonControls.CnPanel mPanelSpacer1;
        private CommonControls.CnPanel mPanelSpacer2;
        private CommonControls.CnGroupBox mGeneralFormat;
        private CommonControls.CnCommandTextBox mGeneralFormatZerosCustomTextBox;
        private CommonControls.CnCommandComboBox mGeneralFormatZerosComboBox;
        private CommonControls.CnLabel mGeneralFormatZerosLabel;
        private CommonControls.CnLabel mGeneralFormatNegativeValuesLabel;
        private CommonControls.CnCommandComboBox mGeneralFormatNegativeValuesComboBox;
        private CommonControls.CnPanel mPanelSpacer3;
        private CommonControls.CnLabel mGeneralFormatZerosCustomLabel;
    }
}
