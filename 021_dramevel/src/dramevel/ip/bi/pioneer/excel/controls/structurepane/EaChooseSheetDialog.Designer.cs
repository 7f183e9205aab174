namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
    partial class EaChooseSheetDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mOkButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mCancelButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mSheetsComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.mSheetsComboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mOkButton
            // 
            this.mOkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mOkButton.ImageListKey = "";
            this.mOkButton.Location = new System.Drawing.Point(103, 43);
            this.mOkButton.Name = "mOkButton";
            this.mOkButton.Size = new System.Drawing.Size(75, 23);
            this.mOkButton.TabIndex = 2;
            this.mOkButton.Text = "OK";
            this.mOkButton.TextKey = "btn.Ok";
            this.mOkButton.UseVisualStyleBackColor = true;
            this.mOkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.ImageListKey = "";
            this.mCancelButton.Location = new System.Drawing.Point(184, 43);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(75, 23);
            this.mCancelButton.TabIndex = 3;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.TextKey = "btn.Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mCancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // mLabel
            // 
            this.mLabel.AutoSize = true;
            this.mLabel.ImageListKey = "";
            this.mLabel.Location = new System.Drawing.Point(4, 1);
            this.mLabel.Name = "mLabel";
            this.mLabel.Size = new System.Drawing.Size(35, 13);
            this.mLabel.TabIndex = 12;
            this.mLabel.Text = "Sheet";
            this.mLabel.TextKey = "";
            // 
            // mSheetsComboBox
            // 
            this.mSheetsComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mSheetsComboBox.ControlCommandProcessor = null;
            this.mSheetsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mSheetsComboBox.Location = new System.Drawing.Point(7, 16);
            this.mSheetsComboBox.Name = "mSheetsComboBox";
            this.mSheetsComboBox.Size = new System.Drawing.Size(252, 21);
            this.mSheetsComboBox.TabIndex = 13;
            this.mSheetsComboBox.SelectedValueChanged += new System.EventHandler(this.mSheetsComboBox_SelectedValueChanged);
            // 
            // EaChooseSheetDialog
            // 
            this.AcceptButton = this.mOkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new System.Drawing.Size(263, 70);
            this.Controls.Add(this.mSheetsComboBox);
            this.Controls.Add(this.mLabel);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mOkButton);
            this.Name = "EaChooseSheetDialog";
            this.Text = "Change a Property";
            this.TextKey = "tit.PropertyChangeForm";
            this.Load += new System.EventHandler(this.CnPropertyChangeControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mSheetsComboBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton mOkButton;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton mCancelButton;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel mLabel;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox mSheetsComboBox;
    }
}
