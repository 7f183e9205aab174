namespace dramevel.ip.bi.pioneer.controls.uiservices
{
    partial class CnSelectDataprovider
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private controls.CommonControls.CnLabel mLabel;
        private controls.CommonControls.CnButton mBtnOk;
        private controls.CommonControls.CnButton mBtCancel;
        private controls.CommonControls.CnComboBox mCbxDataSources;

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
            this.mLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mBtnOk = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mBtCancel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mCbxDataSources = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.mCbxDataSources)).BeginInit();
            this.SuspendLayout();
            // 
            // mLabel
            // 
            mLabel.AutoSize = true;
            mLabel.ImageListKey = "";
            mLabel.Location = new System.Drawing.Point(4, 5);
            mLabel.Name = "mLabel";
            mLabel.Size = new System.Drawing.Size(65, 13);
            mLabel.TabIndex = 0;
            mLabel.Text = "Datasource:";
            mLabel.TextKey = "";
            // 
            // mBtnOk
            // 
            mBtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            mBtnOk.BorderColor = System.Drawing.Color.Empty;
            mBtnOk.ImageListKey = "";
            mBtnOk.Location = new System.Drawing.Point(126, 50);
            mBtnOk.Name = "mBtnOk";
            mBtnOk.Size = new System.Drawing.Size(75, 23);
            mBtnOk.TabIndex = 2;
            mBtnOk.Text = "Ok";
            mBtnOk.TextKey = "";
            mBtnOk.UseVisualStyleBackColor = true;
            mBtnOk.Click += new System.EventHandler(this.mBtnOk_Click);
            // 
            // mBtCancel
            // 
            mBtCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            mBtCancel.BorderColor = System.Drawing.Color.Empty;
            mBtCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            mBtCancel.ImageListKey = "";
            mBtCancel.Location = new System.Drawing.Point(207, 50);
            mBtCancel.Name = "mBtCancel";
            mBtCancel.Size = new System.Drawing.Size(73, 23);
            mBtCancel.TabIndex = 3;
            mBtCancel.Text = "Cancel";
            mBtCancel.TextKey = "";
            mBtCancel.UseVisualStyleBackColor = true;
            mBtCancel.Click += new System.EventHandler(this.mBtCancel_Click);
            // 
            // mCbxDataSources
            // 
            mCbxDataSources.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            mCbxDataSources.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            mCbxDataSources.ControlCommandProcessor = null;
            mCbxDataSources.Location = new System.Drawing.Point(4, 23);
            mCbxDataSources.Name = "mCbxDataSources";
            mCbxDataSources.Size = new System.Drawing.Size(276, 21);
            mCbxDataSources.TabIndex = 4;
            mCbxDataSources.Text = "cnComboBox1";
            // 
            // CnSelectDataprovider
            // 
            this.AcceptButton = this.mBtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = mBtCancel;
            this.ClientSize = new System.Drawing.Size(284, 77);
            this.Controls.Add(mLabel);
            this.Controls.Add(mCbxDataSources);
            this.Controls.Add(mBtCancel);
            this.Controls.Add(mBtnOk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CnSelectDataprovider";
            this.Text = "Select a Data Source";
            this.TextKey = "tit.cm.selectsd.title";
            this.Load += new System.EventHandler(this.SelectDataSource_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mCbxDataSources)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
