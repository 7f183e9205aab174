using DrameVel.Cof.Core.UI.Services;
using DrameVel.Cof.CoreExt.UI.Dialogs;

namespace DrameVel.Cof.CoreExt.UI.Services
{
   /// <summary>
   /// Service implementation to show the "about box" containing information about all components of the CPPE installation.
   /// To open the about box, the following code can be used:
   /// 
   /// var aboutBoxService = Activator.CreateInstance(aboutBoxType) as IAboutBoxService;
   /// aboutBoxService?.ShowDialog();
   /// 
   /// Every time this service is used, a new instance is created.
   /// </summary>
   internal class AboutBoxService : IAboutBoxService
   {
      /// <summary>
      /// Blocks until the user closes the about box; the dialog is disposed afterwards because a
      /// new one is built on each call.
      /// </summary>
      public void ShowDialog()
      {
         AboutDialog dialog = new AboutDialog();
         dialog.ShowDialog();
         dialog.Dispose();
      }
   }
}
