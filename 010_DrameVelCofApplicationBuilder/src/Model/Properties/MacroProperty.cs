using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Utils;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.ApplicationBuilder.Model.Properties
{
    /// <summary>
    /// Defines control macro property.
    /// </summary>
    [OnTheFly]
    public class MacroProperty : Property
    {
        /// <summary>
        /// Initializes a new instance of <see cref="MacroProperty"/> class.
        /// </summary>
        public MacroProperty()
        {
            // Type is the key for container lookups; only the name text is localised.
            base.Type = PropertyType.Macro;
            base.Name = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.Macro", "Macro");
        }
    }
}
