/*
 * Describes a selection component built from a modifiable list of IComponentList entries.
 * getMemberSelection returns the IComponentList for a given IInfoObject, and getSelector returns
 * an ISelector.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.selection
{
    [ImplementsAttribute(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent"})]
    public interface ICartesianProduct : global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent
    {
        // Returned as a raw IModifiableList, so callers cast its elements to IComponentList, the
        // type recorded in the signature.
        [SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponentList;>;")]
        global::dramevel.ip.bi.@base.application.@base.IModifiableList getComponents();

        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList getMemberSelection(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject iio);

        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector getSelector();
    }
}
