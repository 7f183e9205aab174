/*
 * Represents a condition on one data cell of a query view: an operator, low and high values and
 * the cell's id. All of that state lives in an RFC structure rather than in fields. The operator
 * is stored as a two-letter code; getOperator decodes it on first use and caches the result,
 * setOperator encodes it back, and setNewRfcContainer drops the cache when the structure is
 * swapped. Each setter writes only when the new value differs from what the structure holds and
 * then raises STATE_CHANGED through the inherited event source. That event source takes its
 * session anchor from the owning query view.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.@base.application.service.rfcproxy;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.condition
{
    public class ProviderQvDataCellCondition : EventSource, IProviderQvDataCellCondition, IRfcStructureBackedObject
    {
        /// <summary>
        /// Owning query view; it supplies the RFC proxy that creates the structure, the session
        /// anchor and the data cell list used to resolve DATA_CELL_ID.
        /// </summary>
        private readonly ProviderQueryView queryView;
        private IRfcStructure rfcContainer;
        /// <summary>
        /// Cache of the decoded OPERATOR field; null means it has not been decoded yet or no
        /// operator is set, so getOperator reads the structure again.
        /// </summary>
        private NumberOperator _operator;

        //#region IProviderQvDataCellCondition
        public virtual NumberOperator getOperator()
        {
            // Decoding happens only while the cache is empty. A null or empty code returns null
            // without caching, so a later call reads the field again. For example, code "BT"
            // caches BETWEEN, and later calls return it without touching the structure; an unknown
            // code raises InvalidConditionOperator with the code as its argument.
            if (this._operator == null)
            {
                string typeString;
                typeString = rfcContainer.getString("OPERATOR");

                if (typeString == null || String.Equals(typeString, ""))
                {
                    return null;
                }
                if (String.Equals("TC", typeString))
                    this._operator = Condition.ConditionOperator.TOP_COUNT;
                else if (String.Equals("TP", typeString))
                    this._operator = Condition.ConditionOperator.TOP_PERCENTAGE;
                else if (String.Equals("TS", typeString))
                    this._operator = Condition.ConditionOperator.TOP_SUM;

                else if (String.Equals("BC", typeString))
                    this._operator = Condition.ConditionOperator.BOTTOM_COUNT;
                else if (String.Equals("BP", typeString))
                    this._operator = Condition.ConditionOperator.BOTTOM_PERCENTAGE;
                else if (String.Equals("BS", typeString))
                    this._operator = Condition.ConditionOperator.BOTTOM_SUM;

                else if (String.Equals("EQ", typeString))
                    this._operator = NumberOperator.EQUAL;
                else if (String.Equals("NE", typeString))
                    this._operator = NumberOperator.NOT_EQUAL;
                else if (String.Equals("BT", typeString))
                    this._operator = NumberOperator.BETWEEN;
                else if (String.Equals("NB", typeString))
                    this._operator = NumberOperator.NOT_BETWEEN;
                else if (String.Equals("LE", typeString))
                    this._operator = NumberOperator.LESS_EQUAL;
                else if (String.Equals("LT", typeString))
                    this._operator = NumberOperator.LESS_THAN;
                else if (String.Equals("GE", typeString))
                    this._operator = NumberOperator.GREATER_EQUAL;
                else if (String.Equals("GT", typeString))
                    this._operator = NumberOperator.GREATER_THAN;
                else
                    throw new BicsResourceBwRuntimeException("InvalidConditionOperator", new object[] { typeString });
            }
            return this._operator; ;
        }


        /// <summary>
        /// Reads the same LOW field as getValue; a single-value condition and the lower bound of an
        /// interval share it.
        /// </summary>
        public virtual double getLowValue()
        {
            return rfcContainer.getDouble("LOW");
        }

        public virtual void setOperator(NumberOperator @operator)
        {
            // Compares against the decoded current operator, so this call may itself decode the
            // stored code and throw on an invalid one. Each operator is written as the same
            // two-letter code that getOperator decodes, so a round trip through the structure
            // keeps the value.
            if (getOperator() != @operator)
            {
                this._operator = @operator;
                if (this._operator == Condition.ConditionOperator.TOP_COUNT)
                {
                    rfcContainer.@set("OPERATOR", "TC");
                }
                else
                    if (this._operator == Condition.ConditionOperator.TOP_PERCENTAGE)
                    {
                        rfcContainer.@set("OPERATOR", "TP");
                    }
                    else
                        if (this._operator == Condition.ConditionOperator.TOP_SUM)
                        {
                            rfcContainer.@set("OPERATOR", "TS");
                        }
                        else
                            if (this._operator == Condition.ConditionOperator.BOTTOM_COUNT)
                            {
                                rfcContainer.@set("OPERATOR", "BC");
                            }
                            else
                                if (this._operator == Condition.ConditionOperator.BOTTOM_PERCENTAGE)
                                {
                                    rfcContainer.@set("OPERATOR", "BP");
                                }
                                else
                                    if (this._operator == Condition.ConditionOperator.BOTTOM_SUM)
                                    {
                                        rfcContainer.@set("OPERATOR", "BS");
                                    }
                                    else
                                        if (this._operator == NumberOperator.EQUAL)
                                        {
                                            rfcContainer.@set("OPERATOR", "EQ");
                                        }
                                        else
                                            if (this._operator == NumberOperator.NOT_EQUAL)
                                            {
                                                rfcContainer.@set("OPERATOR", "NE");
                                            }
                                            else
                                                if (this._operator == NumberOperator.BETWEEN)
                                                {
                                                    rfcContainer.@set("OPERATOR", "BT");
                                                }
                                                else
                                                    if (this._operator == NumberOperator.NOT_BETWEEN)
                                                    {
                                                        rfcContainer.@set("OPERATOR", "NB");
                                                    }
                                                    else
                                                        if (this._operator == NumberOperator.LESS_EQUAL)
                                                        {
                                                            rfcContainer.@set("OPERATOR", "LE");
                                                        }
                                                        else
                                                            if (this._operator == NumberOperator.LESS_THAN)
                                                            {
                                                                rfcContainer.@set("OPERATOR", "LT");
                                                            }
                                                            else
                                                                if (this._operator == NumberOperator.GREATER_EQUAL)
                                                                {
                                                                    rfcContainer.@set("OPERATOR", "GE");
                                                                }
                                                                else
                                                                    if (this._operator == NumberOperator.GREATER_THAN)
                                                                    {
                                                                        rfcContainer.@set("OPERATOR", "GT");
                                                                    }
                                                                    else
                                                                    {
                                                                        throw new BicsResourceBwRuntimeException("InvalidConditionOperator", new object[] { this._operator });
                                                                    }

                // One event per actual change; setting the current operator again writes nothing
                // and raises nothing.
                raiseEvent(EventTypes.STATE_CHANGED);
            }
        }
        //#endregion IProviderQvDataCellCondition

        //#region constructor

        internal ProviderQvDataCellCondition(ProviderQueryView queryView)
        {
            this.queryView = queryView;
            // new structure of type BICS_PROV_STATE_DATA_CELL_COND created
            rfcContainer = queryView.getRfcProxy().createStructure("BICS_PROV_STATE_DATA_CELL_COND");
        }
        //#endregion constructor



        //#region IEventSource
        public sealed override ISessionAnchor getSessionAnchor()
        {
            // Events raised by this condition belong to the query view's session.
            return queryView.getSessionAnchor();
        }
        //#endregion IEventSource



        //#region public methods
        public virtual void setDataCell(IProviderQvDataCell dataCell)
        {
            // The cell must be the concrete ProviderQvDataCell, since the id stored in the
            // structure is read from it; other IProviderQvDataCell implementations fail the cast.
            int id = ((ProviderQvDataCell) dataCell).getId();
            int oldId = rfcContainer.getInt("DATA_CELL_ID");
            // Only a changed id is written and announced, so assigning the same cell again raises
            // no event.
            if (oldId != id)
            {
                rfcContainer.@set("DATA_CELL_ID", id);
                raiseEvent(EventTypes.STATE_CHANGED);
            }
        }

        public virtual IProviderQvDataCell getDataCell()
        {
            int cellId = rfcContainer.getInt("DATA_CELL_ID");
            // Resolves the stored id against the query view's current data cell list; only the id
            // is kept, never the cell object itself.
            return (IProviderQvDataCell) ((IObjectListBase) queryView.getDataCells()).getById(cellId);
        }

        public virtual double getValue()
        {
            return rfcContainer.getDouble("LOW");
        }

        public virtual void setValue(double value)
        {
            // Only a changed value is written and announced.
            if (getValue() != value)
            {
                rfcContainer.@set("LOW", value);
                raiseEvent(EventTypes.STATE_CHANGED);
            }
        }

        public virtual void setIntervall(double lowValue, double highValue)
        {
            // A change to either bound rewrites both LOW and HIGH and raises a single event; for
            // example, moving from 10..20 to 10..30 writes both fields once.
            if (getLowValue() != lowValue || getHighValue() != highValue)
            {
                rfcContainer.@set("LOW", lowValue);
                rfcContainer.@set("HIGH", highValue);
                raiseEvent(EventTypes.STATE_CHANGED);
            }
        }

        public virtual double getHighValue()
        {
            return rfcContainer.getDouble("HIGH");
        }

        /// <summary>
        /// Returns the held structure itself, so changes made through it bypass the setters' change
        /// checks and events.
        /// </summary>
        public virtual IRfcStructure getRfcContainer()
        {
            return rfcContainer;
        }

        public virtual void setNewRfcContainer(IRfcStructure rfcContainer)
        {
            // The cached operator belongs to the old structure; clearing it makes the next
            // getOperator decode the new structure's OPERATOR code. No event is raised for the
            // swap.
            this.rfcContainer = rfcContainer;
            _operator = null;
        }
        //#endregion public methods
    }
}
