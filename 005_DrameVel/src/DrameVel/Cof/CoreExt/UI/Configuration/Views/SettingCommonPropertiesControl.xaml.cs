namespace DrameVel.Cof.CoreExt.UI.Configuration.Views
{
   /// <summary>
   /// Control to display the setting specific properties.
   /// </summary>
   public partial class SettingCommonPropertiesControl
   {
      /// <summary>
      /// Gets its DataContext from the parent view.
      /// </summary>
      public SettingCommonPropertiesControl()
      {
         InitializeComponent();
      }
   }
}
