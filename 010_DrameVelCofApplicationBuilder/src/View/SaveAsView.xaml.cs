/*
 * Save-as dialog over a SaveAsViewModel built from the current profile and the list of profiles.
 * The view model drives the outcome and closes the window through a callback, while Escape closes
 * it directly. Afterwards the caller reads the results through the public properties, which
 * forward to the view model.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.ViewModel;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
using Path = System.IO.Path;

namespace DrameVel.Cof.ApplicationBuilder.View
{
    /// <summary>
    /// Interaction logic for SaveAsView.xaml
    /// </summary>
    public partial class SaveAsView : BaseDialog
    {
        #region Public properties
        public Profile CurrentProfile => _viewModel?.CurrentProfile;
        public Profile AddedProfile => _viewModel?.AddedProfile;
        /// <summary>
        /// Both flags fall back to false when there is no view model, and the profile properties
        /// fall back to null.
        /// </summary>
        public bool SetAsDefault => _viewModel != null && _viewModel.IsDefaultProfile;
        public bool IsSaveAsValidated => _viewModel != null && _viewModel.IsSaveAsValidated;
        #endregion

        #region Constructor(s)

        private readonly SaveAsViewModel _viewModel;

        public SaveAsView(Profile currentProfile, List<Profile> profiles)
        {
            InitializeComponent();
            _viewModel = new SaveAsViewModel(currentProfile, profiles);
            DataContext = _viewModel;
            _viewModel.Close = InternalClose;
            PreviewKeyDown += NewControlView_PreviewKeyDown;
        }

        #endregion

        #region Private methods

        private void NewControlView_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                InternalClose();
            }
        }

        private void InternalClose()
        {
            Close();
            Dispose();
        }

        /// <summary>
        /// Selecting all the text on load means that typing replaces the existing text rather than
        /// appending to it.
        /// </summary>
        private void TextBox_OnLoaded(object sender, RoutedEventArgs e)
        {
            var tb = sender as TextBox;

            tb?.SelectAll();
        }

        #endregion
    }
}
