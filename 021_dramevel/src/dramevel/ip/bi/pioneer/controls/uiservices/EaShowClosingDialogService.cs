/*
 * Shows a localized Yes/No/Cancel warning about unsaved data and records the user's choice. Show
 * builds the dialog model and displays it modally only when the host application's DisplayAlerts
 * is true, then keeps the model's nullable result. The three query methods read that stored state,
 * so they mean something only after Show. Show always returns true, so the choice must be read
 * through the queries.
 */
using System.Windows;
using BiControls.WarningPrompt.ViewModels;
using BiControls.WarningPrompt.Views;
using DrameVel.Cof.Interfaces.Configuration;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.ui;
using dramevel.ip.bi.pioneer.excel.main;

namespace dramevel.ip.bi.pioneer.controls.uiservices
{
    /// <summary>
    /// Defines a service to open a dialog to present options to save on close to the user
    /// </summary>
    public class EaShowClosingDialogService : IShowClosingDialog
    {
        private WarningDialog mDialog;
        /// <summary>
        /// The queries below read this as save when true, close when false and cancel when null.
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
            // This is reset first, so a call that skips the dialog makes all three queries return
            // false, even though mDialogResult still holds the previous answer.
            mDialogWasShown = false;

            using (mDialog = new WarningDialog())
            {
                WarningDialogModel dialogModel = new WarningDialogModel(showNoButton);

                dialogModel.Title = CoLanguageOptions.GetLocalizedText("ttt.Analysis", "Analysis");
                dialogModel.WarningText = iText;

                dialogModel.LeftButtonText = CoLanguageOptions.GetLocalizedText("btn.Yes", "Yes");
                dialogModel.MiddleButtonText = CoLanguageOptions.GetLocalizedText("btn.No", "No");
                dialogModel.RightButtonText = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");

                mDialog.DataContext = dialogModel;

                if (EaSession.Instance.XlApplication.DisplayAlerts == true)
                {
                    // The session flag marks the span while the modal dialog is open.
                    EaSession.Instance.ClosingDialogCurrentlyDisplayed = true;
                    mDialog.ShowDialog();
                    EaSession.Instance.ClosingDialogCurrentlyDisplayed = false;
                    mDialogResult = dialogModel.DialogResult;
                    mDialogWasShown = true;
                }
                else
                {
                    mDialogWasShown = false;
                }
            }

            return true;
        }


        public bool IsSaveSelected()
        {
            return (mDialogWasShown && mDialogResult != null && mDialogResult.Value);
        }


        public bool IsCloseSelected()
        {
            return (mDialogWasShown && mDialogResult != null && !mDialogResult.Value);
        }


        public bool IsCancelSelected()
        {
            // Both save and close need a non-null result, so null here alone means cancel.
            return (mDialogWasShown && mDialogResult == null);
        }

    }
}
