/*
 * A filter list tied to a drillable object and a hierarchy, with equality and hash code extended
 * to cover both. The static getInstance builds a filter composite from component filters and
 * returns its measure filters followed by its dynamic filters in one list. The drillable is stored
 * in drillableField and read through the drillable property, which the dimension subclass casts.
 */
using java;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.provider.feat.selection;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list;
using dramevel.ip.bi.bics.poly.provider.conn.request.filter;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter;
using dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy;

namespace dramevel.ip.bi.bics.poly.provider.conn.request.filter
{
    public class MokuDrillableFilterList : MokuFilterList, IPolyDrillableFilterList
    {
        internal IPolyDrillable drillableField;

        private IPolyHierarchy hierarchy;

        public static List getInstance(List componentList, PolyHierarchicalFilteringOption hierarchyOption)
        {
            IMokuFilterComposite filterComposite = MokuFilterComposite.getInstance(componentList, hierarchyOption, true);
            // The capacity is the exact combined size, so adding both lists needs no growth;
            // measure filters come first in the result.
            List result = new ArrayList(filterComposite.getMeasureFiltersList().size() +
                                        filterComposite.getDynamicFiltersList().size());
            result.addAll(filterComposite.getMeasureFiltersList());
            result.addAll(filterComposite.getDynamicFiltersList());
            return result;
        }

        protected internal IPolyDrillable drillable
        {
            [HideFromJava]
            get { return this.drillableField; }
            // The setter is internal, so only code in this assembly can replace the drillable
            // after construction.
            internal set { this.drillableField = value; }
        }

        public MokuDrillableFilterList(IPolyDrillable drillable, List filters, IPolyHierarchy hierarchy) : base(filters)
        {
            this.drillable = drillable;
            this.hierarchy = hierarchy;
        }

        public virtual IPolyDrillable getDrillable()
        {
            return this.drillable;
        }

        public virtual IPolyHierarchy getHierarchy()
        {
            return this.hierarchy;
        }

        public override int hashCode()
        {
            // Folds the drillable and hierarchy into the base hash using 31 as the multiplier,
            // with a null field counting as 0. For example, a base of 5, a drillable hash of 2 and
            // a null hierarchy give (31*5+2)*31+0 = 4867.
            int result = base.hashCode();
            result = 31 * result + (this.drillable == null ? 0 : this.drillable.GetHashCode());
            result = 31 * result + (this.hierarchy == null ? 0 : this.hierarchy.GetHashCode());
            return result;
        }

        public override bool equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            // The base comparison runs before the type check, so the base class decides first
            // whether obj can be equal at all.
            if (!base.equals(obj))
            {
                return false;
            }
            if (!(obj is MokuDrillableFilterList))
            {
                return false;
            }
            MokuDrillableFilterList other = (MokuDrillableFilterList)obj;
            // A null drillable matches only a null drillable; otherwise Equals on this list's
            // drillable decides. The hierarchy is compared by the same rule below.
            if (this.drillable == null)
            {
                if (other.drillable != null)
                {
                    return false;
                }
            }
            else if (!this.drillable.Equals(other.drillable))
            {
                return false;
            }
            if (this.hierarchy == null)
            {
                if (other.hierarchy != null)
                {
                    return false;
                }
            }
            else if (!this.hierarchy.Equals(other.hierarchy))
            {
                return false;
            }
            return true;
        }
    }
}
