/*
 * Turns a query-view condition, made of context dimensions and data cell conditions, into a
 * backend poly condition and judges how it relates to the query view. toPolyCondition checks the
 * single data cell's measure, the axis placement of the context dimensions, the static condition
 * capabilities and active hierarchies. On the first failure it returns a state-only condition;
 * otherwise it returns one built from the measure, the context and a filter. isApplied compares
 * that result with the query view's relevant conditions, while equality and hashing rest on the
 * measure and the two kept lists.
 */
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition;
using dramevel.ip.bi.bics.poly.api.capabilities.connectionType;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list;
using dramevel.ip.bi.bics.poly.provider.conn.request.filter;
using dramevel.ip.bi.bics.poly.provider.conn.request.filter.@operator;
using dramevel.ip.bi.bics.poly.provider.feat.condition;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.measure;
using dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell;
using dramevel.ip.bi.bics.poly.provider.qv;

namespace dramevel.ip.bi.bics.poly.provider.feat.condition.qv
{
    public abstract class AbstractMokuQvCondition : java.lang.Object, IMokuQvCondition, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCondition
    {
        /// <summary>
        /// Context dimensions; getDrillContextCharacteristics returns this list itself, so entries
        /// added through it become this condition's context.
        /// </summary>
        private java.util.List dimensions = new java.util.ArrayList();
        /// <summary>
        /// Data cell conditions, also returned itself by getDataCellConditions; toPolyCondition and
        /// getMeasure expect exactly one entry, of type MokuConditionDataCell.
        /// </summary>
        private java.util.List dataCells = new java.util.ArrayList();
        private IMokuQueryView qv;

        public AbstractMokuQvCondition(IMokuQueryView qv)
        {
            this.qv = qv;
        }

        public virtual MokuConditionDataCell createDataCellCondition() {
            return new MokuConditionDataCell();
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the virtual method, so subclass
        /// overrides also reach callers holding the provider interface.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvDataCellCondition dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCondition.createDataCellCondition() { return this.createDataCellCondition(); }

        public virtual IMokuCondition toPolyCondition() {
            // measure
            IMokuMeasure measure = this.getMeasure();
            // A null measure means the list does not hold exactly one cell with a data cell and a
            // measure, so no exact condition can be formed.
            if (measure == null) {

                return MokuConditionFactory.INSTANCE.newInstance(dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.COMPLEXITY);
            }

            // threshold
            MokuConditionDataCell dataCell = (MokuConditionDataCell)this.dataCells.get(0);

            // context
            java.util.List context = new java.util.ArrayList();
            // Reading index 0 above is safe because getMeasure returns non-null only for a list of
            // size one. Every context dimension must sit on the rows or columns axis; the first
            // one found on neither axis returns complexity before any capability check runs.
            java.util.Iterator dimensionIterator = this.dimensions.iterator();
            while (dimensionIterator.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic lDimension = (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic)dimensionIterator.next();
                if (!this.getQueryView().getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS).getCharacteristics().contains(lDimension) && !this.getQueryView().getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS).getCharacteristics().contains(lDimension)) {
                    return MokuConditionFactory.INSTANCE.newInstance(dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.COMPLEXITY);
                }
                // The cast assumes every context entry is also an IMokuDimension; any other
                // characteristic type throws InvalidCastException.
                context.add((IMokuDimension)lDimension);
            }

            //  check capabilities
            IPolyCapabilitiesStaticCondition staticConditionCapabilities = this.getQueryView().getStaticCapabilities().getConditionCapabilities();

            // Capability checks run in this order and each failure returns complexity; e.g. two
            // context dimensions on a backend without multiple-context support fail at the next
            // check even when the operator is valid.
            if (!staticConditionCapabilities.supportsConditionsOnRuntimeMeasures() && measure is IPolyMeasureRuntime) {
                
                return MokuConditionFactory.INSTANCE.newInstance(dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.COMPLEXITY);
            }

