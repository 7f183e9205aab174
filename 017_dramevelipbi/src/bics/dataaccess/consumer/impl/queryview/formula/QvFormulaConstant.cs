using System;

using java;

using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.formatter;
using dramevel.ip.bi.@base.service.session;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula
{
    /// <summary>
    ///     Base implementation of <code>IQvFormulaConstant</code>.
    /// </summary>
    internal sealed class QvFormulaConstant : QvFormulaElement, IQvFormulaConstant
    {
        /// <summary>
        ///     * Provider object
        /// </summary>
        private IProviderQvFormulaConstant providerConstant = null;

        /// <summary>
        ///     * Formula
        /// </summary>
        private QvFormula formula = null;

        internal QvFormulaConstant(QvFormula formula, IProviderQvFormulaConstant providerConstant)
        {
            this.providerConstant = providerConstant;
            this.formula = formula;
        }

        /// <summary>
        ///     * @return Returns the value of this constant.
        /// </summary>
        public object getValue()
        {
            return providerConstant.getValue();
        }

        /// <summary>
        ///     * Returns the session anchor to the object.
        ///     * @return ISessionAnchor
        /// </summary>
        public override ISessionAnchor getSessionAnchor()
        {
            return formula.getSessionAnchor();
        }

        /// <summary>
        ///     * Returns the <code>ValueType</code> of this constant or
        ///     * <code>null</code> if non of the <code>ValueType</code>s is fitting.
        ///     * @return
        /// </summary>
        public dramevel.ip.bi.@base.application.@base.ValueType getValueType()
        {
            // A provider that states its own value type is trusted; only otherwise is the type
            // guessed from the runtime class of the value.
            if (providerConstant is IProviderQvFormulaConstantValueType)
            {
                return ((IProviderQvFormulaConstantValueType) providerConstant).getValueType();
            }
            else
            {
                Object value_Renamed = providerConstant.getValue();

                if (value_Renamed is java.lang.Double)
                {
                    return dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE;
                }
                else if (value_Renamed is java.lang.Integer)
                {
                    return dramevel.ip.bi.@base.application.@base.ValueType.INTEGER;
                }
                else if (value_Renamed is java.util.Date)
                {
                    // Any Date value is reported as a calendar day, even if it carries a time.
                    return dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY;
                }
                else if (value_Renamed is java.lang.Long)
                {
                    return dramevel.ip.bi.@base.application.@base.ValueType.LONG;
                }
            }

            // Reached for null and for any value that is not a Double, Integer, Date or Long;
            // callers must handle null.
            return null;
        }

        /// <summary>
        ///     * Returns the <code>FormulaElementType</code> this object represents
        ///     * (e.g. <code>FORMULA</code>, <code>OPERATOR</code>,
        ///     * <code>MEMBER</code>, <code>CONSTANT</code>, etc.)
        ///     * @return
        /// </summary>
        public override dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType getType()
        {
            // Every constant reports NUMBER, including dates.
            return dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType.NUMBER;
        }

        /// <summary>
        ///     * Sets the value of this constant.
        ///     * @param value
        /// </summary>
        public void setValue(Object value_Renamed)
        {
            providerConstant.setValue(value_Renamed);

            // No state change event fires while deserializing, so restoring a formula does not
            // notify listeners.
            if (!inDeserialization)
            {
                raiseEvent(EventTypes.STATE_CHANGED);
            }
        }

        /// <summary>
        ///     * Adds all characteristic members (<code>IQvCharacteristicMember</code>)
        ///     * used in this formula (or formula element) to the passed
        ///     * <code>List</code>.
        ///     *
        ///     * @param objects <code>List</code> to add the found
        ///     * <code>IQvCharacteristicMember</code>s to.
        /// </summary>
        internal override void addUsedCharacteristicMembers(IModifiableListBase objects)
        {
            // Do nothing, constants don't contain members
        }

        public override Object getProviderObject()
        {
            return providerConstant;
        }

        public override String ToString()
        {
            // The formatter is looked up before the null check, so a formula without a
            // characteristic fails here even when the value is null.
            INumberFormatter numberFormatter = ((IQvCharacteristicInternal) this.formula.getCharacteristic()).getQueryView().getApplication().getNumberFormatter();
            Object value = getValue();
            if (value == null)
            {
                return "";
            }
            else 
            {
                // Only Double values are locale formatted, after a round trip through their string
                // form; all other values use their plain ToString.
                return (value is java.lang.Double) ? numberFormatter.formatObject(java.lang.Double.valueOf(value.ToString())) : value.ToString();
            }
        }
    }
}
