using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.ApplicationBuilder.Model.Properties
{
    /// <summary>
    /// Defines control definitive property.
    /// </summary>
    public class IsDefinitiveProperty : Property
    {
        /// <summary>
        /// Initializes a new instance of <see cref="IsDefinitiveProperty"/> class.
        /// </summary>
        public IsDefinitiveProperty()
        {
            // Type is the key for container lookups; the name text is only for display.
            base.Type = PropertyType.IsDefinitive;
            base.Name = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.Definitive", "Leave Backstage View");
        }
    }
}
