/*
 * Wraps a provider hierarchy node as a consumer structure member and exposes its optional
 * selection and keyfigure. Each is offered only when the provider member implements the
 * structure-member details interface. Each is wrapped on first request and cached in a field, so
 * later calls return the same object.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy {
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureMember" })]
public class StructureNode
    : Node
    , dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureMember
    , dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember
    , dramevel.ip.bi.@base.application.@base.IObject
    , dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember
    , dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled
    , dramevel.ip.bi.@base.application.rri.ISender
    , dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext {

// Passes the node to the base class and keeps a second reference to it typed as a provider
// structure member. The cast throws InvalidCastException for a node that lacks that interface.
[MethodImpl(MethodImplOptions.NoInlining)]
[LineNumberTable(new byte[] { 159, 174, 234, 55, 231, 74, 108 })]
public StructureNode(IHierarchyBase hierarchy, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode providerNode)
    : base(hierarchy, providerNode) {
    this.keyfigure = null;
    this.providerStructureMember = (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructureMember)(object)providerNode;
}

// False whenever the provider member lacks the details interface; otherwise the provider answers.
// getSelection checks this before building a wrapper.
[MethodImpl(MethodImplOptions.NoInlining)]
[LineNumberTable(new byte[] { 159, 183, 112, 179 })]
public virtual bool hasSelection() {
    return (object)this.providerMember is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails && ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails)(object)this.providerStructureMember).hasSelection();
}

[MethodImpl(MethodImplOptions.NoInlining)]
[LineNumberTable(new byte[] { 19, 112, 179 })]
public virtual bool hasKeyfigure() {
    return (object)this.providerMember is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails && ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails)(object)this.providerStructureMember).hasKeyfigure();
}

// Returns null while hasSelection is false. The first call that gets past that check builds a
// Selection from this node's selector and the provider's selection, with false as the third
// argument, and stores it for all later calls.
[MethodImpl(MethodImplOptions.NoInlining)]
[LineNumberTable(new byte[] { 3, 107, 162, 107, 191, 3 })]
public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection getSelection() {
    if (!this.hasSelection())
        return null;
    if (this.selection == null)
        this.selection = new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Selection(this.getSelector(), ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails)(object)this.providerStructureMember).getSelection(), false);
    return this.selection;
}

// While nothing is cached and hasKeyfigure is true, wraps the provider keyfigure in MdKeyfigure,
// using the hierarchy's selector cast to SelectionObject. With no provider keyfigure it returns
// null and checks again on the next call.
[MethodImpl(MethodImplOptions.NoInlining)]
[LineNumberTable(new byte[] { 31, 118, 191, 12 })]
public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdKeyfigure getKeyfigure() {
    if (this.keyfigure == null && this.hasKeyfigure())
        this.keyfigure = new dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.MdKeyfigure((SelectionObject)(object)this.hierarchy.getSelector(), ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails)(object)this.providerStructureMember).getKeyfigure());
    return this.keyfigure;
}

// This and the two explicit interface members below only forward to the matching __n-prefixed
// member and return its result unchanged.
[HideFromJava]
dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.retrievePermaObject() {
    return __n9fd0a8c7a845795706f16514();
}

[HideFromJava]
dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getPermaObject() {
    return __nc2b85fe8da57f81c63840122();
}

[HideFromJava]
dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector() {
    return __ndb273c5063fb5e91609ed8f4();
}

// Cached keyfigure wrapper, null until getKeyfigure builds one.
private dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdKeyfigure keyfigure;

internal dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructureMember providerStructureMember;

private dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Selection selection;
}

}
