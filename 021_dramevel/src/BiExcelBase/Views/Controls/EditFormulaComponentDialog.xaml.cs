/*
 * Code-behind for a dialog derived from BaseDialog. Its constructor only loads the XAML-defined
 * content through InitializeComponent.
 */
using System.Windows;
using BiControls.Views.Dialogs;

namespace BiExcelBase.views.Controls
{
    /// <summary>
    /// Interaction logic for EditFormulaComponentDialog.xaml
    /// </summary>
    public partial class EditFormulaComponentDialog : BaseDialog
    {

        public EditFormulaComponentDialog()
        {
            InitializeComponent();
        }
    }
}
