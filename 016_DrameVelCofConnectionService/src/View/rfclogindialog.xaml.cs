using DrameVel.Cof.ConnectionService.ViewModel.Interfaces;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;

using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace DrameVel.Cof.ConnectionService.View
{
    /// <summary>
    /// Anmelde-Dialog für ABAP-Systeme.
    /// </summary>
    public partial class RfcLoginDialog : BaseDialog
    {
        /// <summary>
        /// This flag changes only when an animation completes, so a click during a running
        /// animation is handled using the old state.
        /// </summary>
        private bool _expanded;

        /// <summary>
        /// Erstellt eine neue Instanz der Klasse <code>RfcLoginDialog</code>.
        /// </summary>
        /// <param name="iViewModel">Dataviewmodel des Dialogs <see cref="IRfcLoginViewModel"/>.</param>
        public RfcLoginDialog(IRfcLoginViewModel iViewModel)
        {
            DataContext = iViewModel;
            InitializeComponent();
            UserTxtBox.Focus();
            // The options area starts collapsed; the first click animates it open to a height of
            // 30.
            MoreOptions.Height = 0;
        }

        /// <summary>
        /// on Click von ExpandCollapseBtn.
        /// </summary>
        /// <param name="sender">Das Auslösende Element.</param>
        /// <param name="e">Das RoutedEvent.</param>
        private void ExpandCollapse_Click(object sender, RoutedEventArgs e)
        {
            if (_expanded)
            {
                DoubleAnimation storyboard = new DoubleAnimation(0, TimeSpan.FromSeconds(0.3));
                storyboard.Completed += (object s, EventArgs _) => { _expanded = false; };
                // A new animation replaces any running one on Height, starting from the current
                // animated value.
                MoreOptions.BeginAnimation(HeightProperty, storyboard);
            }
            else
            {
                DoubleAnimation storyboard = new DoubleAnimation(30, TimeSpan.FromSeconds(0.3));
                storyboard.Completed += (object s, EventArgs _) => { _expanded = true; };
                MoreOptions.BeginAnimation(HeightProperty, storyboard);
            }
        }
    }
}
