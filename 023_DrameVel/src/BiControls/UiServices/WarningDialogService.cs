/*
 * Shows a modal warning dialog with up to three buttons and returns the result the dialog model
 * records. Optional title and button texts replace the model's values only when non-blank. The
 * dialog's window owner is set before showing.
 */
using System;
using BiControls.WarningPrompt.Views;
using DrameVel.Cof.FrameworkExt.UI.Utilities;
using BiControls.WarningPrompt.ViewModels;

namespace BiControls.UiServices
{
    public class WarningDialogService : IWarningDialogService
    {
        public static IWarningDialogService Instance { get; } = new WarningDialogService();

        public bool? ShowWarning(string warningText, string warningTitle = null, bool showMiddleButton = false,
            string leftButtonText = null, string middleButtonText = null, string rightButtonText = null)
        {
            // Blank or whitespace text throws ArgumentNullException too, not only null.
            if (string.IsNullOrWhiteSpace(warningText))
            {
                throw new ArgumentNullException(nameof(warningText));
            }

            using (var dialog = new WarningDialog())
            {
                DialogServiceHelper.SetWindowOwner(dialog);

                var dialogModel = new WarningDialogModel(true)
                {
                    WarningText = warningText,
                    ShowMiddleButton = showMiddleButton
                };

                // Blank optional texts keep whatever the model already holds.
                if (!string.IsNullOrWhiteSpace(warningTitle))
                {
                    dialogModel.Title = warningTitle;
                }

                if (!string.IsNullOrWhiteSpace(leftButtonText))
                {
                    dialogModel.LeftButtonText = leftButtonText;
                }

                if (!string.IsNullOrWhiteSpace(middleButtonText))
                {
                    dialogModel.MiddleButtonText = middleButtonText;
                }

                if (!string.IsNullOrWhiteSpace(rightButtonText))
                {
                    dialogModel.RightButtonText = rightButtonText;
                }

                dialog.DataContext = dialogModel;

                // The return value of ShowDialog is ignored; the dialog model records the result
                // instead.
                dialog.ShowDialog();

                return dialogModel.DialogResult;
            }
        }
    }
}
