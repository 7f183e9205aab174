/*
 * Holds an element identifier and keeps the property hidden unless its value is one that
 * IdManager.IsCustomIdentifier accepts.
 */
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Localisation;
using System;

namespace DrameVel.Cof.ApplicationBuilder.Model.Properties
{
    /// <summary>
    /// Defines an identifier property for Cof Elements.
    /// </summary>
    public class IdProperty : Property
    {
        /// <summary>
        /// Initializes a new instance of <see cref="IdProperty"/> class.
        /// </summary>
        public IdProperty()
        {
            base.Type = PropertyType.Id;
            base.Name = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.Id", "ID");
            // Starts hidden because no value has been assigned yet.
            this.IsVisible = false;
        }

        /// <inheritdoc />
        public override object Value
        {
            get => base.Value;
            set
            {
                base.Value = value;
                // Runs after base.Value is stored, so GetVisibleProperty reads the new value, and
                // visibility follows every assignment.
                this.IsVisible = GetVisibleProperty();
            }
        }

        private bool GetVisibleProperty()
        {
            // A null identifier stays hidden and is never passed to ToString.
            if (Value == null)
            {
                return false;
            }

            return IdManager.IsCustomIdentifier(Value.ToString());
        }
    }
}
