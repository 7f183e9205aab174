/*
 * Shows a view model's protection settings and prefills both password boxes with the decrypted
 * stored password. Edits to either box then flag the view model as changed. Once loaded, the
 * control hooks its host window's Closing event so the view model is disposed when that window
 * closes.
 */
using DrameVel.Cof.FrameworkExt.UI.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace DrameVel.Cof.FrameworkExt.UI.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for ExcelProtectionView.xaml
    /// </summary>
    public partial class ExcelProtectionView
    {
        private readonly ExcelProtectionViewModel _protectionViewModel;

        public ExcelProtectionView(ExcelProtectionViewModel protectionViewModel)
        {
            InitializeComponent();

            _protectionViewModel = protectionViewModel;
            DataContext = _protectionViewModel;

            // Both boxes get the same decrypted value, so they start out matching; it runs before
            // the PasswordChanged handlers are attached, so the prefill does not set HasChanged.
            ProtectionPassword.Password = PasswordConfirmation.Password = _protectionViewModel.ProtectionConfiguration.Decrypt(_protectionViewModel.ProtectionConfiguration.EncryptedPassword);
            ProtectionPassword.PasswordChanged += On_PasswordChanged;
            PasswordConfirmation.PasswordChanged += On_PasswordChanged;

            Loaded += (s, e) =>
                      {
                          var parentWindow = Window.GetWindow(this);
                          // GetWindow returns null when the control is not inside a Window; then
                          // no Closing hook is added and the view model is not disposed here.
                          if (parentWindow != null)
                          {
                              parentWindow.Closing += (s1, e1) =>
                                                      {
                                                          OnClosing();
                                                      };
                          }
                      };
        }
 
        private void OnClosing()
        {
            _protectionViewModel?.Dispose();
        }

        void On_PasswordChanged(object sender, RoutedEventArgs e)
        {
            _protectionViewModel.HasChanged = true;
        }
    }
}
