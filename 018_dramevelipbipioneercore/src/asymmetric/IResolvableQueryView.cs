/*
 * Internal interface that exposes an IQueryView as read-only.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.asymmetric {
    internal interface IResolvableQueryView {
        IQueryView BicsQueryView { get; }
    }
}
