/*
 * Code-behind for the advanced support dialog: it only loads the XAML, and
 * AdvancedSupportDialogService supplies its data context.
 */
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;

namespace DrameVel.Cof.CoreExt.UI.Support.Views
{
   /// <summary>
   /// Interaction logic for AdvancedSupportDialog.xaml
   /// </summary>
   public partial class AdvancedSupportDialog : BaseDialog
   {
      public AdvancedSupportDialog()
      {
         InitializeComponent();
      }
   }
}
