/*
 * Shows modal info dialogs, optionally with a check box, and returns the dialog's result as a
 * bool. The hideable variant supplies a localized check box label.
 */
using DrameVel.Cof.Core.UI.Services;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.CoreExt.UI.Services
{
   public class InfoDialogService : IInfoDialogService
   {
      public bool ShowInfoDialog(string infoText, string title = null, string checkBoxText = null, bool checkBoxChecked = false, bool forceTopmost = false)
      {
         var infoDialog = new FrameworkExt.UI.Views.Dialogs.InfoDialog(infoText, title, checkBoxText, checkBoxChecked);
         if (forceTopmost)
         {
            infoDialog.Topmost = true;
         }
         infoDialog.ShowDialog();
         infoDialog.Dispose();
         // A null DialogResult, as when the dialog closes without setting one, is returned as
         // false.
         return infoDialog.DialogResult ?? false;
      }

      public bool ShowHideableInfoDialog(string infoText, string title = null, bool forceTopmost = false)
      {
         var doNotShowAgainLabel = LocalisationGlobals.CofTexts.GetLocalizedText("chk.DoNotShowAgain", "Do not show again");
         // checkBoxChecked keeps its default, so the check box starts unchecked.
         return ShowInfoDialog(infoText, title, doNotShowAgainLabel, forceTopmost: forceTopmost);
      }
   }
}
