using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.ApplicationBuilder.Model.Properties
{
    /// <summary>
    /// Defines control helper text property.
    /// </summary>
    public class HelperTextProperty : Property
    {
        /// <summary>
        /// Initializes a new instance of <see cref="HelperTextProperty"/> class.
        /// </summary>
        public HelperTextProperty()
        {
            // This uses the same label key and fallback as DescriptionProperty, so both appear as
            // "Description".
            base.Type = PropertyType.HelperText;
            base.Name = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PropertyDescription", "Description");
        }
    }
}
