/*
 * Presents one provider-side exception aggregation group through the consumer interface by
 * forwarding each question to the wrapped provider group. Nothing is cached or checked: each
 * getter calls the provider again, so results reflect what the provider reports at that moment. A
 * null group passed to the constructor makes every getter fail when called.
 */
using System;
using com;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
    [global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCellExceptionAggregationGrou" +
        "p" })]
    public class QvDataCellExceptionAggregationModeGroups
        : java.lang.Object,
          IQvDataCellExceptionAggregationGroup
    {
        // Assigned once in the constructor and never reassigned; it is the only source of data for
        // all three getters.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private IProviderQvDataCellExceptionAggregationGroup providerGroup;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 165, 104, 103 })]
        public QvDataCellExceptionAggregationModeGroups(IProviderQvDataCellExceptionAggregationGroup providerGroup)
        {
            QvDataCellExceptionAggregationModeGroups a = this;
            this.providerGroup = providerGroup;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(29)]
        public virtual string getGroupName()
        {
            return providerGroup.getGroupName();
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(34)]
        public virtual int getNumberOfAllowedCharacterstics()
        {
            // The provider's maximum number of reference characteristics is passed through
            // unchanged as the allowed count.
            return providerGroup.getMaxRefCharacteristics();
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(39)]
        [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;" +
            ">;")]
        public virtual java.util.List getAggregationModes()
        {
            // The provider's singular-named getAggregationMode supplies the whole list of
            // aggregation modes, which is returned with no filtering or sorting.
            return providerGroup.getAggregationMode();
        }
    }
}
