namespace dramevel.ip.bi.pioneer.excel.formatting.controls
{
    using dramevel.ip.bi.pioneer.controls.CommonControls;

    partial class EaSaveStyleSetControl
    {
        private System.ComponentModel.IContainer components = null;
        CnLabel mlblName;
        CnCheckBox mCbxSetAsDefault;
        CnTextBox mTxtStyleName;
        CnButton mBtnCancel;
        CnButton mBtnOk;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            mlblName = new CnLabel();
            mCbxSetAsDefault = new CnCheckBox();
            mTxtStyleName = new CnTextBox();
            mBtnCancel = new CnButton();
            mBtnOk = new CnButton();
            this.SuspendLayout();
            // 
            // mlblName
            // 
            this.mlblName.AutoSize = true;
            this.mlblName.ImageListKey = "";
            this.mlblName.Location = new System.Drawing.Point(4, 1);
            this.mlblName.Name = "mlblName";
            this.mlblName.Size = new System.Drawing.Size(80, 13);
            this.mlblName.TabIndex = 0;
            this.mlblName.Text = "Style Set Name";
            this.mlblName.TextKey = "";
            // 
            // mCbxSetAsDefault
            // 
            this.mCbxSetAsDefault.AutoSize = true;
            this.mCbxSetAsDefault.Location = new System.Drawing.Point(4, 43);
            this.mCbxSetAsDefault.Name = "mCbxSetAsDefault";
            this.mCbxSetAsDefault.Size = new System.Drawing.Size(93, 17);
            this.mCbxSetAsDefault.TabIndex = 1;
            this.mCbxSetAsDefault.Text = "Set as Default";
            this.mCbxSetAsDefault.TextKey = "";
            this.mCbxSetAsDefault.UseVisualStyleBackColor = true;
            // 
            // mTxtStyleName
            // 
            this.mTxtStyleName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mTxtStyleName.BorderColor = System.Drawing.Color.Empty;
            this.mTxtStyleName.Location = new System.Drawing.Point(4, 17);
            this.mTxtStyleName.MaxLength = 35;
            this.mTxtStyleName.Name = "mTxtStyleName";
            this.mTxtStyleName.Size = new System.Drawing.Size(258, 20);
            this.mTxtStyleName.TabIndex = 0;
            this.mTxtStyleName.TextKey = "";
            // 
            // mBtnCancel
            // 
            this.mBtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mBtnCancel.BorderColor = System.Drawing.Color.Empty;
            this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mBtnCancel.ImageListKey = "";
            this.mBtnCancel.Location = new System.Drawing.Point(187, 72);
            this.mBtnCancel.Name = "mBtnCancel";
            this.mBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.mBtnCancel.TabIndex = 3;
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
            this.mBtnOk.Location = new System.Drawing.Point(106, 72);
            this.mBtnOk.Name = "mBtnOk";
            this.mBtnOk.Size = new System.Drawing.Size(75, 23);
            this.mBtnOk.TabIndex = 2;
            this.mBtnOk.Text = "OK";
            this.mBtnOk.TextKey = "btn.Ok";
            this.mBtnOk.UseVisualStyleBackColor = true;
            this.mBtnOk.Click += new System.EventHandler(this.mBtnOk_Click);
            // 
            // EaSaveStyleSetControl
            // 
            this.AcceptButton = this.mBtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mBtnCancel;
            this.ClientSize = new System.Drawing.Size(266, 99);
            this.Controls.Add(this.mBtnOk);
            this.Controls.Add(this.mBtnCancel);
            this.Controls.Add(this.mTxtStyleName);
            this.Controls.Add(this.mCbxSetAsDefault);
            this.Controls.Add(this.mlblName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EaSaveStyleSetControl";
            this.Text = "Save Style Set";
            this.Load += new System.EventHandler(this.EaSaveStyleSetControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
