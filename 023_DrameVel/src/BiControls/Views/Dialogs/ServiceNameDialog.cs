using System.Windows;

namespace BiControls.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for the ServiceNameDialog.xaml
    /// </summary>
    public partial class ServiceNameDialog
    {
        #region Class management

        /// <summary>
        /// No logic beyond the XAML; the base type comes from the XAML root element.
        /// </summary>
        public ServiceNameDialog()
        {
            InitializeComponent();
        }

        #endregion

    }
}
