/*
 * Presets the base error dialog for a failed logon, setting the English message before its key so
 * that the key lookup receives it as the default text.
 */
using System.Drawing;

namespace dramevel.ip.bi.pioneer.controls.errorDialogs
{
    /// <summary>
    /// error dialog popup for logon error
    /// </summary>
    public class CnLogonErrorDialog: CnBaseErrorDialog
    {
        /// <summary>
        /// constructor
        /// </summary>
        public CnLogonErrorDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialize component
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // CnLogonErrorDialog
            // 
            ClientSize = new Size(342,73);
            Message = "Logon to system failed. Check login data and retry.";
            MessageTextKey = "msg.logonBwErr1";
            Name = "CnLogonErrorDialog";
            Text = "Authentication Error";
            TextKey = "tit.err.authentication";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
