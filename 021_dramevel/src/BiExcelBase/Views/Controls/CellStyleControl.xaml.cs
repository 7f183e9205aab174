using System.Windows.Controls;

namespace BiExcelBase.views.Controls
{
    /// <summary>
    /// Interaction logic for CellStyleControl.xaml: the scope and style of a cell style rule in
    /// the rule editor.
    /// </summary>
    public partial class CellStyleControl : UserControl
    {
        public CellStyleControl()
        {
            InitializeComponent();
        }
    }
}
