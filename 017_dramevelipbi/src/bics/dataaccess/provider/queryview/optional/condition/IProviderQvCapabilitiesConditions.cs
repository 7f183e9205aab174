/*
 * Reports which conditions a query view supports: simple or complex ones, several conditions,
 * several data-cell conditions, whether consumer sorting is required, which number operators and
 * drill contexts apply, and whether null values can be ignored.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition
{
    public interface IProviderQvCapabilitiesConditions
    {
        bool isConsumerSortingRequired();
        bool supportsSimpleConditions();
        bool supportsComplexConditions();
        bool allowsMultipleConditions();
        bool allowsMultipleDataCellConditions();
        [SignatureAttribute("()Ljava/util/Set<+Lcom/sap/ip/bi/bics/dataaccess/base/constants/NumberOperator;>;")]
        java.util.Set getSupportedOperators();
        [SignatureAttribute("()Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Condition$DrillContext;>;")]
        java.util.Set getSupportedContexts();
        bool supportsIgnoreNullValues();
    }
}
