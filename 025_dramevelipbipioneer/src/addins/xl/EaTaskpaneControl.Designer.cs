#pragma warning disable CS1591

namespace dramevel.ip.bi.pioneer.addins.xl
{
    partial class EaTaskpaneControl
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MasterTabControl = new dramevel.ip.bi.pioneer.controls.UIFramework.CnWorksheetTabControlAdv();
            ((System.ComponentModel.ISupportInitialize)(this.MasterTabControl)).BeginInit();
            this.SuspendLayout();
            // 
            // MasterTabControl
            // 
            this.MasterTabControl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MasterTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MasterTabControl.Location = new System.Drawing.Point(0, 0);
            this.MasterTabControl.Name = "MasterTabControl";
            this.MasterTabControl.Size = new System.Drawing.Size(150, 150);
            this.MasterTabControl.TabIndex = 0;
            this.MasterTabControl.WorksheetStyleActive = false;
            this.MasterTabControl.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.MasterTabControl_OnPreviewKeyDown);
            this.MasterTabControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MasterTabControl_KeyDown);
            // 
            // CnTaskpaneControl2007Sh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.MasterTabControl);
            this.Name = "CnTaskpaneControl2007Sh";
            this.Load += new System.EventHandler(this.EaTaskpaneControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MasterTabControl)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
