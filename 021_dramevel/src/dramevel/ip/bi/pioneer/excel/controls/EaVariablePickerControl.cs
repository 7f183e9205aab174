#region Using Directives

using System;
using dramevel.ip.bi.pioneer.controls.main;

#endregion

namespace dramevel.ip.bi.pioneer.excel.controls
{
    public partial class EaVariablePickerControl : dramevel.ip.bi.pioneer.controls.UIFramework.CnBaseDialog
    {
        #region Private fields

        private string mResultValue;

        #endregion

        #region Public properties

        /// <summary>
        /// Get or set the result value as a string
        /// </summary>
        public string ResultValue { get => this.mResultValue; set { this.mResultValue = value; } }

        #endregion

        /// <summary>
        /// Initializes a new instance of the EaVariablePickerControl class.
        /// </summary>
        public EaVariablePickerControl()
            : this(false)
        {
        }

        public EaVariablePickerControl(bool iWithNamedRanges)
        {
            this.InitializeComponent();
        }

        #region Event handling

        /// <summary>
        /// Handles loading
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The event arguments</param>
        private void CnPropertyChangeControl_Load(object sender, EventArgs e)
        {
            // CallbackStart is always paired with CallbackEnd in the finally block, so the
            // callback is closed even when the body throws. The same pattern is used in every
            // handler here.
            try
            {
                CnSession.Instance.CallbackStart();
                // The box starts with whatever ResultValue held before the dialog was shown. A
                // null value shows as empty.
                this.mTextBox.Text = this.mResultValue;
                this.mTextBox.Focus();
            }
            catch (Exception ex)
            {
                CnSession.Instance.ProcessUnhandledException(ex);
                // On failure the result becomes Abort, so callers can tell an error apart from a
                // Cancel.
                this.DialogResult = System.Windows.Forms.DialogResult.Abort;
            }
            finally
            {
                CnSession.Instance.CallbackEnd("CnPropertyChangeControl_Load");
            }
        }

        /// <summary>
        /// This property is write-only and replaces the caption above the text box.
        /// </summary>
        public string HeaderLabel { set => this.mLocationLabel.Text = value; }

        /// <summary>
        /// Handles OK-button clicks
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The event arguments</param>
        private void OkButton_Click(object sender, EventArgs e)
        {
            try
            {
                CnSession.Instance.CallbackStart();
                // ResultValue is copied from the box only on OK. Cancel and Abort leave the
                // earlier value in place.
                this.ResultValue = this.mTextBox.Text;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                CnSession.Instance.ProcessUnhandledException(ex);
                this.DialogResult = System.Windows.Forms.DialogResult.Abort;
            }
            finally
            {
                CnSession.Instance.CallbackEnd("OkButton_Click");
            }
        }

        /// <summary>
        /// Handles Cancel-button clicks
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The event arguments</param>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                CnSession.Instance.CallbackStart();
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                CnSession.Instance.ProcessUnhandledException(ex);
                this.DialogResult = System.Windows.Forms.DialogResult.Abort;
            }
            finally
            {
                CnSession.Instance.CallbackEnd("CancelButton_Click");
            }
        }

        /// <summary>
        /// Handles re-edits of the text box
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The event arguments</param>
        private void cnTextBox1_TextChanged(object sender, EventArgs e)
        {
            this.mOkButton.Enabled = true;
            // Any edit enables OK and clears the font style. The new font is built from the
            // current one, so the family and size stay the same.
            this.mTextBox.Font = new System.Drawing.Font(this.mTextBox.Font, System.Drawing.FontStyle.Regular);
        }
        #endregion
    }
}
