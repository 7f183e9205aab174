using DrameVel.Cof.CoreExt.UI.ViewModels;

namespace DrameVel.Cof.CoreExt.UI.Dialogs
{
   /// <summary>
   /// Dialog to show a basic Dialog.
   /// </summary>
   public partial class AboutDialogVersionsView : FrameworkExt.UI.Views.Dialogs.BaseDialog
   {
      /// <summary>
      /// Every instance builds its own view model.
      /// </summary>
      public AboutDialogVersionsView()
      {
         InitializeComponent();
         DataContext = new AboutDialogVersionsViewModel();
      }
   }
}
