namespace dramevel.ip.bi.pioneer.controls.informationpane
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class CnInformationPane
    {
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
            this.mLabelInformation = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mComboSource = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
            this.mPanelInformation = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            ((System.ComponentModel.ISupportInitialize)(this.mComboSource)).BeginInit();
            this.SuspendLayout();
            // 
            // mLabelInformation
            // 
            this.mLabelInformation.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mLabelInformation.ImageListKey = "";
            this.mLabelInformation.Location = new System.Drawing.Point(4, 12);
            this.mLabelInformation.Name = "mLabelInformation";
            this.mLabelInformation.Size = new System.Drawing.Size(112, 23);
            this.mLabelInformation.TabIndex = 0;
            this.mLabelInformation.Text = "Information for:";
            this.mLabelInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mLabelInformation.TextKey = "lbl.Info.InformationFor";
            // 
            // mComboSource
            // 
            this.mComboSource.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.mComboSource.ControlCommandProcessor = null;
            this.mComboSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboSource.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.mComboSource.Location = new System.Drawing.Point(122, 12);
            this.mComboSource.Name = "mComboSource";
            this.mComboSource.Size = new System.Drawing.Size(88, 21);
            this.mComboSource.TabIndex = 1;
            this.mComboSource.SelectedIndexChanged += new System.EventHandler(this.Source_SelectedIndexChanged);
            // 
            // mPanelInformation
            // 
            this.mPanelInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mPanelInformation.Location = new System.Drawing.Point(4, 53);
            this.mPanelInformation.Name = "mPanelInformation";
            this.mPanelInformation.Size = new System.Drawing.Size(206, 343);
            this.mPanelInformation.TabIndex = 4;
            // 
            // CnInformationPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.mPanelInformation);
            this.Controls.Add(this.mComboSource);
            this.Controls.Add(this.mLabelInformation);
            this.MinimumSize = new System.Drawing.Size(200, 300);
            this.Name = "CnInformationPane";
            this.Size = new System.Drawing.Size(214, 400);
            ((System.ComponentModel.ISupportInitialize)(this.mComboSource)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;

        private CommonControls.CnLabel mLabelInformation;

        protected CommonControls.CnComboBox mComboSource;

        protected CommonControls.CnPanel mPanelInformation;
    }
}
