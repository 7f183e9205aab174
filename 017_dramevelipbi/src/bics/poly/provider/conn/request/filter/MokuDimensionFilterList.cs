/*
 * Narrows a drillable filter list to a dimension: the constructor takes an IPolyDimension, and
 * getDrillable returns it cast to that type. Explicit interface implementations send both the
 * dimension and the drillable forms of getDrillable to this same override, the latter through
 * getDrillableBridge.
 */
using System.ComponentModel;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list;
using dramevel.ip.bi.bics.poly.provider.conn.request.filter;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy;

namespace dramevel.ip.bi.bics.poly.provider.conn.request.filter
{
    public class MokuDimensionFilterList : MokuDrillableFilterList, IPolyDimensionFilterList
    {
        public override IPolyDrillable getDrillable()
        {
            // The constructor accepts only a dimension, so this cast fails only if the drillable
            // is reassigned later through the internal setter.
            return (IPolyDimension)this.drillable;
        }

        IPolyDimension IPolyDimensionFilterList.getDrillable()
        {
            return (IPolyDimension)getDrillable();
        }

        public MokuDimensionFilterList(IPolyDimension dimension, List filters, IPolyHierarchy hierarchy) : base(dimension, filters, hierarchy)
        {
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual IPolyDrillable getDrillableBridge()
        {
            return getDrillable();
        }

        [HideFromJava]
        IPolyDrillable IPolyDrillableFilterList.getDrillable()
        {
            return getDrillableBridge();
        }
    }
}
