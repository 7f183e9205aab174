/*
 * Says whether reserved names are used for runtime measure creation and lists those names as a raw
 * List.
 */
using System.Collections.Generic;
using java.util;

namespace dramevel.ip.bi.bics.poly.api.capabilities.query
{
    public interface IPolyCapabilitiesFromQueryMeasures
    {
        bool useReservedNamesForRuntimeMeasureCreation();
        List getReservedNamesForRuntimeMeasureCreation();
    }
}
