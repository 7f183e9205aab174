/*
 * Code-behind for a WPF user control; it only loads the control's XAML-defined content through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace DrameVel.Cof.ConnectionService.View.Controls
{
    /// <summary>
    /// Interaction logic for EditDestinationControl.xaml
    /// </summary>
    public partial class EditDestinationControl : UserControl
    {
        public EditDestinationControl()
        {
            InitializeComponent();
        }
    }
}
