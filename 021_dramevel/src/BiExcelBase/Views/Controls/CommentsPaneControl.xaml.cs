using System.Windows.Controls;

namespace BiExcelBase.views.Controls
{
    /// <summary>
    /// The comments pane's view; bound to a CommentsPaneViewModel.
    /// </summary>
    public partial class CommentsPaneControl : UserControl
    {
        public CommentsPaneControl()
        {
            InitializeComponent();
        }
    }
}
