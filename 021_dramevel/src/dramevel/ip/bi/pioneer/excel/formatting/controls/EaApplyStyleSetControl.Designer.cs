namespace dramevel.ip.bi.pioneer.excel.formatting.controls
{
    using dramevel.ip.bi.pioneer.controls.CommonControls;

    public partial class EaApplyStyleSetControl
    {
        private System.ComponentModel.IContainer components = null;
        CnLabel mLblGridTitle;
        CnCheckBox mcbxSetAsDefault;
        CnButton mbtnCancel;
        CnButton mbtnOk;
        CnComboBox mlvStyles;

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
            mLblGridTitle = new CnLabel();
            mcbxSetAsDefault = new CnCheckBox();
            mbtnCancel = new CnButton();
            mbtnOk = new CnButton();
            mlvStyles = new CnComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.mlvStyles)).BeginInit();
            this.SuspendLayout();
            // 
            // mLblGridTitle
            // 
            this.mLblGridTitle.AutoSize = true;
            this.mLblGridTitle.ImageListKey = "";
            this.mLblGridTitle.Location = new System.Drawing.Point(4, 1);
            this.mLblGridTitle.Name = "mLblGridTitle";
            this.mLblGridTitle.Size = new System.Drawing.Size(49, 13);
            this.mLblGridTitle.TabIndex = 0;
            this.mLblGridTitle.Text = "Style Set";
            this.mLblGridTitle.TextKey = "";
            // 
            // mcbxSetAsDefault
            // 
            this.mcbxSetAsDefault.AutoSize = true;
            this.mcbxSetAsDefault.Location = new System.Drawing.Point(4, 45);
            this.mcbxSetAsDefault.Name = "mcbxSetAsDefault";
            this.mcbxSetAsDefault.Size = new System.Drawing.Size(93, 17);
            this.mcbxSetAsDefault.TabIndex = 1;
            this.mcbxSetAsDefault.Text = "Set as Default";
            this.mcbxSetAsDefault.TextKey = "";
            this.mcbxSetAsDefault.UseVisualStyleBackColor = true;
            // 
            // mbtnCancel
            // 
            this.mbtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mbtnCancel.BorderColor = System.Drawing.Color.Empty;
            this.mbtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mbtnCancel.ImageListKey = "";
            this.mbtnCancel.Location = new System.Drawing.Point(187, 59);
            this.mbtnCancel.Name = "mbtnCancel";
            this.mbtnCancel.Size = new System.Drawing.Size(75, 23);
            this.mbtnCancel.TabIndex = 3;
            this.mbtnCancel.Text = "Cancel";
            this.mbtnCancel.TextKey = "btn.Cancel";
            this.mbtnCancel.UseVisualStyleBackColor = true;
            this.mbtnCancel.Click += new System.EventHandler(this.mbtnCancel_Click);
            // 
            // mbtnOk
            // 
            this.mbtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mbtnOk.BorderColor = System.Drawing.Color.Empty;
            this.mbtnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.mbtnOk.ImageListKey = "";
            this.mbtnOk.Location = new System.Drawing.Point(106, 59);
            this.mbtnOk.Name = "mbtnOk";
            this.mbtnOk.Size = new System.Drawing.Size(75, 23);
            this.mbtnOk.TabIndex = 2;
            this.mbtnOk.Text = "OK";
            this.mbtnOk.TextKey = "btn.Ok";
            this.mbtnOk.Click += new System.EventHandler(this.mbtnOk_Click);
            // 
            // mlvStyles
            // 
            this.mlvStyles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mlvStyles.ControlCommandProcessor = null;
            this.mlvStyles.DisableCommand = false;
            this.mlvStyles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mlvStyles.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.mlvStyles.Location = new System.Drawing.Point(5, 18);
            this.mlvStyles.Name = "mlvStyles";
            this.mlvStyles.Size = new System.Drawing.Size(257, 21);
            this.mlvStyles.TabIndex = 0;
            this.mlvStyles.TraceSerializingForSelectedItemsOnly = false;
            this.mlvStyles.SelectedIndexChanged += new System.EventHandler(this.mlvStyles_SelectedIndexChanged);
            // 
            // EaApplyStyleSetControl
            // 
            this.AcceptButton = this.mbtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mbtnCancel;
            this.ClientSize = new System.Drawing.Size(266, 86);
            this.Controls.Add(this.mlvStyles);
            this.Controls.Add(this.mbtnOk);
            this.Controls.Add(this.mcbxSetAsDefault);
            this.Controls.Add(this.mLblGridTitle);
            this.Controls.Add(this.mbtnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EaApplyStyleSetControl";
            this.Load += new System.EventHandler(this.EaApplyStyleSetControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mlvStyles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
