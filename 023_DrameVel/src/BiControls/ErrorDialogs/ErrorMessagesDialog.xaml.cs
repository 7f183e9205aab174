/*
 * Code-behind for a modal error dialog, where OK sets DialogResult to true and Cancel sets it to
 * false. Setting it closes a dialog opened with ShowDialog and becomes that call's return value.
 */
using System.Windows;
using BiControls.Models;
using BiControls.Views.Dialogs;

namespace BiControls.ErrorDialogs
{
    /// <summary>
    /// Interaction logic for ErrorMessagesDialog.xaml
    /// </summary>
    public partial class ErrorMessagesDialog : BaseDialog
    {
        public ErrorMessagesDialog()
        {
            InitializeComponent();
        }

        private void OkButtonClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void CancelButtonClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
