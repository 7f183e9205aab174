/*
 * Presets the base error dialog for an invalid path; it shares the file-path variant's English
 * message but looks up its own message key.
 */
using System.Drawing;

namespace dramevel.ip.bi.pioneer.controls.errorDialogs
{
    /// <summary>
    /// error dialog for path
    /// </summary>
    public class CnValueNotAValidPathErrorDialog : CnBaseErrorDialog
    {
        /// <summary>
        /// constructor
        /// </summary>
        public CnValueNotAValidPathErrorDialog()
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
            // CnValueNotAValidPathErrorDialog
            // 
            ClientSize = new Size(342,73);
            Message = "The value you have entered is not a valid path.";
            MessageTextKey = "msg.err.valNotValPath";
            Name = "CnValueNotAValidFilePathErrorDialog";
            Text = "Invalid Value Error";
            TextKey = "tit.err.invalidVal";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
