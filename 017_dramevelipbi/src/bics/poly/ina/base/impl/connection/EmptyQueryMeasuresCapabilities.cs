/*
 * Capability answers for a measures setup without query measures: runtime measure creation is told
 * to use reserved names, while the reserved-name list is always empty.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using dramevel.ip.bi.bics.poly.api.capabilities.query;
using dramevel.ip.bi.bics.poly.api.query.member;
using java.util;

namespace dramevel.ip.bi.bics.poly.ina.@base.impl.connection
{

    internal sealed class EmptyQueryMeasuresCapabilities : Object, IPolyCapabilitiesFromQueryMeasures
    {
        internal InaMeasuresAndCapabilitiesEmpty owner;

        public bool useReservedNamesForRuntimeMeasureCreation()
        {
            return true;
        }

        public List getReservedNamesForRuntimeMeasureCreation()
        {
            // Collections.emptyList is immutable, so callers cannot add names to it.
            return Collections.emptyList();
        }

        internal EmptyQueryMeasuresCapabilities(InaMeasuresAndCapabilitiesEmpty owner)
        {
            this.owner = owner;
        }
    }
}
