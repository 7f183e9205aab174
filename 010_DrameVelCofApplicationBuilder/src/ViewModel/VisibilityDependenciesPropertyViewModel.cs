/*
 * Wraps a visibility-dependencies property as one boolean that defaults to true and writes each
 * change back to the property.
 */
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    internal class VisibilityDependenciesPropertyViewModel : PropertyViewModel
    {
        private bool _currentVisibilityDependency;

        public VisibilityDependenciesPropertyViewModel(Property property, CofArtefact artefact, PropertyMode displayMode)
            : base(property, artefact, displayMode)
        {
            var visibilityDependenciesProperty = property as VisibilityDependenciesProperty;
            if (visibilityDependenciesProperty == null)
            {
                throw new System.Exception("The property parameter must be a VisibilityDependenciesProperty");
            }

            // Defaults to true when the value is null or cannot be cast to bool.
            this._currentVisibilityDependency = true;
            if (visibilityDependenciesProperty.Value != null)
            {
                try
                {
                    this._currentVisibilityDependency = (bool) visibilityDependenciesProperty.Value;
                }
                catch (System.Exception)
                {
                    this._currentVisibilityDependency = true;
                }
            }
        }

        public bool CurrentVisibilityDependency
        {
            get => this._currentVisibilityDependency;
            set
            {
                this.SetProperty(() => this.CurrentVisibilityDependency, ref this._currentVisibilityDependency, value);
                // The new value is copied to the underlying property after the change notice, so
                // the model always matches what is shown.
                this._property.Value = this._currentVisibilityDependency;
            }
        }
    }
}
