namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
    partial class CnPropertiesControlHierarchy
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.mGeneralFormatZerosComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
            this.mGeneralFormatZerosLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mGeneralFormatNegativeValuesLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mGeneralFormatNegativeValuesComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
            this.mExpandGroupBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnGroupBox();
            this.mPanelSpacerExpand = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this.mShowGroupBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnGroupBox();
            this.mPostedNodesCheckBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
            this.mNodesWithOnlyOneChildCheckBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
            this.mExpandUpOrLeftRadioButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnRadioButton();
            this.mExpandDownOrRightRadioButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.mGeneralFormatZerosComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGeneralFormatNegativeValuesComboBox)).BeginInit();
            this.mExpandGroupBox.SuspendLayout();
            this.mShowGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mGeneralFormatZerosComboBox
            // 
            this.mGeneralFormatZerosComboBox.ControlCommandProcessor = null;
            this.mGeneralFormatZerosComboBox.DisableCommand = false;
            this.mGeneralFormatZerosComboBox.Location = new System.Drawing.Point(0, 0);
            this.mGeneralFormatZerosComboBox.Name = "mGeneralFormatZerosComboBox";
            this.mGeneralFormatZerosComboBox.Size = new System.Drawing.Size(121, 21);
            this.mGeneralFormatZerosComboBox.TabIndex = 0;
            this.mGeneralFormatZerosComboBox.TraceSerializingForSelectedItemsOnly = false;
            // 
            // mGeneralFormatZerosLabel
            // 
            this.mGeneralFormatZerosLabel.AutoSize = true;
            this.mGeneralFormatZerosLabel.ImageListKey = "";
            this.mGeneralFormatZerosLabel.Location = new System.Drawing.Point(6, 88);
            this.mGeneralFormatZerosLabel.Name = "mGeneralFormatZerosLabel";
            this.mGeneralFormatZerosLabel.Size = new System.Drawing.Size(85, 13);
            this.mGeneralFormatZerosLabel.TabIndex = 5;
            this.mGeneralFormatZerosLabel.TextKey = "";
            // 
            // mGeneralFormatNegativeValuesLabel
            // 
            this.mGeneralFormatNegativeValuesLabel.AutoSize = true;
            this.mGeneralFormatNegativeValuesLabel.ImageListKey = "";
            this.mGeneralFormatNegativeValuesLabel.Location = new System.Drawing.Point(6, 30);
            this.mGeneralFormatNegativeValuesLabel.Name = "mGeneralFormatNegativeValuesLabel";
            this.mGeneralFormatNegativeValuesLabel.Size = new System.Drawing.Size(134, 13);
            this.mGeneralFormatNegativeValuesLabel.TabIndex = 4;
            this.mGeneralFormatNegativeValuesLabel.TextKey = "";
            // 
            // mGeneralFormatNegativeValuesComboBox
            // 
            this.mGeneralFormatNegativeValuesComboBox.ControlCommandProcessor = null;
            this.mGeneralFormatNegativeValuesComboBox.DisableCommand = false;
            this.mGeneralFormatNegativeValuesComboBox.Location = new System.Drawing.Point(6, 48);
            this.mGeneralFormatNegativeValuesComboBox.Name = "mGeneralFormatNegativeValuesComboBox";
            this.mGeneralFormatNegativeValuesComboBox.Size = new System.Drawing.Size(121, 21);
            this.mGeneralFormatNegativeValuesComboBox.TabIndex = 3;
            this.mGeneralFormatNegativeValuesComboBox.TraceSerializingForSelectedItemsOnly = false;
            // 
            // mExpandGroupBox
            // 
            this.mExpandGroupBox.Controls.Add(this.mExpandUpOrLeftRadioButton);
            this.mExpandGroupBox.Controls.Add(this.mExpandDownOrRightRadioButton);
            this.mExpandGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.mExpandGroupBox.Location = new System.Drawing.Point(3, 120);
            this.mExpandGroupBox.Name = "mExpandGroupBox";
            this.mExpandGroupBox.Size = new System.Drawing.Size(251, 69);
            this.mExpandGroupBox.TabIndex = 6;
            this.mExpandGroupBox.TabStop = false;
            this.mExpandGroupBox.Text = "Expand";
            this.mExpandGroupBox.TextKey = "grb.Expand";
            // 
            // mPanelSpacerExpand
            // 
            this.mPanelSpacerExpand.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelSpacerExpand.Location = new System.Drawing.Point(3, 189);
            this.mPanelSpacerExpand.Name = "mPanelSpacerExpand";
            this.mPanelSpacerExpand.Size = new System.Drawing.Size(251, 5);
            this.mPanelSpacerExpand.TabIndex = 7;
            // 
            // mShowGroupBox
            // 
            this.mShowGroupBox.Controls.Add(this.mPostedNodesCheckBox);
            this.mShowGroupBox.Controls.Add(this.mNodesWithOnlyOneChildCheckBox);
            this.mShowGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.mShowGroupBox.Location = new System.Drawing.Point(3, 194);
            this.mShowGroupBox.Name = "mShowGroupBox";
            this.mShowGroupBox.Size = new System.Drawing.Size(251, 66);
            this.mShowGroupBox.TabIndex = 8;
            this.mShowGroupBox.TabStop = false;
            this.mShowGroupBox.Text = "Show";
            this.mShowGroupBox.TextKey = "grb.Show";
            // 
            // mPostedNodesCheckBox
            // 
            this.mPostedNodesCheckBox.AutoSize = true;
            this.mPostedNodesCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mPostedNodesCheckBox.Location = new System.Drawing.Point(6, 42);
            this.mPostedNodesCheckBox.Name = "mPostedNodesCheckBox";
            this.mPostedNodesCheckBox.Size = new System.Drawing.Size(140, 17);
            this.mPostedNodesCheckBox.TabIndex = 1;
            this.mPostedNodesCheckBox.Text = "Values of Posted Nodes";
            this.mPostedNodesCheckBox.TextKey = "cmd.ShowValuesOfPostedNodes";
            this.mPostedNodesCheckBox.UseVisualStyleBackColor = true;
            this.mPostedNodesCheckBox.CheckedChanged += new System.EventHandler(this.Checkbox_CheckedChanged);
            // 
            // mNodesWithOnlyOneChildCheckBox
            // 
            this.mNodesWithOnlyOneChildCheckBox.AutoSize = true;
            this.mNodesWithOnlyOneChildCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mNodesWithOnlyOneChildCheckBox.Location = new System.Drawing.Point(6, 19);
            this.mNodesWithOnlyOneChildCheckBox.Name = "mNodesWithOnlyOneChildCheckBox";
            this.mNodesWithOnlyOneChildCheckBox.Size = new System.Drawing.Size(214, 17);
            this.mNodesWithOnlyOneChildCheckBox.TabIndex = 0;
            this.mNodesWithOnlyOneChildCheckBox.Text = "Nodes with only One Lower-Level Node";
            this.mNodesWithOnlyOneChildCheckBox.TextKey = "chk.SPOC";
            this.mNodesWithOnlyOneChildCheckBox.UseVisualStyleBackColor = true;
            this.mNodesWithOnlyOneChildCheckBox.CheckedChanged += new System.EventHandler(this.Checkbox_CheckedChanged);
            // 
            // mExpandUpOrLeftRadioButton
            // 
            this.mExpandUpOrLeftRadioButton.AutoSize = true;
            this.mExpandUpOrLeftRadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mExpandUpOrLeftRadioButton.Location = new System.Drawing.Point(9, 42);
            this.mExpandUpOrLeftRadioButton.Name = "mExpandUpOrLeftRadioButton";
            this.mExpandUpOrLeftRadioButton.Size = new System.Drawing.Size(186, 17);
            this.mExpandUpOrLeftRadioButton.TabIndex = 3;
            this.mExpandUpOrLeftRadioButton.TabStop = true;
            this.mExpandUpOrLeftRadioButton.Text = "Expand Upwards / Expand to Left";
            this.mExpandUpOrLeftRadioButton.TextKey = "rbt.ExpandUpOrLeft";
            this.mExpandUpOrLeftRadioButton.UseVisualStyleBackColor = true;
            this.mExpandUpOrLeftRadioButton.CheckedChanged += new System.EventHandler(this.Expand_CheckedChanged);
            // 
            // mExpandDownOrRightRadioButton
            // 
            this.mExpandDownOrRightRadioButton.AutoSize = true;
            this.mExpandDownOrRightRadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mExpandDownOrRightRadioButton.Location = new System.Drawing.Point(9, 19);
            this.mExpandDownOrRightRadioButton.Name = "mExpandDownOrRightRadioButton";
            this.mExpandDownOrRightRadioButton.Size = new System.Drawing.Size(207, 17);
            this.mExpandDownOrRightRadioButton.TabIndex = 2;
            this.mExpandDownOrRightRadioButton.TabStop = true;
            this.mExpandDownOrRightRadioButton.Text = "Expand Downwards / Expand to Right";
            this.mExpandDownOrRightRadioButton.TextKey = "rbt.ExpandDownOrRight";
            this.mExpandDownOrRightRadioButton.UseVisualStyleBackColor = true;
            this.mExpandDownOrRightRadioButton.CheckedChanged += new System.EventHandler(this.Expand_CheckedChanged);
            // 
            // CnPropertiesControlHierarchy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mShowGroupBox);
            this.Controls.Add(this.mPanelSpacerExpand);
            this.Controls.Add(this.mExpandGroupBox);
            this.Name = "CnPropertiesControlHierarchy";
            this.Size = new System.Drawing.Size(257, 285);
            this.Controls.SetChildIndex(this.mExpandGroupBox, 0);
            this.Controls.SetChildIndex(this.mPanelSpacerExpand, 0);
            this.Controls.SetChildIndex(this.mShowGroupBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mGeneralFormatZerosComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGeneralFormatNegativeValuesComboBox)).EndInit();
            this.mExpandGroupBox.ResumeLayout(false);
            this.mExpandGroupBox.PerformLayout();
            this.mShowGroupBox.ResumeLayout(false);
            this.mShowGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CommonControls.CnComboBox mGeneralFormatZerosComboBox;
        private CommonControls.CnLabel mGeneralFormatZerosLabel;
        private CommonControls.CnLabel mGeneralFormatNegativeValuesLabel;
        private CommonControls.CnComboBox mGeneralFormatNegativeValuesComboBox;
        private CommonControls.CnGroupBox mExpandGroupBox;
        private CommonControls.CnPanel mPanelSpacerExpand;
        private CommonControls.CnGroupBox mShowGroupBox;
        private CommonControls.CnCheckBox mPostedNodesCheckBox;
        private CommonControls.CnCheckBox mNodesWithOnlyOneChildCheckBox;
        private CommonControls.CnRadioButton mExpandUpOrLeftRadioButton;
        private CommonControls.CnRadioButton mExpandDownOrRightRadioButton;
    }
}
