using DrameVel.Cof.CoreExt.UI.ViewModels.Interfaces;

namespace DrameVel.Cof.CoreExt.UI.Dialogs
{
   /// <summary>
   /// Dialog to show a dialog to enter a password.
   /// </summary>
   public partial class PasswordChangeDialog : FrameworkExt.UI.Views.Dialogs.BaseDialog
   {
      /// <summary>
      /// The caller supplies the view model and reads the outcome from it.
      /// </summary>
      public PasswordChangeDialog(IPasswordChangeViewModel dataContext)
      {
         InitializeComponent();
         DataContext = dataContext;
      }
   }
}
