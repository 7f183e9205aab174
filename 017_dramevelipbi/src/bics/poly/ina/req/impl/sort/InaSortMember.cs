/*
 * Member sort request for one dimension that also carries a presentation. newInstance converts a
 * poly member-sorting section by mapping its direction through InaDirection.of, taking its
 * dimension's id and copying its presentation.
 */
using dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.ina.req.impl.api.sorting;
using dramevel.ip.bi.bics.poly.ina.req.impl.type;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.sort {
    public partial class InaSortMember : AbstractInaSort, IInaSortingMember {
        private readonly IPolyPresentation presentation;

        public InaSortMember(InaDirection direction, bool preserveGrouping, string dimensionId, IPolyPresentation presentation) : base(direction, preserveGrouping, dimensionId) {
            this.presentation = presentation;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static InaSortMember newInstance(IPolySortingSectionMember memberSorting) {
            InaDirection direction = InaDirection.of(memberSorting.getDirection());
            string dimension = memberSorting.getDimension().getId();
            // Built this way, preserveGrouping is always false; only the public constructor lets a
            // caller choose it.
            return new InaSortMember(direction, false, dimension, memberSorting.getPresentation());
        }

        public virtual IPolyPresentation getPresentation() {
            return presentation;
        }
    }
}
