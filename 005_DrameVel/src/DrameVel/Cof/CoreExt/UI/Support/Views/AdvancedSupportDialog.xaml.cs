/*
 * Code-behind for a dialog that loads its XAML markup and binds it to a new
 * AdvancedSupportViewModel, so the data and commands it shows come from that view model.
 */
namespace DrameVel.Cof.CoreExt.UI.Support.Views
{
    using System.Windows.Controls;
    using DrameVel.Cof.CoreExt.UI.Support.ViewModels;
    using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
    using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
    using System.Windows;
    using GalaSoft.MvvmLight.Command;
    using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi;
    using DrameVel.Cof.Interfaces.Logging;
    using DrameVel.Cof.Framework.Logging;
    using DrameVel.Cof.Interfaces.Localisation;

    /// <summary>
    /// <see cref="BaseDialog"/> to show Advanced support information.
    /// </summary>
    public partial class AdvancedSupportDialog : BaseDialog
    {
        /// <summary>
        /// Constructor of <see cref="AdvancedSupportDialog"/>.
        /// </summary>
        public AdvancedSupportDialog()
        {
            InitializeComponent();
            // Set after InitializeComponent so the markup's bindings resolve against this
            // instance; each dialog gets its own view model.
            DataContext = new AdvancedSupportViewModel();
        }
    }
}
