/*
 * Creates dimensions and their attributes for the type parameters DimensionT and AttributeT, and
 * returns an ancillary factory. newDimension takes a list of AttributeT, the same type
 * newAttribute returns. Attributes made by newAttribute can therefore be passed straight into
 * newDimension.
 */
namespace dramevel.ip.bi.bics.poly.conn.api.factory
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
 
	[Signature("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;>Ljava/lang/Object;")]
	public interface IConnDimensionFactory
	{
		/// <summary>
		/// Parameters in order: two strings, a value type, a semantic value type, two lists and a
		/// presentation type. The Signature shows both lists as wildcards over IPolyPresentation,
		/// so a list of any presentation subtype fits.
		/// </summary>
		[Signature("(Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;Lcom/sap/ip/bi/bics/poly/api/types/PolySemanticValueType;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;Lcom/sap/ip/bi/bics/poly/api/types/PolyPresentationType;)TAttributeT;")]
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyAttribute newAttribute(string s1, string s2, dramevel.ip.bi.bics.poly.api.types.PolyValueType pvt, dramevel.ip.bi.bics.poly.api.types.PolySemanticValueType psvt, java.util.List l1, java.util.List l2, dramevel.ip.bi.bics.poly.api.types.PolyPresentationType ppt);

		dramevel.ip.bi.bics.poly.api.factory.IPolyInfoObjectAncillaryFactory getAncillaryFactory();

		/// <summary>
		/// Seventeen parameters, starting with the same four as newAttribute. According to the
		/// Signature, l1 holds AttributeT; l2, l3 and l5 hold presentations; l4 holds hierarchies;
		/// l6 holds PolyVariableSelectionCapability; l7 holds PolyResultAggregationType; and l8
		/// holds PolyReadMode, next to the single read mode prm. All eight are raw java.util.List,
		/// so swapping two lists still compiles; keep this order.
		/// </summary>
		[Signature("(Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;Lcom/sap/ip/bi/bics/poly/api/types/PolySemanticValueType;Ljava/util/List<+TAttributeT;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;Lcom/sap/ip/bi/bics/poly/api/types/PolyPresentationType;Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyVariableSelectionCapability;>;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyResultAggregationType;>;ZLcom/sap/ip/bi/bics/poly/api/types/PolyReadMode;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyReadMode;>;)TDimensionT;")]
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension newDimension(string s1, string s2, dramevel.ip.bi.bics.poly.api.types.PolyValueType pvt, dramevel.ip.bi.bics.poly.api.types.PolySemanticValueType psvt, java.util.List l1, java.util.List l2, java.util.List l3, dramevel.ip.bi.bics.poly.api.types.PolyPresentationType ppt, dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy iph, java.util.List l4, java.util.List l5, dramevel.ip.bi.bics.poly.api.util.PolyAxis pa, java.util.List l6, java.util.List l7, bool b, dramevel.ip.bi.bics.poly.api.types.PolyReadMode prm, java.util.List l8);
	}

}
