using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.ApplicationBuilder.Model.Properties
{
    /// <summary>
    /// Defines control description property.
    /// </summary>
    public class DescriptionProperty : Property
    {
        /// <summary>
        /// Initializes a new instance of <see cref="DescriptionProperty"/> class.
        /// </summary>
        public DescriptionProperty()
        {
            // Type is the key for container lookups; the localised name is only what is shown.
            base.Type = PropertyType.Description;
            base.Name = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PropertyDescription", "Description");
        }
    }
}
