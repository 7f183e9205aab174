/*
 * Gives the base dialog a warning title and an empty message. Empty text yields no lines, so the
 * text box is sized to 106 by 5 px until callers set Message.
 */
using System.Drawing;

namespace dramevel.ip.bi.pioneer.controls.errorDialogs
{
    /// <summary>
    /// Warning Dialog
    /// </summary>
    public class CnWarningDialog : CnBaseErrorDialog
    {
        /// <summary>
        /// constructor
        /// </summary>
        public CnWarningDialog()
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
            // CnWarningDialog
            // 
            ClientSize = new Size(342,73);
            Message = "";
            MessageTextKey = "";
            Name = "CnWarningDialog";
            Text = "Warning";
            TextKey = "tit.warning";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
