/*
 * Presets the base error dialog for an entered value that is not a valid file path, using the
 * shared invalid-value title key and its own message key.
 */
using System.Drawing;

namespace dramevel.ip.bi.pioneer.controls.errorDialogs
{
    /// <summary>
    /// error dialog for file name
    /// </summary>
    public class CnValueNotAValidFilePathErrorDialog : CnBaseErrorDialog
    {
        /// <summary>
        /// constructor
        /// </summary>
        public CnValueNotAValidFilePathErrorDialog()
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
            // CnValueNotAValidFilePathErrorDialog
            // 
            ClientSize = new Size(342,73);
            Message = "The value you have entered is not a valid path.";
            MessageTextKey = "msg.err.valNotValFilePath";
            Name = "CnValueNotAValidNumberErrorDialog";
            Text = "Invalid Value Error";
            TextKey = "tit.err.invalidVal";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
