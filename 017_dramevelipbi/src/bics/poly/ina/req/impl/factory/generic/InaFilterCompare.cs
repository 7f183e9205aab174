/*
 * Turns a comparison filter function into an AbstractInaFilter by unpacking its value, selection
 * type, operator and exclusion flag into the base constructor, together with the hierarchy id,
 * hierarchical filtering option and selection capability given by the caller.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic {
    using java;


    public class InaFilterCompare : dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.AbstractInaFilter {
        
        /// <summary>
        /// The third and fourth base arguments are always null for comparisons.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] {159, 152, 127, 5})]
        
        public InaFilterCompare(dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.compare.IPolyFilterCompare filterFunction, string hierarchyId, dramevel.ip.bi.bics.poly.api.types.PolyHierarchicalFilteringOption hierarchicalFilteringOption, dramevel.ip.bi.bics.poly.ina.api.IInaSelectionCapability inaSelectionCapability) : base(filterFunction.getValue(), filterFunction.getSelectionType(), null, null, filterFunction.getOperator(), filterFunction.isExcluding(), hierarchyId, hierarchicalFilteringOption, inaSelectionCapability) {
        }
    }
}
