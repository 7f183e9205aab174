/*
 * Shows a migration dialog modally, bound to the view model passed to the constructor, and reports
 * through ISystemMapper.Map whether the user accepted it.
 */
using System.Windows;
using dramevel.ip.bi.pioneer.core.services;

namespace BiControls.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for BaeToInaMigrationDialog.xaml
    /// </summary>
    public sealed partial class BaeToInaMigrationDialog : BaseDialog, ISystemMapper
    {
        #region Class management

        public BaeToInaMigrationDialog(ViewModels.BaeInaMigrationViewModel model)
        {
            // The view model is assigned before InitializeComponent, so bindings created from the
            // XAML already find it in place.
            DataContext = model;
            InitializeComponent();
        }

        #endregion



        public bool Map()
        {
            bool? result = this.ShowDialog();

            // ShowDialog gives a nullable result, so both null and false count as not mapped and
            // only an explicit true returns true.
            return (result.HasValue && result.Value);
        }
    }
}
