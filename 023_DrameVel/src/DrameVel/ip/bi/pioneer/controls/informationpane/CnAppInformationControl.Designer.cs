namespace dramevel.ip.bi.pioneer.controls.informationpane
{
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class CnAppInformationControl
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
            this.SuspendLayout();
            // 
            // CnAppInformationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Name = "CnAppInformationControl";
            this.ResumeLayout(false);

        }

        private IContainer components;
    }
}
