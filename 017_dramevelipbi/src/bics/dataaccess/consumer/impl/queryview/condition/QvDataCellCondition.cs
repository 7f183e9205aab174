/*
 * Holds a numeric condition on a query-view data cell: an operator and a low/high pair, stored in
 * base form and shown to callers in a sign-adjusted form. When the attached data cell reports sign
 * reversal, the public getters and setters negate values, reverse the operator and, for BETWEEN,
 * swap the bounds. The getBase and setBase methods read and write the stored form directly. Every
 * stored change goes through a setter that throws when the owning condition is not changeable and
 * raises STATE_CHANGED only when a value differs. Because the public setters read the data cell
 * and operator when called, set those before setting values.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition {
  public partial class QvDataCellCondition : dramevel.ip.bi.@base.@event.EventSource, IQvDataCellConditionInternal, dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvDataCellCondition, dramevel.ip.bi.@base.service.xml.IStateDomWriter {

        /// <summary>
        /// The owning condition, which supplies the query view, the session anchor and the
        /// changeable flag that every setter checks.
        /// </summary>
        private IQvConditionInternal condition;
        /// <summary>
        /// When this is null, no sign handling applies, and every public accessor returns the
        /// stored value and operator unchanged.
        /// </summary>
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell dataCell;
        private dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator _operator;
        /// <summary>
        /// Stored in base form; with a sign-reversed data cell, these are the negations of the
        /// values the caller sees.
        /// </summary>
        private double low;
        private double high;

        /*
        * Standard Constructor
        */
        internal QvDataCellCondition(QvCondition condition) {
            this.condition = condition;
        }

        /*
        * ________________________________________________________________________________
        */
        public  virtual dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator getBaseOperator() {
            return _operator;
        }

        /*
        * ________________________________________________________________________________
        */
        public  virtual double getBaseLowValue() {
            return low;
        }

        /*
        * ________________________________________________________________________________
        * @see dramevel.ip.bi.base.service.SessionAnchorInterface#getSessionAnchor()
        */
        public sealed override dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor() {
            return this.condition.getQueryView().getSessionAnchor();
        }

        /*
        * ________________________________________________________________________________
        */
        public  virtual IQueryViewInternal getQueryView() {
            return this.condition.getQueryView();
        }

        /*
        * ________________________________________________________________
        */
        public  virtual void setBaseOperator(dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator @operator) {
            // The change is refused when the condition is locked, even if the operator would stay
            // the same, because this check comes before the equality test.
            if (!this.condition.isChangeable()) {
                throw new dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("UnsupportedOperation");
            }
            // An equal operator raises no event, so listeners see STATE_CHANGED only for real
            // changes.
            if (@operator != this._operator) {
                _operator = @operator;
                raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
            }
        }

        /*
        * ________________________________________________________________
        * @see dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvDataCellCondition#getLowValue()
        */
        public  virtual double getLowValue() {
            // Example with sign reversal and base BETWEEN low -10, high -2: the low value shown is
            // -(-2) = 2, taken from the stored high so the shown pair stays ordered.
            if (dataCell == null || !dataCell.hasSignReversal()) {
                return baseValueToValue(getBaseLowValue());
            } else {
                if (getBaseOperator() == dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.BETWEEN) {
                    return baseValueToValue(getBaseHighValue());
                } else {
                    return baseValueToValue(getBaseLowValue());
                }
            }
        }

        /*
        * ________________________________________________________________________________
        */
        public  virtual double getBaseHighValue() {
            return high;
        }

        /*
        * ________________________________________________________________
        * @see dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.IQvDataCellConditionInternal#setDataCell(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell)
        */
        public  virtual void setDataCell(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell dataCell) {
            if (!this.condition.isChangeable()) {
                throw new dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("UnsupportedOperation");
            }
            // A new data cell changes how the stored values are read: a base low of -5 is shown as
            // 5 once a sign-reversed cell is attached, while the stored value stays the same.
            if (this.dataCell != dataCell) {
                this.dataCell = dataCell;
                raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
            }
        }

        /*
        * ________________________________________________________________
        */
        public  virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell getDataCell() {
            return dataCell;
        }

        /*
        * ________________________________________________________________
        */
        public  virtual double getBaseValue() {
            // A single-value condition keeps its value in the low slot.
            return getBaseLowValue();
        }

        /*
        * ________________________________________________________________
        * @see dramevel.ip.bi.base.service.xml.IStateDomWriter#writeStateIntoDom(dramevel.ip.bi.base.service.xml.IDomWriter, long)
        */
        public  virtual void writeStateIntoDom(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode) {
            // On each call, a serializer is obtained from the factory for this object's session
            // anchor, and that serializer does the writing.
            dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer stateDomSerializer = (dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer)dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer.FACTORY.instantiateObject(getSessionAnchor());
            stateDomSerializer.serializeQvDataCellCondition(this, domWriter, mode);
        }

        /*
        * ________________________________________________________________
        */
        public override string ToString() {
            return dramevel.ip.bi.bics.dataaccess.@base.impl.StateDomConverterServices.getString(this, 5L);
        }

        /*
        * ________________________________________________________________
        */
        public  virtual java.util.List getSupportedOperators() {
            // The result is copied into a new ArrayList, so a caller can change the returned list
            // without changing the capabilities' list.
            return  new java.util.ArrayList(getQueryView().getCapabilities().getConditionCapabilities().getSupportedOperators());
        }

        /*
        * ________________________________________________________________________________
        * @see dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvDataCellCondition#setOperator(dramevel.ip.bi.bics.dataaccess.base.constants.NumberOperator)
        */
        public  virtual void setOperator(dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator @operator) {
            // The operator is reversed before it is stored, so getOperator, which reverses it
            // again for a sign-reversed cell, returns what the caller set.
            if (dataCell != null && dataCell.hasSignReversal()) {
                setBaseOperator(@operator.getReverseOperator());
            } else {
                setBaseOperator(@operator);
            }
        }

        /*
        * ________________________________________________________________
        * @see dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvDataCellCondition#getOperator()
        */
        public  virtual dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator getOperator() {
            if (dataCell != null && dataCell.hasSignReversal()) {
                return getBaseOperator().getReverseOperator();
            } else {
                return getBaseOperator();
            }
        }

        public  virtual double getValue() {
            return this.getLowValue();
        }

        /// <summary>
        /// Only the low bound is replaced; the stored high stays as it is.
        /// </summary>
        public  virtual void setBaseValue(double value) {
            setBaseIntervall(value, high);
        }

        public  virtual void setBaseIntervall(double lowValue, double highValue) {
            if (!this.condition.isChangeable()) {
                throw new dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("UnsupportedOperation");
            }
            // Doubles are compared exactly, and setting both bounds to their current values raises
            // no event.
            if (lowValue != low || highValue != high) {
                low = lowValue;
                high = highValue;
                raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
            }
        }

        /// <summary>
        /// Example with a sign-reversed cell: setValue(5) stores base low -5, and getValue gives
        /// back 5.
        /// </summary>
        public  virtual void setValue(double value) {
            setBaseValue(baseValueToValue(value));
        }

        // Mirror of getLowValue and getHighValue: under sign reversal the bounds of BETWEEN are
        // stored swapped.
        public  virtual void setIntervall(double lowValue, double highValue) {
            // The check reads the stored operator, so the operator must be set first; example: a
            // shown interval of 2 to 10 on a sign-reversed cell is stored as low -10, high -2.
            if (dataCell != null && dataCell.hasSignReversal() && getBaseOperator() == dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.BETWEEN) {
                setBaseIntervall(baseValueToValue(highValue), baseValueToValue(lowValue));
            } else {
                setBaseIntervall(baseValueToValue(lowValue), baseValueToValue(highValue));
            }
        }

        // Sign reversal negates the value; applied twice it gives the value back, so it maps in
        // both directions.
        private double baseValueToValue(double value) {
            return dataCell != null && dataCell.hasSignReversal() ? -value : value;
        }

        public  virtual double getHighValue() {
            // Mirrors getLowValue: with base BETWEEN low -10, high -2 under sign reversal, the
            // high value shown is -(-10) = 10.
            if (dataCell != null && dataCell.hasSignReversal()) {
                if (getBaseOperator() == dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.BETWEEN) {
                    return baseValueToValue(getBaseLowValue());
                } else {
                    return baseValueToValue(getBaseHighValue());
                }
            } else {
                return baseValueToValue(getBaseHighValue());
            }
        }

        /*
        * ________________________________________________________________
        * @see dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.IQvDataCellConditionInternal#getOriginCondition()
        */
        public  virtual /*Override*/  IQvConditionInternal getOriginCondition() {
            // Returns the condition given to the constructor, the same object used for the
            // changeable check.
            return this.condition;
        }

        /// <summary>
        /// An explicit interface member that hands out the internal query view under the public
        /// IQueryView type.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvDataCellCondition.getQueryView() {
            return this.getQueryView();
        }
    }
}
