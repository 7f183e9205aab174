using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Utils;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.ApplicationBuilder.Model.Properties
{
    /// <summary>
    /// Defines control macro pressed state property.
    /// </summary>
    [OnTheFly]
    public class MacroPressedStateProperty : Property
    {
        /// <summary>
        /// Initializes a new instance of <see cref="MacroPressedStateProperty"/> class.
        /// </summary>
        public MacroPressedStateProperty()
        {
            // Type is the key for container lookups; only the name text is localised.
            base.Type = PropertyType.MacroPressedState;
            base.Name = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.GetPressedMacro", "Get Button State");
        }
    }
}
