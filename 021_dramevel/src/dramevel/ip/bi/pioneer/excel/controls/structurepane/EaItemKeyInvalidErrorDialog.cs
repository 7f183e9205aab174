/*
 * Shows an error dialog titled "Invalid Alias" with a 342 by 73 client area. Its title also
 * carries the text key tit.InvalidItemKey, which the base error dialog can use to look up the
 * displayed title.
 */
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.errorDialogs;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
    /// <summary>
    /// Summary description for EaItemKeyInvalidErrorDialog.
    /// </summary>
    public class EaItemKeyInvalidErrorDialog : CnBaseErrorDialog
    {
        private System.ComponentModel.IContainer components;

        public EaItemKeyInvalidErrorDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The designer container is released only on explicit disposal, and the base dialog then
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // EaItemKeyInvalidErrorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 73);
            this.Name = "EaItemKeyInvalidErrorDialog";
            this.Text = "Invalid Alias";
            this.TextKey = "tit.InvalidItemKey";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
