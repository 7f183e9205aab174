/*
 * Internal interface that creates a CrQueryView from a source query view and a
 * CrAsymmetricQueryDefinition.
 */
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.asymmetric.legacy {
    internal interface ICrAsymmetricQueryBuilder {
        CrQueryView CreateQuery(CrQueryView iSourceQueryView, CrAsymmetricQueryDefinition iDefinition);
    }
}