            if (!staticConditionCapabilities.supportsMultipleContextDimensions() && context.size() > 1) {
                
                return MokuConditionFactory.INSTANCE.newInstance(dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.COMPLEXITY);
            }
            
            // Maps the data cell's operator to a backend filter operator; a null result means the
            // operator has no mapping at all.
            MokuFilterOperator keyfigureOperator = MokuFilterOperator.of(dataCell.getOperator());
            

            if (keyfigureOperator == null) {
                
                return MokuConditionFactory.INSTANCE.newInstance(dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.COMPLEXITY);
            }

            // check filter operator
            if (!staticConditionCapabilities.supportsStringPatterns()) {
                // Pattern operators pass here only when string patterns are supported, and the
                // general operator check below still applies to them afterwards.
                if (keyfigureOperator == MokuFilterOperator.CONTAINS_PATTERN || keyfigureOperator == MokuFilterOperator.NOT_CONTAINS_PATTERN)
                {
                    return MokuConditionFactory.INSTANCE.newInstance(dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.COMPLEXITY);
                }
            }

            // Also rejects operators whose backend counterpart is missing from the supported
            // operators listed in the static capabilities.
            if (keyfigureOperator.getPolyFilterOperator() == null || !staticConditionCapabilities.getSupportedOperators().contains(keyfigureOperator.getPolyFilterOperator()))
            {
                return MokuConditionFactory.INSTANCE.newInstance(dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.COMPLEXITY);
            }

            // hierarchy level
            dramevel.ip.bi.bics.dataaccess.@base.constants.Axis[] axesToCheck = {
                                                                                                   dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS, dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS
                                                                                               };
            // Any dimension with an active hierarchy on rows or columns, whether or not it is a
            // context dimension, yields the list-geometry state. Because this runs after the
            // capability checks, an unsupported operator still reports complexity even when a
            // hierarchy is active.
            foreach (dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis in axesToCheck) {
                java.util.Iterator axisDimensionIterator = this.qv.getAxis(axis).getDimensions().iterator();
                while (axisDimensionIterator.hasNext()) {
                    IMokuDimension dimension = (IMokuDimension)axisDimensionIterator.next();
                    if (dimension.getHierarchyIfActive() != null)
                    {
                        return MokuConditionFactory.INSTANCE.newInstance(dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.LIST_GEOMETRY);
                    }
                }
            }

            // quantity filter
            IPolyFilter filter = MokuFilterFactory.INSTANCE.newFilter(dataCell);

            // Reached only when every check passed; the filter built from the single threshold
            // cell is paired with the measure and the collected context.
            return MokuConditionFactory.INSTANCE.newInstance((IPolyMeasure)measure, context, filter);
        }

        public virtual IMokuMeasure getMeasure() {
            // Zero cells and several cells both give null, which toPolyCondition reports as
            // complexity.
            if (this.dataCells.size() != 1) {
                return null;
            }
            MokuConditionDataCell dataCell = (MokuConditionDataCell)this.dataCells.get(0);
            if (dataCell == null) {
                return null;
            }
            IMokuDataCell mokuDataCell = dataCell.getDataCell();
            if (mokuDataCell == null) {
                return null;
            }
            return mokuDataCell.getMeasure();
        }

        public virtual IMokuQueryView getQueryView() {
            return this.qv;
        }

