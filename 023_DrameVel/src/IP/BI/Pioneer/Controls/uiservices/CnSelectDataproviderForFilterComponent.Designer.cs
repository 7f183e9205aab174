namespace dramevel.ip.bi.pioneer.controls.uiservices
{
    partial class CnSelectDataproviderForFilterComponent
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CommonControls.CnLabel mLabel;
        private CommonControls.CnButton mBtnOk;
        private CommonControls.CnButton mBtCancel;
        private CommonControls.CnComboBox mCbxDataSources;
        private CommonControls.CnCheckBox mChkboxApplyToAllDatasources;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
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
        private void InitializeComponent ()
        {
            this.mLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mBtnOk = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mBtCancel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mCbxDataSources = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
            this.mChkboxApplyToAllDatasources = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.mCbxDataSources)).BeginInit();
            this.SuspendLayout();
            // 
            // mLabel
            // 
            this.mLabel.AutoSize = true;
            this.mLabel.ImageListKey = "";
            this.mLabel.Location = new System.Drawing.Point(4, 5);
            this.mLabel.Name = "mLabel";
            this.mLabel.Size = new System.Drawing.Size(65, 13);
            this.mLabel.TabIndex = 0;
            this.mLabel.Text = "Datasource:";
            this.mLabel.TextKey = "";
            // 
            // mBtnOk
            // 
            this.mBtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mBtnOk.BorderColor = System.Drawing.Color.Empty;
            this.mBtnOk.ImageListKey = "";
            this.mBtnOk.Location = new System.Drawing.Point(126, 77);
            this.mBtnOk.Name = "mBtnOk";
            this.mBtnOk.Size = new System.Drawing.Size(75, 23);
            this.mBtnOk.TabIndex = 2;
            this.mBtnOk.Text = "Ok";
            this.mBtnOk.TextKey = "";
            this.mBtnOk.UseVisualStyleBackColor = true;
            this.mBtnOk.Click += new System.EventHandler(this.mBtnOk_Click);
            // 
            // mBtCancel
            // 
            this.mBtCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mBtCancel.BorderColor = System.Drawing.Color.Empty;
            this.mBtCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mBtCancel.ImageListKey = "";
            this.mBtCancel.Location = new System.Drawing.Point(207, 77);
            this.mBtCancel.Name = "mBtCancel";
            this.mBtCancel.Size = new System.Drawing.Size(73, 23);
            this.mBtCancel.TabIndex = 3;
            this.mBtCancel.Text = "Cancel";
            this.mBtCancel.TextKey = "";
            this.mBtCancel.UseVisualStyleBackColor = true;
            this.mBtCancel.Click += new System.EventHandler(this.mBtCancel_Click);
            // 
            // mCbxDataSources
            // 
            this.mCbxDataSources.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCbxDataSources.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mCbxDataSources.ControlCommandProcessor = null;
            this.mCbxDataSources.DisableCommand = false;
            this.mCbxDataSources.Location = new System.Drawing.Point(4, 23);
            this.mCbxDataSources.Name = "mCbxDataSources";
            this.mCbxDataSources.Size = new System.Drawing.Size(276, 21);
            this.mCbxDataSources.TabIndex = 4;
            this.mCbxDataSources.Text = "cnComboBox1";
            this.mCbxDataSources.TraceSerializingForSelectedItemsOnly = false;
            // 
            // mChkboxApplyToAllDatasources
            // 
            this.mChkboxApplyToAllDatasources.AutoSize = true;
            this.mChkboxApplyToAllDatasources.Location = new System.Drawing.Point(4, 51);
            this.mChkboxApplyToAllDatasources.Name = "mChkboxApplyToAllDatasources";
            this.mChkboxApplyToAllDatasources.Size = new System.Drawing.Size(163, 17);
            this.mChkboxApplyToAllDatasources.TabIndex = 5;
            this.mChkboxApplyToAllDatasources.Text = "Apply filter to all data sources";
            this.mChkboxApplyToAllDatasources.TextKey = "lbl.xl.dlg.ds.allDs";
            this.mChkboxApplyToAllDatasources.UseVisualStyleBackColor = true;
            // 
            // CnSelectDataproviderForFilterComponent
            // 
            this.AcceptButton = this.mBtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mBtCancel;
            this.ClientSize = new System.Drawing.Size(284, 104);
            this.Controls.Add(this.mChkboxApplyToAllDatasources);
            this.Controls.Add(this.mLabel);
            this.Controls.Add(this.mCbxDataSources);
            this.Controls.Add(this.mBtCancel);
            this.Controls.Add(this.mBtnOk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CnSelectDataproviderForFilterComponent";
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
