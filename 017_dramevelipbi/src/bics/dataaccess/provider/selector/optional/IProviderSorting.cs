/*
 * Describes sorting as a provider capability. It exposes the available types, the current type and
 * direction, and the attributes. Sorting can be set by a member presentation of an info object or
 * by selection.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.base.IProviderCapability" })]
    public interface IProviderSorting : dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability {
        java.util.List getTypes();
        dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type getType();
        dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction getDirection();
        // Direction is the only value here with a plain getter and setter pair.
        void setDirection(dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction sd);
        java.util.List getAttributes();
        // Takes an info object and returns a raw list, with no element type fixed by this
        // declaration.
        java.util.List getPresentations(IProviderInfoObject ipio);
        // getInfoObject and getPresentation return the same two types that are passed in here.
        void setSortByMembersPresentation(IProviderInfoObject ipio, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);
        dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getPresentation();
        IProviderInfoObject getInfoObject();
        void setSortBySelection();
    }
}
