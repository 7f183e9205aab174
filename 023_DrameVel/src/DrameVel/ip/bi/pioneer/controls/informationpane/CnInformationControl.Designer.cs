namespace dramevel.ip.bi.pioneer.controls.informationpane
{
    partial class CnInformationControl
    {
        private System.ComponentModel.IContainer components;

        protected System.Windows.Forms.ToolTip mToolTip;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // CnInformationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CnInformationControl";
            this.ResumeLayout(false);
        }
    }
}
