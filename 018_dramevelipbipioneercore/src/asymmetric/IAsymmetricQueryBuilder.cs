/*
 * Internal builder that returns an IAsymmetricQueryView from a given one.
 */
namespace dramevel.ip.bi.pioneer.core.asymmetric {
    internal interface IAsymmetricQueryBuilder {
        IAsymmetricQueryView BuildQueryView(IAsymmetricQueryView queryView);
    }
}
