using System.Windows.Controls;

namespace BiExcelBase.views.Controls
{
    /// <summary>
    /// The properties of a planning function or sequence in the structure pane; bound to a
    /// PlanningObjectPropertiesViewModel.
    /// </summary>
    public partial class PlanningObjectPropertiesControl : UserControl
    {
        public PlanningObjectPropertiesControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Brings the planning object's variables into view.
        /// </summary>
        public void ShowVariableTab()
        {
            VariablesItemsControl.BringIntoView();
        }
    }
}
