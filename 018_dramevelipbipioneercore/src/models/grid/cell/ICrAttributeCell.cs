/*
 * A grid cell bound to an attribute, which it exposes both as the query-view IQvAttribute and as a
 * CrQvAttribute.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

namespace dramevel.ip.bi.pioneer.core.models.grid.cell
{
    public interface ICrAttributeCell
         : ICrGridCell
    {
        IQvAttribute Attribute
        { get; set; }

        CrQvAttribute CrQvAttribute
        { get; set; }
    }
}
