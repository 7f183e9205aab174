/*
 * Exposes design-time metadata: two read-only lists of IDesignTimeCharacteristic, one of all
 * characteristics and one of the selectable ones, plus the info provider typed only as a plain
 * IObject, together with the ILifeCycleInformation and IObject contracts.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    [ImplementsAttribute(new string[] {
        "dramevel.ip.bi.bics.dataaccess.base.ILifeCycleInformation",
        "dramevel.ip.bi.base.application.base.IObject"})]
    public interface IDesignTimeInfo : global::dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, global::dramevel.ip.bi.@base.application.@base.IObject
    {
        // The C# return type is a raw IUnmodifiableList, and the attribute records that its
        // elements are IDesignTimeCharacteristic, so callers cast each element they read.
        [SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/designtimeinfo/IDesignTimeCharacteristic;>;")]
        global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getCharacteristics();
        
        [SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/designtimeinfo/IDesignTimeCharacteristic;>;")]
        global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSelectableCharacteristics();
        
        // Returned only as IObject, so callers that need a richer type must cast it.
        global::dramevel.ip.bi.@base.application.@base.IObject getInfoProvider();
    }
}
