using System.Collections.Generic;
using java.util;

namespace dramevel.ip.bi.bics.poly.api.capabilities.query
{
    public interface IPolyCapabilitiesFromQuery
    {
        /// <summary>
        /// Whether the query supports planning.
        /// </summary>
        bool supportsPlanning();
        // This is used for those connection type (Master Data/Hierarchies) where no support (Member Selection) for variables exist (at the moment)
        List getIgnorableVariables();
    }
}
