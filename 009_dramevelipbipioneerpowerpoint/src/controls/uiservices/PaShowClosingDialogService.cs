/*
 * Asks through a modal warning dialog whether unsaved data should be saved, and keeps the answer
 * for later queries. Show builds the dialog model and shows it only while the host's DisplayAlerts
 * is on. The three Is…Selected methods read the kept result, so they give an answer only after
 * Show has run on the same instance.
 */
using BiControls.WarningPrompt.ViewModels;
using BiControls.WarningPrompt.Views;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.ui;
using dramevel.ip.bi.pioneer.powerpoint.main;

namespace dramevel.ip.bi.pioneer.powerpoint.controls.uiservices
{
    /// <summary>
    /// Asks the user, when a presentation with unsaved data closes, whether to save it. With the
    /// presentation program's alerts switched off, nothing is asked and nothing is selected.
    /// </summary>
    public class PaShowClosingDialogService : IShowClosingDialog
    {
        /// <summary>
        /// Result of the last dialog shown: true reads as save, false as close and null as cancel.
        /// </summary>
        private bool? mDialogResult;
        private bool mDialogWasShown;

        public bool Show()
        {
            string text = CoLanguageOptions.GetLocalizedText("msg.UnsavedData", "There are unsaved data. Do you want to save this data?");
            return Show(text);
        }

        public bool Show(string iText, string iYesButtonText = null, string iNoButtonText = null, bool showNoButton = true)
        {
            // Reset first, so a call with alerts off makes all three queries return false, even
            // though mDialogResult may still hold an older answer.
            mDialogWasShown = false;

            using (WarningDialog dialog = new WarningDialog())
            {
                WarningDialogModel dialogModel = new WarningDialogModel(showNoButton);

                dialogModel.Title = CoLanguageOptions.GetLocalizedText("ttt.Analysis", "Analysis");
                dialogModel.WarningText = iText;

                dialogModel.LeftButtonText = iYesButtonText ?? CoLanguageOptions.GetLocalizedText("btn.Yes", "Yes");
                dialogModel.MiddleButtonText = iNoButtonText ?? CoLanguageOptions.GetLocalizedText("btn.No", "No");
                dialogModel.RightButtonText = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");

                dialog.DataContext = dialogModel;

                if (PaSession.Instance.PptApplication.DisplayAlerts)
                {
                    // Raised only while the blocking ShowDialog call lasts, and lowered again as
                    // soon as it returns.
                    PaSession.Instance.ClosingDialogCurrentlyDisplayed = true;
                    dialog.ShowDialog();
                    PaSession.Instance.ClosingDialogCurrentlyDisplayed = false;
                    mDialogResult = dialogModel.DialogResult;
                    mDialogWasShown = true;
                }
            }

            // Returns true whether or not the dialog appeared; the choice comes from the query
            // methods.
            return true;
        }

        public bool IsSaveSelected()
        {
            return mDialogWasShown && mDialogResult != null && mDialogResult.Value;
        }

        public bool IsCloseSelected()
        {
            return mDialogWasShown && mDialogResult != null && !mDialogResult.Value;
        }

        public bool IsCancelSelected()
        {
            return mDialogWasShown && mDialogResult == null;
        }
    }
}
