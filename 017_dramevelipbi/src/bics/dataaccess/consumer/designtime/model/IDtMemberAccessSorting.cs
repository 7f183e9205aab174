/*
 * Adds setters for direction, default sorting and sorting by an info object's presentation to the
 * read-only IDtSorting. IDtInfoObject.getMemberAccessSorting returns this type.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model {
    [IKVM.Attributes.ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtSorting"
     })]
    public interface IDtMemberAccessSorting : dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtSorting {
        void setDirection(dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction sd);
        void setSortByDefault();
        // Takes the same pair of info object and presentation that IDtSorting.getInfoObject and
        // getPresentation return.
        void setSortByMembersPresentation(IDtInfoObject idio, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);
    }
}
