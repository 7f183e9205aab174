using System;
using dramevel.ip.bi.pioneer.common.models;

namespace dramevel.ip.bi.pioneer.core.models
{
    /// <summary>
    /// A property holding one planning config entry. Changes to it are picked up by the sequence
    /// usage through its property name.
    /// </summary>
    [Serializable]
    public class CrPropertyPlanConfigEntry : CoPropertyBase
    {
        public const string PROPERTY_PLAN_CONFIG_ENTRY = "PropertyPlanConfigEntry";

        /// <summary>
        ///     Value of the current Property
        /// </summary>
        private CrPlanningConfigEntry mValue;

        /// <summary>
        ///     Constructor
        /// </summary>
        public CrPropertyPlanConfigEntry() { this.Name = PROPERTY_PLAN_CONFIG_ENTRY; }

        /// <summary>
        ///     Access to the planning config entry
        /// </summary>
        public CrPlanningConfigEntry PlanConfigEntry
        {
            get { return this.mValue; }
            // Keeps the typed field and the base value in step. Unlike Value, this setter leaves
            // the entry's Variable untouched.
            set
            {
                this.mValue = value;
                base.Value = value;
            }
        }

        /// <summary>
        ///     Access to the planning config entry using the generic Property.Value
        /// </summary>
        public override object Value
        {
            get { return this.mValue; }
            set
            {
                // Setting through the generic Value clears the entry's Variable, so the variable
                // must be linked again before use. A value of another type only updates the base.
                if (value is CrPlanningConfigEntry val)
                {
                    this.mValue = val;
                    this.mValue.Variable = null;
                }

                base.Value = value;
            }
        }

        /// <summary>
        ///     Interface ICoClone Implementation returns a Clone of this object for the languages without deep cloning support.
        /// </summary>
        public override object Clone()
        {
            var anotherPropertyValueSapColor = new CrPropertyPlanConfigEntry();
            anotherPropertyValueSapColor.CreateFrom(this);
            return anotherPropertyValueSapColor;
        }

        /// <summary>
        ///     The string representation of this object is used to visualize the object in textbased GUI widgets
        /// </summary>
        /// <returns>A string representation of this object.</returns>
        public override string ToString() { return this.mValue?.ToString() ?? string.Empty; }

        /// <summary>
        ///     For derived classes this function must be redefined. It is called after deserialization is
        ///     completed.
        /// </summary>
        public override void OnDeserialized()
        {
            this.PlanConfigEntry?.OnDeserialized();
        }

        #region Implementation of CoPropertyBase

        protected override void ResetConcreteValue() { this.mValue = null; }

        #endregion
    }
}
