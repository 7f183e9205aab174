/*
 * A selection component that holds indexed child components and is Iterable over them. Because it
 * is itself an IProviderDtComponent, lists can nest. add either appends or inserts at an index,
 * get reads by index, remove takes a component, and clear empties the list. A characteristic
 * returns its selection state and selection space as such lists.
 */
using java;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;
using System;
using java.lang;

namespace dramevel.ip.bi.bics.dataaccess.provider.designtime.selection
{
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent", "dramevel.ip.bi.base.application.base.IObject", "java.lang.Iterable" })]
    [Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/selection/IProviderDtComponent;Lcom/sap/ip/bi/base/application/base/IObject;Ljava/lang/Iterable<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/selection/IProviderDtComponent;>;")]
    public interface IProviderDtComponentList : IProviderDtComponent, dramevel.ip.bi.@base.application.@base.IObject, Iterable
    {
        bool add(IProviderDtComponent ipdc);

        void add(int i, IProviderDtComponent ipdc);

        IProviderDtComponent get(int i);

        bool remove(IProviderDtComponent ipdc);

        void clear();
    }
}
