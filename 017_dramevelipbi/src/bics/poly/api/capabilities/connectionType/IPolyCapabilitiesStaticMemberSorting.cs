/*
 * One flag for whether result set sorting is supported for members.
 */
namespace dramevel.ip.bi.bics.poly.api.capabilities.connectionType
{
    public interface IPolyCapabilitiesStaticMemberSorting
    {
        bool supportsResultSetSorting();
    }
}
