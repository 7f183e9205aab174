/*
 * One condition on a query view: it lists the characteristics of its drill context and its
 * data-cell conditions, creates new data-cell conditions, and tells whether it is applied.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using System.Collections.Generic;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition
{
    public interface IProviderQvCondition
    {
        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
        java.util.List getDrillContextCharacteristics();
        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/condition/IProviderQvDataCellCondition;>;")]
        java.util.List getDataCellConditions();
        IProviderQvDataCellCondition createDataCellCondition();
        bool isApplied();
    }
}
