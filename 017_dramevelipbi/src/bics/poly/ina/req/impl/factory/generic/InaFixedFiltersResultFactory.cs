/*
 * Specializes the generic result factory for fixed filter lists. The constructor passes the
 * filters and the selection capability straight to the base class, and the two overrides answer
 * the base class's per-filter questions with constants. As a result, no filter is tied to a
 * hierarchy and every filter value is typed as a string.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic {
    [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/generic/AbstractInaResultFactory<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyFilterList;>;")]
    public class InaFixedFiltersResultFactory : dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.AbstractInaResultFactory {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyFilterList;>;Lcom/sap/ip/bi/bics/poly/ina/api/IInaSelectionCapability;)V")]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)154, (byte)104 })]
        public InaFixedFiltersResultFactory(java.util.List polyFilters, dramevel.ip.bi.bics.poly.ina.api.IInaSelectionCapability inaSelectionCapability) : base(polyFilters, inaSelectionCapability) {
        }
        protected internal override string getHierachyId(dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list.IPolyFilterList filter) {
            // Null for every filter passed in, whatever its content, so no hierarchy id is ever
            // supplied.
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)23)]
        protected internal override dramevel.ip.bi.bics.poly.api.types.PolyValueType getPolyValueType(dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list.IPolyFilterList filter) {
            // The same string type is returned for every filter, regardless of the values it
            // holds.
            return dramevel.ip.bi.bics.poly.api.types.PolyValueType.STRING;
        }
    }
}
