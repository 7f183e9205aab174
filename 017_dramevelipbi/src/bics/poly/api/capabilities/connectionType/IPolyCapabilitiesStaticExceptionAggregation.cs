/*
 * Returns the supported exception aggregation types for a measure type, with a flag that separates
 * restricted measures, and reports whether counters are supported.
 */
using dramevel.ip.bi.bics.poly.api.types;
using java.util;

namespace dramevel.ip.bi.bics.poly.api.capabilities.connectionType
{
    public interface IPolyCapabilitiesStaticExceptionAggregation
    {
        Set getSupportedExceptionAggregationTypes(PolyMeasureType pmt, bool isRestricted);

        bool supportsCounters();
    }
}
