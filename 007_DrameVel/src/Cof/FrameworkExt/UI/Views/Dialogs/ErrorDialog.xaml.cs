/*
 * Fills a dialog's text through the ErrorDialogViewModel its XAML creates; the two-argument
 * constructor chains to the one-argument one, so content is set before the title.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using DrameVel.Cof.FrameworkExt.UI.ViewModels;

namespace DrameVel.Cof.FrameworkExt.UI.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for ErrorDialog.xaml
    /// </summary>
    public partial class ErrorDialog : BaseDialog
    {
        public ErrorDialog(string content)
        {
            InitializeComponent();
            // When the XAML supplies no ErrorDialogViewModel, the content is dropped without
            // error.
            if (DataContext is ErrorDialogViewModel dc)
            {
                dc.Content = content;
            }
        }

        public ErrorDialog(string titleMessage, string content) : this(content)
        {
            // A null or empty title leaves the view model's default title in place.
            if (string.IsNullOrEmpty(titleMessage))
            {
                return;
            }

            if (DataContext is ErrorDialogViewModel dc)
            {
                dc.TitleMessage = titleMessage;
            }
        }
    }
}
