/*
 * Provides member retrieval for an info object: one member looked up by string, or member lists
 * narrowed by a selection, a selection component and an int. It also hands out the sorting and the
 * selection capabilities for member access. It has factories for selection components, component
 * lists and literal members, and a compatibility check against another info object. Through its
 * base interfaces it also acts as metadata member-access support and as a provider capability.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdMemberAccessSupport", "dramevel.ip.bi.bics.dataaccess.provider.base.IProviderCapability" })]
    public interface IProviderMemberAccessSupport : dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdMemberAccessSupport, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability {
        IProviderInfoObjectMember getMember(string s);
        // The overloads narrow the same query step by step: a list argument, nothing, an int, a
        // component, a component plus int, a selection plus component, and all three.
        java.util.List getMembers(java.util.List l);
        java.util.List getMembers();
        java.util.List getMembers(int i);
        java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent ipc);
        java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent ipc, int i);
        java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection ips, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent ipc);
        java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection ips, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent ipc, int i);
        // IProviderSorting is itself a provider capability.
        IProviderSorting getMemberAccessSorting();
        dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getMemberAccessSelectionCapabilities();
        // The ComponentType picks which kind of component is built, and the resulting
        // IProviderComponent fits the getMembers overloads that take one.
        dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType sct);
        // IProviderComponentList extends IProviderComponent, so a list built here can also be
        // passed to those overloads.
        dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList createSelectionComponentList();
        // The returned IProviderLiteralMember takes its value through setValue with a Presentation
        // and text.
        IProviderLiteralMember createPresentationLiteralMember();
        bool isCompatible(IProviderInfoObject ipio);
    }
}
