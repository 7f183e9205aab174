using System.Windows.Threading;
using DrameVel.Cof.Core.UI.Services;
using DrameVel.Cof.CoreExt.UI.Configuration.ViewModels;
using DrameVel.Cof.CoreExt.UI.Configuration.Views;

namespace DrameVel.Cof.CoreExt.UI.Services
{
   /// <summary>
   /// Service implementation to show advanced configuration browser.
   /// To open the advanced configuration browser the following code can be used:
   /// 
   /// var browserService = Activator.CreateInstance(browserType) as IAdvancedConfigurationBrowserService;
   /// browserService?.ShowDialog();
   /// 
   /// Every time this service is used, a new instance is created.
   /// </summary>
   public class AdvancedConfigurationBrowserService : IAdvancedConfigurationBrowserService
   {
      public void ShowDialog()
      {
         using (var configBrowser = new AdvancedConfigurationBrowser())
         {
            // Gets the dialog's dispatcher so loading can post back to the UI thread; content
            // loads before binding and showing.
            var viewModel = new AdvancedConfigurationBrowserViewModel(configBrowser.Dispatcher);
            viewModel.LoadAllContent();
            configBrowser.DataContext = viewModel;
            // Ties the browser to the Office window as its owner.
            configBrowser.SetOfficeWindowAsOwner = true;
            configBrowser.ShowDialog();
         }
      }
   }
}
