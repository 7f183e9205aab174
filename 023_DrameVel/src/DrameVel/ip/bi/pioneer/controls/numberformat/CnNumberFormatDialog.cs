using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.numberformat
{
    /// <summary>
    /// The dialog provide GUI for specifying the number format (decimal places and scaling factors) of selected result cell.
    /// </summary>
    public partial class CnNumberFormatDialog : dramevel.ip.bi.pioneer.controls.UIFramework.CnBaseDialog, dramevel.ip.bi.pioneer.controls.commands.ICnCommandEnabledDialog, dramevel.ip.bi.pioneer.controls.commands.ICnCommandEnabledControl
    {
        /// <summary>
        /// Holds -1 for "Default"; otherwise the number of decimal places, which maps to combo
        /// index value + 1.
        /// </summary>
        private int mDecimalPlaces;
        /// <summary>
        /// Holds -1 for "Default"; otherwise the exponent of ten, which maps to combo index value +
        /// 1.
        /// </summary>
        private int mScalingFactor;
        /// <summary>
        /// Null means the header option is not offered and both the check box and its label stay
        /// disabled.
        /// </summary>
        private bool? mDisplayScalingFactor;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iDecimalPlaces">The number of decimal places displayed</param>
        /// <param name="iScalingFactor">The number of zeros added after the value</param>
        /// <param name="iDisplayScalingFactor"> display scaling factor value end the units in the header, null for disabling this part of the GUI</param>
        public CnNumberFormatDialog(int iDecimalPlaces, int iScalingFactor, bool? iDisplayScalingFactor)
        {
            this.InitializeComponent();
            this.InitializeCommandInfrastructure();
            this.mDecimalPlaces = iDecimalPlaces;
            this.mScalingFactor = iScalingFactor;
            this.mDisplayScalingFactor = iDisplayScalingFactor;

            // Texts and both lists must be filled before the selections are set, because
            // SelectedIndex needs the items to exist already.
            this.InitTexts();
            this.InitScalingFactorValues();
            this.InitDecimalPlacesValues();
            // Set again after InitializeComponent so Escape still closes through mBtnCancel.
            this.CancelButton = mBtnCancel;

            if (mDisplayScalingFactor.HasValue)
            {
                mCbxDisplyScaling.Checked = mDisplayScalingFactor.Value;
                mCbxDisplyScaling.Enabled = true;
                mCbxDisplayScalingText.Enabled = true;
            }
            else
            {
                mCbxDisplyScaling.Enabled = false;
                mCbxDisplayScalingText.Enabled = false;
            }
        }
        /// <summary>
        /// This function provides the state of mDisplayScalingFactorCheckBox.
        /// </summary>
        public bool GetDisplayScalingValue()
        {
            return this.mCbxDisplyScaling.Checked;
        }
        /// <summary>
        /// Returns the index of selected number of decimal places
        /// </summary>
        /// <returns>index of unselected value is -1, others are mCbxDecimalPlaces.SelectedIndex-1 </returns>
        public int GetDecimalPlaces()
        {
            // Index 0 is the "Default" entry, so it maps back to -1, the same value the
            // constructor accepts for "Default".
            if (mCbxDecimalsPlaces.SelectedIndex == 0)
            {
                return -1;
            }
            // Removes the offset from the leading "Default" entry. Index 3 returns 2, meaning two
            // decimal places or a factor of 100.
            return mCbxDecimalsPlaces.SelectedIndex - 1;
        }

        /// <summary>
        /// Returns the index of selected scaling factor
        /// </summary>
        /// <returns>index of unselected value is -1, others are mCbxScalingFacator.SelectedIndex-1</returns>
        public int GetScalingFactor()
        {
            if (mCbxScalingFacator.SelectedIndex == 0)
            {
                return -1;
            }
            return mCbxScalingFacator.SelectedIndex - 1;
        }

        /// <summary>
        /// Initialize decimal places dropdown list
        /// </summary>
        private void InitDecimalPlacesValues()
        {
            mCbxDecimalsPlaces.Items.Add(CoLanguageOptions.GetLocalizedText("cmb.dlg.numFt.default", "Default"));
            // The format string grows by one digit each pass. i=0 gives "0", i=1 gives "0.0", i=2
            // gives "0.00", so zero is shown with i decimals.
            StringBuilder builder = new StringBuilder("0");
            decimal value = 0m;
            for (int i = 0; i < dramevel.ip.bi.pioneer.common.Configuration.NumberFormatConfiguration.Instance.MaxDecimalPlaces.Value; i++)
            {
                // The decimal point is added only once, before the first fractional digit.
                if (i == 1)
                {
                    builder.Append(".");
                    builder.Append("0");
                }
                else if (i > 0)
                {
                    builder.Append("0");
                }
                // Zero formatted with CurrentCulture shows the user's own decimal separator. For
                // i=2 the entry reads like "0.00 (2 decimal places)".
                mCbxDecimalsPlaces.Items.Add(string.Format("{0} ({1} {2})",
                              value.ToString(builder.ToString(), CultureInfo.CurrentCulture),
                              i, CoLanguageOptions.GetLocalizedText("cmb.dlg.NumFt.decpls.txt", "decimal places")));
            }

            if (mDecimalPlaces == -1)
            {
                mCbxDecimalsPlaces.SelectedIndex = 0;
            }
            else
            {
                // A value at or above MaxDecimalPlaces falls outside the list, and setting
                // SelectedIndex then throws ArgumentOutOfRangeException.
                mCbxDecimalsPlaces.SelectedIndex = mDecimalPlaces + 1;
            }
        }
        /// <summary>
        /// Initialize scaling factor dropdown list
        /// </summary>
        private void InitScalingFactorValues()
        {
            mCbxScalingFacator.Items.Add(CoLanguageOptions.GetLocalizedText("cmb.dlg.numFt.default", "Default"));
            // Entries are powers of ten starting at 1, so entry i holds 10^i. A long keeps this
            // exact up to 10^18.
            long currentVal = 1;
            for (int i = 0; i < dramevel.ip.bi.pioneer.common.Configuration.NumberFormatConfiguration.Instance.MaxScalingFactor.Value; i++)
            {
                // "N0" adds the culture's group separators, so i=3 shows as "1,000" in en-US.
                string numString = currentVal.ToString("N0");
                mCbxScalingFacator.Items.Add(numString);
                currentVal = currentVal * 10;
            }
            if (mScalingFactor == -1)
            {
                mCbxScalingFacator.SelectedIndex = 0;
            }
            else
            {
                // The same range rule applies as for decimal places: mScalingFactor must be below
                // MaxScalingFactor or the assignment throws.
                mCbxScalingFacator.SelectedIndex = mScalingFactor + 1;
            }
        }

        /// <summary>
        /// Initialize all Text
        /// </summary>
        private void InitTexts()
        {
            this.Text = CoLanguageOptions.GetLocalizedText("tit.dlg.NumFormat.title", "Number Format");
            this.mLblDecimalsPlaces.Text = CoLanguageOptions.GetLocalizedText("lbl.dlg.NumFt.Decimalpla", "Decimal Places:");
            this.mLblScalingFactor.Text = CoLanguageOptions.GetLocalizedText("lbl.dlg.NumFt.ScalingFac", "Scaling Factor:");
            this.mBtnOk.Text = CoLanguageOptions.GetLocalizedText("btn.Ok", "OK");
            this.mBtnCancel.Text = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");
            this.mCbxDisplayScalingText.Text = CoLanguageOptions.GetLocalizedText("lbl.dlg.NumFt.DScalingFac", "Display Scaling Factor and Units in the Header for all Measures");
        }

        #region Event handling
        /// <summary>
        /// Event handler for the Ok button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mBtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // This call opens a callback scope, and the finally block closes it by
                // decrementing CallBackCount, so the count stays balanced even when an exception
                // is thrown.
                dramevel.ip.bi.pioneer.controls.main.CnSession.Instance.CallbackStart();
                if (ControlCommandProcessor != null)
                {
                    CoCommandDialogResultParameters dialogParams = new CoCommandDialogResultParameters(DialogResult.OK);
                    // With a command processor, closing the dialog is left to the DialogResult
                    // command. If that command is not registered, the click does nothing.
                    CoCommandBase commandBase = ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");
                    // if the dialog result is not DialogResult.None, the Dialog will be closed by the command
                    if (commandBase != null)
                    {
                        ControlCommandProcessor.DoExecuteCommand(commandBase, dialogParams);
                    }
                }
                else
                {
                    // Without a command processor, the dialog closes itself directly.
                    OKHandler();
                }
            }
            catch (Exception ex)
            {
                this.ProcessUnhandledException(ex);
            }
            finally
            {
                dramevel.ip.bi.pioneer.controls.main.CnSession.Instance.CallBackCount--;
            }
        }

        /// <summary>
        /// Event handler for the cancel button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mBtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the OK handler, with the same callback scope and the same route through
                // the command processor.
                dramevel.ip.bi.pioneer.controls.main.CnSession.Instance.CallbackStart();
                if (ControlCommandProcessor != null)
                {
                    CoCommandDialogResultParameters dialogParams = new CoCommandDialogResultParameters(DialogResult.Cancel);
                    CoCommandBase commandBase = ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");
                    // if the dialog result is not DialogResult.None, the Dialog will be closed by the command
                    if (commandBase != null)
                    {
                        ControlCommandProcessor.DoExecuteCommand(commandBase, dialogParams);
                    }
                }
                else
                {
                    CancelHandler();
                }
            }
            catch (Exception ex)
            {
                this.ProcessUnhandledException(ex);
            }
            finally
            {
                dramevel.ip.bi.pioneer.controls.main.CnSession.Instance.CallBackCount--;
            }
        }

        #endregion

        #region CnBaseControl methods

        public void OKHandler()
        {
            // Setting DialogResult before Close makes ShowDialog return this value to the caller.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        public void CancelHandler()
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region ICnCommandEnabled Members

        /// <summary>
        /// Gets the name of the command processor used by this window.
        /// </summary>
        public string CommandProcessorName
        {
            get { return "NumberFormatDialog"; }
        }


        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
        }

        public void CommandDeserializedHandler(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public void InitializeCommandsHandler(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor commandProcessor)
        {
        }

        #endregion

        #region ICnCommandEnabledControl Members

        /// <summary>
        /// Handles the opening of custom XML contexts.
        /// </summary>
        /// <param name="iSender">The sender of the event.</param>
        /// <param name="iEventArgs">The event args.</param>
        public void ContextDeserializedHandler(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor iSender, dramevel.ip.bi.pioneer.common.commands.CoContextDeserializedEventArgs iEventArgs)
        {
        }

        #endregion

        /// <summary>
        /// Errors are reported through the session messenger instead of being thrown. Abort tells
        /// the caller that neither OK nor Cancel was completed.
        /// </summary>
        protected override void ProcessUnhandledException(Exception exception)
        {
            controls.main.CnSession.Instance.Messenger.Add(
                new dramevel.ip.bi.pioneer.common.messagehandling.CoMessengerConfig(
                    dramevel.ip.bi.pioneer.common.commands.CoeMessageType.Error, exception));
            this.DialogResult = System.Windows.Forms.DialogResult.Abort;
        }
    }
}
