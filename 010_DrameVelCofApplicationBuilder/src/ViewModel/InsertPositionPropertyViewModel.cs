/*
 * Property view model for insert-position properties. It adds no members and passes the property,
 * artefact and display mode unchanged to PropertyViewModel.
 */
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    class InsertPositionPropertyViewModel : PropertyViewModel
    {
        public InsertPositionPropertyViewModel(Property property, CofArtefact artefact, PropertyMode displayMode) : base(property, artefact, displayMode)
        {
        }
    }
}
