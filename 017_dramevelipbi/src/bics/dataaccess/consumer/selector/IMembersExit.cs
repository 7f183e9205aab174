/*
 * Describes a member that also carries a selection. Besides the member, documents, IObject and
 * ISender contracts, it exposes getSelection as an IComponentList, and IInfoObject looks such
 * exits up by string.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    [ImplementsAttribute(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember"})]
    public interface IMembersExit : global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember, global::dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.@base.application.rri.ISender
    {
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList getSelection();
    }
}
