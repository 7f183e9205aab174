using System.Windows;
using DrameVel.Cof.CoreExt.UI.ViewModels;

namespace DrameVel.Cof.CoreExt.UI.Dialogs
{
   /// <summary>
   /// Dialog to show a basic about box.
   /// </summary>
   public partial class AboutDialog : FrameworkExt.UI.Views.Dialogs.BaseDialog
   {
      /// <summary>
      /// The view model is bound in XAML, not set here.
      /// </summary>
      public AboutDialog()
      {
         InitializeComponent();
      }
   }
}
