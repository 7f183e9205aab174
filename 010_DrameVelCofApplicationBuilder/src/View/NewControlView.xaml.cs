/*
 * Dialog that builds a NewControlViewModel from the root element, parent element and artefact it
 * receives, makes it the data context and hands it a close callback. Closing comes either from the
 * view model calling that callback or from the Escape key. Once the dialog is closed, callers read
 * the created element through NewControl.
 */
using System.Windows;
using System.Windows.Input;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.ViewModel;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
using DrameVel.Cof.ApplicationBuilder.Model;

namespace DrameVel.Cof.ApplicationBuilder.View
{
    /// <summary>
    /// Interaction logic for NewControlView.xaml
    /// </summary>
    public partial class NewControlView : BaseDialog
    {
         private readonly NewControlViewModel _viewModel;
         public NewControlView(ICofElement rootElement, CofElementThreeStateViewModel parentCofElement,CofArtefact currentArtefact)
         {
              InitializeComponent();
              _viewModel = new NewControlViewModel();
              _viewModel.Initialize(rootElement, parentCofElement, currentArtefact);
              DataContext = _viewModel;
              // The view model closes the window through this delegate. Both it and Escape end in
              // the same close-then-dispose path.
              _viewModel.Close = InternalClose;
              PreviewKeyDown += NewControlView_PreviewKeyDown;
         }

         private void InternalClose()
         {
              Close();
              Dispose();
         }

         private void NewControlView_PreviewKeyDown(object sender, KeyEventArgs e)
         {
              if (e.Key == Key.Escape)
              {
                    InternalClose();
              }
         }

         public ICofElement NewControl
         {
            get{
                return _viewModel.NewControl;
            }
         }
    }
}
