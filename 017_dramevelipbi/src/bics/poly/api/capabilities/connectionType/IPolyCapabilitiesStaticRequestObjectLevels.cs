/*
 * Returns three IPolyRequestObject values for hierarchy levels: the level itself, its name and its
 * caption.
 */
using dramevel.ip.bi.bics.poly.api.request.@base;

namespace dramevel.ip.bi.bics.poly.api.capabilities.connectionType
{
    public interface IPolyCapabilitiesStaticRequestObjectLevels
    {
        IPolyRequestObject getHierLevelRequestObject();
        IPolyRequestObject getHierLevelNameRequestObject();
        IPolyRequestObject getHierLevelCaptionRequestObject();
    }

}
