/*
 * Code-behind for the configuration browser dialog: it only loads its XAML, and
 * AdvancedConfigurationBrowserService assigns the view model before showing it.
 */
using System.Windows;
using DrameVel.Cof.CoreExt.UI.Configuration.ViewModels;

namespace DrameVel.Cof.CoreExt.UI.Configuration.Views
{
   /// <summary>
   /// Interaction logic for AdvancedConfigurationBrowser.xaml
   /// </summary>
   public partial class AdvancedConfigurationBrowser : FrameworkExt.UI.Views.Dialogs.BaseDialog
   {
      public AdvancedConfigurationBrowser()
      {
         InitializeComponent();
      }
   }
}