        /// <summary>
        /// True when any data cell condition is a top or bottom count; isCompetition is the only
        /// caller.
        /// </summary>
        private bool isRank() {
            java.util.Iterator conditionIterator = this.getDataCellConditions().iterator();
            while (conditionIterator.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvDataCellCondition condition = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvDataCellCondition)conditionIterator.next();
                if (condition.getOperator() == dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionOperator.TOP_COUNT || condition.getOperator() == dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionOperator.BOTTOM_COUNT) {
                    return true;
                }
            }
            return false;
        }

        public virtual bool isApplied() {
            // get the poly condition
            IMokuCondition polyCondition = this.toPolyCondition();
            if (polyCondition == null)
            {
                return false;
            }

            java.util.List measFilters = this.qv.getRelevantPolyConditions();

            // An exact match depends on how the built condition compares equal with the query
            // view's conditions.
            if (measFilters.contains(polyCondition))
            {
                return true;
            }

            // Without an exact match, the condition still counts as applied when the backend
            // supports multiple context dimensions and the query view holds exactly one relevant
            // condition that can be merged with it; with zero or two relevant conditions the
            // answer is false.
            if (this.qv.getStaticCapabilities().getConditionCapabilities().supportsMultipleContextDimensions()) {
                if (measFilters.size() == 1 && MokuConditionManager.conditionsCanBeMerged((IPolyMeasureFilter)measFilters.get(0), polyCondition))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            } else {
                return false;
            }


        }

        public virtual bool isCompetition(dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCondition condition) {
            // Two conditions compete unless neither is a top or bottom count and they are unequal;
            // e.g. two distinct threshold conditions do not compete, while a rank condition
            // competes with any other. Arguments of any other condition type throw
            // IllegalStateException.
            if (condition is AbstractMokuQvCondition) {
                //if measure == null and rank is defined => competition
                if (!this.isRank() && !((AbstractMokuQvCondition)condition).isRank() && !this.equals(condition)) {
                    return false;
                }
                return true;
            }
            throw new java.lang.IllegalStateException();
        }

        public override int hashCode() {
            // Combines the measure, context and data cell list hashes with a 31 multiplier, nulls
            // counting as 0: a null measure gives 31*1+0 = 31, then 31*31+h(context) =
            // 961+h(context), then that times 31 plus h(conditions).
            int prime = 31;
            int result = 1;
            result = prime * result + ((this.getMeasure() == null) ? 0 : this.getMeasure().GetHashCode());
            result = prime * result + ((this.getDrillContextCharacteristics() == null) ? 0 : this.getDrillContextCharacteristics().GetHashCode());
            result = prime * result + ((this.getDataCellConditions() == null) ? 0 : this.getDataCellConditions().GetHashCode());
            return result;
        }

        public override bool equals(object obj) {
            if ((object)this == obj)
            {
                return true;
            }
            // Any AbstractMokuQvCondition subclass can equal another, since only the measure and
            // the two lists are compared.
            if (obj == null || !(obj is AbstractMokuQvCondition))
            {
                return false;
            }
            AbstractMokuQvCondition other = (AbstractMokuQvCondition)obj;
            if (this.getMeasure() == null)
            {
                if (other.getMeasure() != null)
                {
                    return false;
                }
            }
            else if (!this.getMeasure().Equals(other.getMeasure()))
            {
                return false;
            }
            // Lists compare by size plus containsAll, so order is ignored: contexts [A, B] and [B,
            // A] count as equal.
            if (this.getDrillContextCharacteristics() == null)
            {
                if (other.getDrillContextCharacteristics() != null)
                {
                    return false;
                }
            }
            else if (this.getDrillContextCharacteristics().size() != other.getDrillContextCharacteristics().size())
            {
                return false;
            } else if (!this.getDrillContextCharacteristics().containsAll(other.getDrillContextCharacteristics())) {
                return false;
            }
            if (this.getDataCellConditions() == null)
            {
                if (other.getDataCellConditions() != null)
                {
                    return false;
                }
            }
            else if (this.getDataCellConditions().size() != other.getDataCellConditions().size())
            {
                return false;
            } else if (!this.getDataCellConditions().containsAll(other.getDataCellConditions())) {
                return false;
            }
            return true;
        }
        public virtual java.util.List getDataCellConditions() {
            return this.dataCells;
        }

        public override string ToString() {
            return (new java.lang.StringBuilder(this.getDrillContextCharacteristics().ToString())).append(" ").append(this.getDataCellConditions().ToString()).ToString();
        }

        public virtual java.util.List getDrillContextCharacteristics() {
            return this.dimensions;
        }
    }
}
