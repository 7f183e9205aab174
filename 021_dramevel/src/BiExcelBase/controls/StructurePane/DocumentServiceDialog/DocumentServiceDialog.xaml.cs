/*
 * Code-behind for the document service dialog window; the constructor only loads the XAML layout.
 */
using System.Windows.Automation.Peers;
using BiControls.Views.Dialogs;

namespace BiExcelBase.controls.StructurePane.DocumentServiceDialog
{
    /// <summary>
    /// Interaction logic for DocumentServiceDialog.xaml
    /// </summary>
    public partial class DocumentServiceDialog : BaseDialog
    {

        public DocumentServiceDialog()
        {
            InitializeComponent();
        }
    }
}
