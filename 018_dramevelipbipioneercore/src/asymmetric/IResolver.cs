/*
 * Exposes an IQueryView, resolves a collection of data points in one call, and resolves dimensions
 * and measures one at a time.
 */
using System.Collections.Generic;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

namespace dramevel.ip.bi.pioneer.core.asymmetric {
    public interface IResolver {
        IQueryView QueryView { get; }

        void Resolve(ICollection<IDataPoint> dataPoints);

        IDimension Resolve(IDimension dimension);

        IMeasure Resolve(IMeasure measure);
    }
}
