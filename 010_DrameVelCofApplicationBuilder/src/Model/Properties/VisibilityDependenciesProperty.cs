using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Utils;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.ApplicationBuilder.Model.Properties
{
    /// <summary>
    /// Defines control visibility dependencies property.
    /// </summary>
    [OnTheFly]
    public class VisibilityDependenciesProperty : Property
    {
        /// <summary>
        /// Initializes a new instance of <see cref="VisibilityDependenciesProperty"/> class.
        /// </summary>
        public VisibilityDependenciesProperty()
        {
            base.Type = PropertyType.VisibilityDependencies;
            base.Name = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.VisibilityDep", "Hide if not active");
            // Defaults to true, so a new element hides itself when it is not active unless this is
            // changed.
            base.Value = true;
        }
    }
}
