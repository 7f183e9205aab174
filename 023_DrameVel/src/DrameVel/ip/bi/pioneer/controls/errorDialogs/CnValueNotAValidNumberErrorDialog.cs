/*
 * Presets the base error dialog for an entered value that is not a number; the message is set
 * before its key so that the lookup receives it as the default text.
 */
using System.Drawing;

namespace dramevel.ip.bi.pioneer.controls.errorDialogs
{
    /// <summary>
    /// error dialog for an invalid number
    /// </summary>
    public class CnValueNotAValidNumberErrorDialog : CnBaseErrorDialog
    {
        /// <summary>
        /// constructor
        /// </summary>
        public CnValueNotAValidNumberErrorDialog()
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
            // CnValueNotAValidNumberErrorDialog
            // 
            ClientSize = new Size(342,73);
            Message = "The value you have entered is not a valid number.";
            MessageTextKey = "msg.err.valNotValidNumb";
            Name = "CnValueNotAValidNumberErrorDialog";
            Text = "Invalid Value Error";
            TextKey = "tit.err.invalidVal";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
