/*
 * Flags whether data cell sorting supports a dimension and multiple sorts.
 */
namespace dramevel.ip.bi.bics.poly.api.capabilities.connectionType
{
    public interface IPolyCapabilitiesStaticDataCellSorting
    {
        bool supportsDimension();
        bool supportsMultipleSorts();
    }
}
