/*
 * Returns one IPolyRequestObject for ID hierarchies and one for text hierarchies.
 */
using dramevel.ip.bi.bics.poly.api.request.@base;

namespace dramevel.ip.bi.bics.poly.api.capabilities.connectionType
{
    public interface IPolyCapabilitiesStaticRequestObjectHierarchy
    {
        IPolyRequestObject getIdHierarchyRequestObject();
        IPolyRequestObject getTextHierarchyRequestObject();
    }
}
