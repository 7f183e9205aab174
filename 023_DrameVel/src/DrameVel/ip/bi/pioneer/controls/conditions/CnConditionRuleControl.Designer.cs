namespace dramevel.ip.bi.pioneer.controls.conditions
{
    partial class CnConditionRuleControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        #region Other things

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CnConditionRuleControl));
            this.mTextLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mOperatorLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mOprnd1TextBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandTextBoxDouble();
            this.mOprnd2Label = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mOprnd2TextBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandTextBoxDouble();
            this.mEditButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.SuspendLayout();
            // 
            // mDelButton
            // 
            this.mDelButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlLight;
            this.mDelButton.Location = new System.Drawing.Point(231, 2);
            this.mDelButton.AccessibleName = dramevel.ip.bi.pioneer.common.utils.CoLanguageOptions.GetLocalizedText("ttp.exrule.del", "Delete Rule");
            this.mDelButton.TabIndex = 1;
            // 
            // mTextLabel
            // 
            this.mTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mTextLabel.ImageListKey = "";
            this.mTextLabel.Location = new System.Drawing.Point(3, 26);
            this.mTextLabel.Name = "mTextLabel";
            this.mTextLabel.Size = new System.Drawing.Size(243, 13);
            this.mTextLabel.TabIndex = 0;
            this.mTextLabel.Text = "text";
            this.mTextLabel.TextKey = "";
            // 
            // mOperatorLabel
            // 
            this.mOperatorLabel.AutoSize = true;
            this.mOperatorLabel.ImageListKey = "";
            this.mOperatorLabel.Location = new System.Drawing.Point(3, 48);
            this.mOperatorLabel.Name = "mOperatorLabel";
            this.mOperatorLabel.Size = new System.Drawing.Size(51, 13);
            this.mOperatorLabel.TabIndex = 0;
            this.mOperatorLabel.Text = "Operator:";
            this.mOperatorLabel.TextKey = "";
            // 
            // mOprnd1TextBox
            // 
            this.mOprnd1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mOprnd1TextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.mOprnd1TextBox.BorderColor = System.Drawing.Color.Empty;
            this.mOprnd1TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mOprnd1TextBox.ControlCommandProcessor = null;
            this.mOprnd1TextBox.Location = new System.Drawing.Point(138, 48);
            this.mOprnd1TextBox.Name = "mOprnd1TextBox";
            this.mOprnd1TextBox.NumberFormat = ((System.Globalization.NumberFormatInfo)(resources.GetObject("mOprnd1TextBox.NumberFormat")));
            this.mOprnd1TextBox.Property = null;
            this.mOprnd1TextBox.RegularExpressions = ((System.Collections.Generic.List<string>)(resources.GetObject("mOprnd1TextBox.RegularExpressions")));
            this.mOprnd1TextBox.Size = new System.Drawing.Size(108, 13);
            this.mOprnd1TextBox.TabIndex = 0;
            this.mOprnd1TextBox.TabStop = false;
            this.mOprnd1TextBox.TextKey = "";
            this.mOprnd1TextBox.TextChanged += new System.EventHandler(this.Operand_TextChanged);
            this.mOprnd1TextBox.Enter += new System.EventHandler(this.Control_Enter);
            this.mOprnd1TextBox.ReadOnly = true;
            // 
            // mOprnd2Label
            // 
            this.mOprnd2Label.AutoSize = true;
            this.mOprnd2Label.ImageListKey = "";
            this.mOprnd2Label.Location = new System.Drawing.Point(3, 71);
            this.mOprnd2Label.Name = "mOprnd2Label";
            this.mOprnd2Label.Size = new System.Drawing.Size(28, 13);
            this.mOprnd2Label.TabIndex = 0;
            this.mOprnd2Label.Text = "and:";
            this.mOprnd2Label.TextKey = "lbl.Con.And";
            // 
            // mOprnd2TextBox
            // 
            this.mOprnd2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mOprnd2TextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.mOprnd2TextBox.BorderColor = System.Drawing.Color.Empty;
            this.mOprnd2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mOprnd2TextBox.ControlCommandProcessor = null;
            this.mOprnd2TextBox.Location = new System.Drawing.Point(138, 71);
            this.mOprnd2TextBox.Name = "mOprnd2TextBox";
            this.mOprnd2TextBox.NumberFormat = ((System.Globalization.NumberFormatInfo)(resources.GetObject("mOprnd2TextBox.NumberFormat")));
            this.mOprnd2TextBox.Property = null;
            this.mOprnd2TextBox.RegularExpressions = ((System.Collections.Generic.List<string>)(resources.GetObject("mOprnd2TextBox.RegularExpressions")));
            this.mOprnd2TextBox.Size = new System.Drawing.Size(108, 13);
            this.mOprnd2TextBox.TabIndex = 0;
            this.mOprnd2TextBox.TabStop = false;
            this.mOprnd2TextBox.TextKey = "";
            this.mOprnd2TextBox.TextChanged += new System.EventHandler(this.Operand_TextChanged);
            this.mOprnd2TextBox.Enter += new System.EventHandler(this.Control_Enter);
            this.mOprnd2TextBox.ReadOnly = true;
            // 
            // mEditButton
            // 
            this.mEditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mEditButton.BorderColor = System.Drawing.Color.Empty;
            this.mEditButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlLight;
            this.mEditButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mEditButton.ForeColor = System.Drawing.SystemColors.Control;
            this.mEditButton.ImageListKey = "General.edit_PNG";
            this.mEditButton.Location = new System.Drawing.Point(208, 2);
            this.mEditButton.Name = "mEditButton";
            this.mEditButton.Size = new System.Drawing.Size(19, 19);
            this.mEditButton.TabIndex = 0;
            this.mEditButton.TextKey = "";
            this.mEditButton.UseVisualStyleBackColor = true;
            this.mEditButton.Visible = false;
            this.mEditButton.Click += new System.EventHandler(this.mEditButton_Click);
            // 
            // CnConditionRuleControl
            // 
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.mEditButton);
            this.Controls.Add(this.mOprnd2TextBox);
            this.Controls.Add(this.mOprnd1TextBox);
            this.Controls.Add(this.mTextLabel);
            this.Controls.Add(this.mOprnd2Label);
            this.Controls.Add(this.mOperatorLabel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CnConditionRuleControl";
            this.Size = new System.Drawing.Size(252, 94);
            this.Controls.SetChildIndex(this.mOperatorLabel, 0);
            this.Controls.SetChildIndex(this.mOprnd2Label, 0);
            this.Controls.SetChildIndex(this.mTextLabel, 0);
            this.Controls.SetChildIndex(this.mDelButton, 0);
            this.Controls.SetChildIndex(this.mOprnd1TextBox, 0);
            this.Controls.SetChildIndex(this.mOprnd2TextBox, 0);
            this.Controls.SetChildIndex(this.mEditButton, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel mTextLabel;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel mOperatorLabel;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandTextBoxDouble mOprnd1TextBox;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel mOprnd2Label;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandTextBoxDouble mOprnd2TextBox;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton mEditButton;
    }
}
