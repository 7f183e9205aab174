/*
 * Exposes dynamic, measure and fixed filters as three separate untyped lists, plus a boolean flag
 * for measure filters.
 */
using java.util;

namespace dramevel.ip.bi.bics.poly.provider.feat.selection
{
    public interface IMokuFilterComposite
    {
        List getDynamicFiltersList();
        List getMeasureFiltersList();
        bool hasMeasureFilters();
        List getFixedFiltersList();
    }
}
