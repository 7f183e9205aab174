/*
 * Reports which query-view condition features are available for a connection whose static
 * condition capabilities are given. The constructor converts the connection's supported contexts
 * and filter operators into their consumer-side equivalents once, and stores them as unmodifiable
 * sets. After that, two answers are delegated to those capabilities and the other checks return
 * fixed values.
 */
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition;
using dramevel.ip.bi.bics.poly.api.capabilities.connectionType;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.conn.request.filter.@operator;
using dramevel.ip.bi.bics.poly.provider.type;
using Object = java.lang.Object;

namespace dramevel.ip.bi.bics.poly.provider.qv.capability {
    [Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCapabilitiesConditions"})]
    public class MokuCapabilitiesConditions : Object, IProviderQvCapabilitiesConditions {

        private IPolyCapabilitiesStaticCondition polyCapabilities;
        private Set supportedContexts;
        private Set supportedConditionOperators;
        
        public MokuCapabilitiesConditions(IPolyCapabilitiesStaticCondition polyCapabilities) {
            this.polyCapabilities = polyCapabilities;
            // Sized to the source count. Different source contexts that convert to the same
            // consumer context take only one place in the set.
            HashSet set = new HashSet(polyCapabilities.getSupportedContexts().size());
            Iterator iterator = polyCapabilities.getSupportedContexts().iterator();
            while (iterator.hasNext()) {
                // Each element is cast, so a supported context of any other type fails with a cast
                // error while the object is being built.
                PolyConditionContext conditionContext = (PolyConditionContext)iterator.next();
                ((Set)set).add(MokuConditionContext.of(conditionContext).getBicsContext());
            }
            // Read-only, so callers of getSupportedContexts cannot change the stored set.
            this.supportedContexts = Collections.unmodifiableSet((Set)set);
            // Each operator is converted to its number operator. Duplicates collapse in the same
            // way as the contexts.
            HashSet set2 = new HashSet(polyCapabilities.getSupportedOperators().size());
            Iterator iterator2 = polyCapabilities.getSupportedOperators().iterator();
            while (iterator2.hasNext()) {
                IPolyFilterOperator filterOperator = (IPolyFilterOperator)iterator2.next();
                ((Set)set2).add(MokuFilterOperator.of(filterOperator).getNumberOperator());
            }
            this.supportedConditionOperators = Collections.unmodifiableSet((Set)set2);
        }

        // Simple conditions are always supported, while complex conditions, several data-cell
        // conditions and ignoring null values are not.
        public virtual bool supportsSimpleConditions() {
            return true;
        }
        
        public virtual bool supportsComplexConditions() {
            return false;
        }
        
        public virtual bool allowsMultipleConditions() {
            return this.polyCapabilities.supportsMultipleConditions();
        }
        
        public virtual bool allowsMultipleDataCellConditions() {
            return false;
        }
        
        public virtual Set getSupportedContexts() {
            return this.supportedContexts;
        }
        
        // The inverse of the connection's capability: sorting falls to the consumer when the
        // connection cannot keep conflicting data-cell sort directions while ranking.
        public virtual bool isConsumerSortingRequired() {
            return !this.polyCapabilities.supportsConflictingDataCellSortDirectionWhenRankingApplied();
        }
        
        public virtual Set getSupportedOperators() {
            return this.supportedConditionOperators;
        }
        
        public virtual bool supportsIgnoreNullValues() {
            return false;
        }
    }
}
