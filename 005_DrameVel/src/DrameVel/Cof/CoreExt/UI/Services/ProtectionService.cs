/*
 * Shows the password prompt and the Excel protection dialogs modally and turns their outcome into
 * a bool. The prompt's view model gets the check callback, and its PasswordValid is read only
 * after the dialog is confirmed. The protection dialog hands back the view model's new
 * configuration through the out parameter.
 */
using System;
using System.Windows;
using DrameVel.Cof.Core.UI.Services;
using DrameVel.Cof.FrameworkExt.UI.ViewModels;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
using DrameVel.Cof.Interfaces.Excel.Protection;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.CoreExt.UI.Services
{
   public class ProtectionService : IProtectionService
   {
      public bool ShowPasswordPromptDialog(string iPromptPasswordLabel, Func<string, bool> iCheckPassword)
      {
         var dataContext = new PasswordPromptViewModel(iPromptPasswordLabel, iCheckPassword);
         // A dialog closed without a result counts as cancelled, and cancelling returns false
         // without any warning.
         var dialogResult = new PasswordPromptView(dataContext).ShowDialog() ?? false;
         if (dialogResult)
         {
            // Only a PasswordValid of true passes; any other value shows the warning below and
            // returns false.
            if (dataContext.PasswordValid == true)
            {
               return true;
            }
            MessageBox.Show(LocalisationGlobals.CofTexts.GetLocalizedText("msg.InvalidPassword", "The password you entered is not correct. Please try again."),
                            LocalisationGlobals.CofTexts.GetLocalizedText("tit.ProtectionPassword", "Protection Password"),
                            MessageBoxButton.OK,
                            MessageBoxImage.Warning);
         }
         return false;
      }

      public bool ShowExcelProtectionDialog(ICofProtectionConfiguration iProtectionConfig, bool iDeferUpdate, ProtectionTypeEnum iTargetedProtectionType, out ICofProtectionConfiguration newProtectionConfigiuration)
      {
         // Stays null unless the dialog is confirmed, so callers get null whenever the method
         // returns false.
         newProtectionConfigiuration = null;
         var dataContext = new ExcelProtectionViewModel(iProtectionConfig, iDeferUpdate, iTargetedProtectionType);
         var dialogResult = new ExcelProtectionView(dataContext).ShowDialog() ?? false;
         if (dialogResult)
         {
            newProtectionConfigiuration = dataContext.NewProtectionConfiguration;
            return true;
         }
         return false;
      }
   }
}
