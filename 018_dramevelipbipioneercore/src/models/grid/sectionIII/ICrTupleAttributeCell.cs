/*
 * A header cell for an attribute member of a tuple. It merges the tuple-element, header and
 * attribute cell contracts and holds the member both as IQvAttributeMember and as
 * CrQvAttributeMember.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.core.models.grid.cell;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionIII
{
    public interface ICrTupleAttributeCell
        : ICrTupleElementCell,
         ICrHeaderCell,
         ICrAttributeCell
    {
        IQvAttributeMember AttributeMember
        { get; set; }

        CrQvAttributeMember CrQvAttributeMember
        { get; set; }
    }
}
