/*
 * Describes a selection component that is also a member IComponent. It is input-enabled and
 * serializes, reads and writes its state through the XML state interfaces. Its parts come from
 * getComponents as an IObjectListWithProviderObjects whose elements the signature records as
 * IComponent.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.xml;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.selection
{
    [ImplementsAttribute(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent"})]
    public interface IIntersect : global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent, global::dramevel.ip.bi.@base.application.@base.IInputEnabled, global::dramevel.ip.bi.@base.service.xml.IStateSerializer, global::dramevel.ip.bi.@base.service.xml.IStateDomReader, global::dramevel.ip.bi.@base.service.xml.IStateDomWriter
    {
        // Because IIntersect is itself an IComponent, an intersect can appear as an element in
        // another intersect's list.
        [SignatureAttribute("()Lcom/sap/ip/bi/bics/dataaccess/consumer/base/IObjectListWithProviderObjects<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponent;>;")]
        global::dramevel.ip.bi.bics.dataaccess.consumer.@base.IObjectListWithProviderObjects getComponents();
    }
}
