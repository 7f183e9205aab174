/*
 * Sets up the base error dialog for connection failures with an icon, a title and an English
 * message followed by its key. Setting Message recomputes ClientSize, so the size set just before
 * it is replaced.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.errorDialogs
{
    /// <summary>
    /// error dialog popup for connction error
    /// </summary>
    public class CnConnectionErrorDialog : CnBaseErrorDialog
    {
        /// <summary>
        /// constructor
        /// </summary>
        public CnConnectionErrorDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialize component
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(CnConnectionErrorDialog));
            SuspendLayout();
            // 
            // CnConnectionErrorDialog
            // 
            ClientSize = new Size(542,70);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Message = "The requested system could not be reached. Check your network connection and settings.";
            MessageTextKey = "msg.conErr1";
            Name = "CnConnectionErrorDialog";
            Text = "Connection Error";
            TextKey = "tit.err.connection";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
