/*
 * Presents a boolean "definitive" flag for editing and writes each change straight back to the
 * underlying property. The constructor accepts only an IsDefinitiveProperty and reads its stored
 * value as the initial flag.
 */
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using System;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    internal class IsDefinitivePropertyViewModel : PropertyViewModel
    {
        private bool _currentDefinitiveValue;

        public IsDefinitivePropertyViewModel(Property property, CofArtefact artefact, PropertyMode displayMode) : base(property, artefact, displayMode)
        {
            if (!(property is IsDefinitiveProperty isDefinitiveProperty))
            {
                throw new Exception("The property parameter must be a IsDefinitiveProperty");
            }

            this._currentDefinitiveValue = false;
            // A null value gives false. A non-bool value makes the unboxing cast throw
            // InvalidCastException, which is caught, so that also gives false.
            if (isDefinitiveProperty.Value != null)
            {
                try
                {
                    this._currentDefinitiveValue = (bool) isDefinitiveProperty.Value;
                }
                catch (Exception)
                {
                    this._currentDefinitiveValue = false;
                }
            }
        }

        public bool CurrentDefinitiveValue
        {
            get => this._currentDefinitiveValue;
            set
            {
                this.SetProperty(() => this.CurrentDefinitiveValue, ref this._currentDefinitiveValue, value);

                // The model value is written on every set, even when SetProperty found no change.
                this._property.Value = this._currentDefinitiveValue;
            }
        }
    }
}
