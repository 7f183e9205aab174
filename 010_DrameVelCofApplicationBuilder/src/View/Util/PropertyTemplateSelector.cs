/*
 * Picks the editor template for a property row from its property type. Each of the thirteen
 * handled types maps to its own template property, which is set by whoever creates the selector.
 * Items that are not property view models, types without a case and template properties left unset
 * all yield null. A new property type needs both a template property and a case here before it
 * gets its own template.
 */
using System.Windows;
using System.Windows.Controls;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.ViewModel;

namespace DrameVel.Cof.ApplicationBuilder.View.Util
{
    internal class PropertyTemplateSelector : DataTemplateSelector
    {
        public DataTemplate IdPropertyTemplate { get; set; }
        public DataTemplate LabelPropertyTemplate { get; set; }
        public DataTemplate HelperTextPropertyTemplate { get; set; }
        public DataTemplate DescriptionPropertyTemplate { get; set; }
        public DataTemplate MacroPropertyTemplate { get; set; }
        public DataTemplate IsDefinitivePropertyTemplate { get; set; }
        public DataTemplate MacroPressedStatePropertyTemplate { get; set; }
        public DataTemplate ImagePropertyTemplate { get; set; }
        public DataTemplate SizePropertyTemplate { get; set; }
        public DataTemplate PluginStatePropertyTemplate { get; set; }
        public DataTemplate VisibilityDependenciesTemplate { get; set; }
        public DataTemplate InsertPositionTemplate { get; set; }
        public DataTemplate ImageDataPropertyTemplate { get; set; }


        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Null also covers a null item, since the type test fails for it.
            if(!(item is PropertyViewModel propertyViewModel))
            {
                return null;
            }

            switch(propertyViewModel.PropertyType)
            {
                case PropertyType.Id:
                    return IdPropertyTemplate;
                case PropertyType.Label:
                    return LabelPropertyTemplate;
                case PropertyType.HelperText:
                    return HelperTextPropertyTemplate;
                case PropertyType.Description:
                    return DescriptionPropertyTemplate;
                case PropertyType.Macro:
                    return MacroPropertyTemplate;
                case PropertyType.IsDefinitive:
                    return IsDefinitivePropertyTemplate;
                case PropertyType.MacroPressedState:
                    return MacroPressedStatePropertyTemplate;
                case PropertyType.Image:
                    return ImagePropertyTemplate;
                case PropertyType.ImageData:
                    return ImageDataPropertyTemplate;
                case PropertyType.Size:
                    return SizePropertyTemplate;
                // The activation state is shown with the property named for plugin state.
                case PropertyType.ActivationState:
                    return PluginStatePropertyTemplate;
                case PropertyType.VisibilityDependencies:
                    return VisibilityDependenciesTemplate;
                case PropertyType.InsertPosition:
                    return InsertPositionTemplate;
                // Types without their own case get no template from this selector.
                default:
                    return null;
            }
        }
    }
}
