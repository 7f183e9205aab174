using System.Windows;
using System.Windows.Controls;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.ViewModel;

namespace DrameVel.Cof.ApplicationBuilder.View.Util
{
     /// <summary>
     /// since we need to assign different style for menu and sub dropdown menus, the only way is to assign to assign style for the individuals in the menu
     /// </summary>
    internal class CofElementContentTemplateSelector : DataTemplateSelector
    {
        public DataTemplate CofElementBaseTemplate { get; set; }
        public DataTemplate MenuSeparatorTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Null makes WPF fall back to its default template for items that are not element view
            // models.
            if (!(item is CofElementThreeStateViewModel cofElementViewModel))
            {
                return null;
            }
            // Both MenuSeparator and Separator get the separator template; every other control
            // type gets the base template.
            return cofElementViewModel.CofElement.Type == ControlType.MenuSeparator || cofElementViewModel.CofElement.Type == ControlType.Separator ? MenuSeparatorTemplate : CofElementBaseTemplate;
        }
    }
}
