/*
 * Shows the given message in a modal ErrorDialog and disposes the dialog once the user closes it.
 */
using DrameVel.Cof.Core.UI.Services;

namespace DrameVel.Cof.CoreExt.UI.Services
{
   public class ErrorDialogService : IErrorDialogService
   {
      public void ShowErrorDialog(string iMessage)
      {
         var errorDialog = new FrameworkExt.UI.Views.Dialogs.ErrorDialog(iMessage);
         errorDialog.ShowDialog();
         errorDialog.Dispose();
      }
   }
}
