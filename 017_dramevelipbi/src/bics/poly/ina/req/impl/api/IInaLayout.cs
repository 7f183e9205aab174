/*
 * Describes the layout part of a request: dimensions per axis, filters in three separate lists
 * (fixed, dynamic, measure), variables, sortings, planned values, a condition and a measure
 * structure. It extends IInaBaseRequest, so capability checks are available wherever a layout is
 * used. Collections come back as untyped java.util.List, and the element type is kept only in the
 * Signature attribute above each method.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api
{
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaBaseRequest"})]
	public interface IInaLayout : dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaBaseRequest {
		 
		// Boxed Integer, so a missing limit can be expressed as null.
		java.lang.Integer getMaxDataCells();

		 
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilterStore;>;")]
		java.util.List getFixedFilters();

		 
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/variable/IInaVariable;>;")]
		java.util.List getVariables();

		 
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaDeltaDrill;>;")]
		java.util.List newDeltaDrills();

		 
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/sorting/IInaSortingDataCell;>;")]
		java.util.List getDataCellSortings();

		 
		// The element type is a wildcard over IPolyPlannedValue, so elements can be read as that
		// interface but nothing can be added in a type-safe way.
		[IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/planning/IPolyPlannedValue;>;")]
		java.util.List getPlannedValues();

		 
		bool showDataEntrySupportInformation();

		 
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilterStore;>;")]
		java.util.List getDynamicFilters();

		 
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilterStore;>;")]
		java.util.List getMeasureFilters();

		 
		// Dimensions are requested per PolyAxis. The wildcard list type allows reading
		// IInaDimension elements, but not adding to the list.
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;)Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaDimension;>;")]
		java.util.List getDimensions(dramevel.ip.bi.bics.poly.api.util.PolyAxis pa);

		 
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/sorting/IInaSortingMember;>;")]
		java.util.List getMemberSortings();

		 
		dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaCondition getCondition();

		 
		dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaMeasureStructure getMeasureStructure();

		 
		bool forceMeasuresToAxisNone();
	}
}
