/*
 * Shows the advanced support dialog modally. It initializes a fresh AdvancedSupportViewModel with
 * the given support service before binding it, then disposes the dialog once it closes.
 */
using DrameVel.Cof.Core.UI.Services;
using DrameVel.Cof.CoreExt.UI.Support.ViewModels;
using DrameVel.Cof.CoreExt.UI.Support.Views;
using DrameVel.Cof.Interfaces.Support;

namespace DrameVel.Cof.CoreExt.UI.Services
{
   internal class AdvancedSupportDialogService : IAdvancedSupportDialogService
   {
      public void ShowDialog(ISupportService supportService)
      {
         using (var supportDialog = new AdvancedSupportDialog())
         {
            var viewModel = new AdvancedSupportViewModel();
            viewModel.Initialize(supportService);
            supportDialog.DataContext = viewModel;
            supportDialog.ShowDialog();
         }
      }
   }
}
