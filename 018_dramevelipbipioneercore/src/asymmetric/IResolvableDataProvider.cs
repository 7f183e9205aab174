/*
 * Internal holder of a settable ICrDataProvider.
 */
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.asymmetric {
    internal interface IResolvableDataProvider {
        ICrDataProvider DataProvider { get; set; }
    }
}
