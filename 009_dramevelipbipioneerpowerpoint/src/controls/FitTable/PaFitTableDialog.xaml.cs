using System.CodeDom.Compiler;
using BiControls.Views.Dialogs;

namespace dramevel.ip.bi.pioneer.powerpoint.controls.FitTable
{
    /// <summary>
    /// Interaction logic for PaFitTableDialog.xaml
    /// </summary>
    public partial class PaFitTableDialog : BaseDialog
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PaFitTableDialog"/> class.
        /// </summary>
        public PaFitTableDialog()
        {
            InitializeComponent();
        }
    }
}
