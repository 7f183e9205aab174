namespace dramevel.ip.bi.pioneer.controls.numberformat
{
    partial class CnNumberFormatDialog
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.mLblScalingFactor = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mLblDecimalsPlaces = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mCbxDisplyScaling = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
            this.mCbxDisplayScalingText = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mBtnCancel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mBtnOk = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mCbxScalingFacator = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
            this.mCbxDecimalsPlaces = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.mCbxScalingFacator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCbxDecimalsPlaces)).BeginInit();
            this.SuspendLayout();
            // 
            // mLblScalingFactor
            // 
            this.mLblScalingFactor.AutoSize = true;
            this.mLblScalingFactor.ImageListKey = "";
            this.mLblScalingFactor.Location = new System.Drawing.Point(4, 1);
            this.mLblScalingFactor.Name = "mLblScalingFactor";
            this.mLblScalingFactor.Size = new System.Drawing.Size(78, 13);
            this.mLblScalingFactor.TabIndex = 0;
            this.mLblScalingFactor.Text = "Scaling Factor:";
            this.mLblScalingFactor.TextKey = "";
            // 
            // mLblDecimalsPlaces
            // 
            this.mLblDecimalsPlaces.AutoSize = true;
            this.mLblDecimalsPlaces.ImageListKey = "";
            this.mLblDecimalsPlaces.Location = new System.Drawing.Point(4, 41);
            this.mLblDecimalsPlaces.Name = "mLblDecimalsPlaces";
            this.mLblDecimalsPlaces.Size = new System.Drawing.Size(88, 13);
            this.mLblDecimalsPlaces.TabIndex = 2;
            this.mLblDecimalsPlaces.Text = "Decimals Places:";
            this.mLblDecimalsPlaces.TextKey = "";
            // 
            // mCbxDisplyScaling
            // 
            this.mCbxDisplyScaling.AutoSize = true;
            this.mCbxDisplyScaling.Location = new System.Drawing.Point(7, 84);
            this.mCbxDisplyScaling.Name = "mCbxDisplyScaling";
            this.mCbxDisplyScaling.Size = new System.Drawing.Size(15, 14);
            this.mCbxDisplyScaling.TabIndex = 4;
            this.mCbxDisplyScaling.TextKey = "";
            this.mCbxDisplyScaling.UseVisualStyleBackColor = true;
            // 
            // mCbxDisplayScalingText
            // 
            this.mCbxDisplayScalingText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mCbxDisplayScalingText.BackColor = System.Drawing.SystemColors.Control;
            this.mCbxDisplayScalingText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCbxDisplayScalingText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.mCbxDisplayScalingText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mCbxDisplayScalingText.Location = new System.Drawing.Point(29, 84);
            this.mCbxDisplayScalingText.Name = "mCbxDisplayScalingText";
            this.mCbxDisplayScalingText.Size = new System.Drawing.Size(268, 35);
            this.mCbxDisplayScalingText.TabIndex = 5;
            this.mCbxDisplayScalingText.TabStop = false;
            this.mCbxDisplayScalingText.Text = "Display Scaling Factor and Units in the Header for all Measures";
            this.mCbxDisplayScalingText.TextKey = "";
            // 
            // mBtnCancel
            // 
            this.mBtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mBtnCancel.BorderColor = System.Drawing.Color.Empty;
            this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mBtnCancel.ImageListKey = "";
            this.mBtnCancel.Location = new System.Drawing.Point(222, 128);
            this.mBtnCancel.Name = "mBtnCancel";
            this.mBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.mBtnCancel.TabIndex = 7;
            this.mBtnCancel.Text = "Cancel";
            this.mBtnCancel.TextKey = "btn.Cancel";
            this.mBtnCancel.UseVisualStyleBackColor = true;
            this.mBtnCancel.Click += new System.EventHandler(this.mBtnCancel_Click);
            // 
            // mBtnOk
            // 
            this.mBtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mBtnOk.BorderColor = System.Drawing.Color.Empty;
            this.mBtnOk.ImageListKey = "";
            this.mBtnOk.Location = new System.Drawing.Point(141, 128);
            this.mBtnOk.Name = "mBtnOk";
            this.mBtnOk.Size = new System.Drawing.Size(75, 23);
            this.mBtnOk.TabIndex = 6;
            this.mBtnOk.Text = "OK";
            this.mBtnOk.TextKey = "btn.OK";
            this.mBtnOk.UseVisualStyleBackColor = true;
            this.mBtnOk.Click += new System.EventHandler(this.mBtnOk_Click);
            // 
            // mCbxScalingFacator
            // 
            this.mCbxScalingFacator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mCbxScalingFacator.ControlCommandProcessor = null;
            this.mCbxScalingFacator.DisableCommand = false;
            this.mCbxScalingFacator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCbxScalingFacator.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.mCbxScalingFacator.Location = new System.Drawing.Point(7, 17);
            this.mCbxScalingFacator.MaxDropDownItems = 11;
            this.mCbxScalingFacator.Name = "mCbxScalingFacator";
            this.mCbxScalingFacator.Size = new System.Drawing.Size(290, 21);
            this.mCbxScalingFacator.TabIndex = 1;
            this.mCbxScalingFacator.TraceSerializingForSelectedItemsOnly = false;
            // 
            // mCbxDecimalsPlaces
            // 
            this.mCbxDecimalsPlaces.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mCbxDecimalsPlaces.ControlCommandProcessor = null;
            this.mCbxDecimalsPlaces.DisableCommand = false;
            this.mCbxDecimalsPlaces.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCbxDecimalsPlaces.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.mCbxDecimalsPlaces.Location = new System.Drawing.Point(7, 57);
            this.mCbxDecimalsPlaces.MaxDropDownItems = 11;
            this.mCbxDecimalsPlaces.Name = "mCbxDecimalsPlaces";
            this.mCbxDecimalsPlaces.Size = new System.Drawing.Size(290, 21);
            this.mCbxDecimalsPlaces.TabIndex = 3;
            this.mCbxDecimalsPlaces.TraceSerializingForSelectedItemsOnly = false;
            // 
            // CnNumberFormatDialog
            // 
            this.AcceptButton = this.mBtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mBtnCancel;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ClientSize = new System.Drawing.Size(301, 155);
            this.Controls.Add(this.mCbxDecimalsPlaces);
            this.Controls.Add(this.mCbxScalingFacator);
            this.Controls.Add(this.mBtnOk);
            this.Controls.Add(this.mBtnCancel);
            this.Controls.Add(this.mCbxDisplayScalingText);
            this.Controls.Add(this.mCbxDisplyScaling);
            this.Controls.Add(this.mLblDecimalsPlaces);
            this.Controls.Add(this.mLblScalingFactor);
            this.Name = "CnNumberFormatDialog";
            this.Text = "Scaling Factor and Decimals Places";
            ((System.ComponentModel.ISupportInitialize)(this.mCbxScalingFacator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCbxDecimalsPlaces)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel mLblScalingFactor;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel mLblDecimalsPlaces;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox mCbxDisplyScaling;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel mCbxDisplayScalingText;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton mBtnCancel;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton mBtnOk;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox mCbxScalingFacator;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox mCbxDecimalsPlaces;
    }
}
