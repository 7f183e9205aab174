/*
 * Holds, for a drillable object, its attributes and three presentation lists: hierarchy, dimension
 * and default result set. Lookups by PolyPresentationType pick one presentation from the hierarchy
 * or dimension list. The general getPresentation takes the list to choose from as an argument.
 * Default text presentations for dimension and hierarchy are mutable state with paired getters and
 * setters. The attribute type is a generic parameter bounded by IPolyAttribute, kept only in the
 * Signature attribute.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.api
{
	[IKVM.Attributes.Signature("<AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;>Ljava/lang/Object;")]
	public interface IInaAttributesAndPresentationsOfDrillable {
		 
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;")]
		java.util.List getHierarchyPresentations();

		 
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;")]
		java.util.List getDimensionPresentations();

		 
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;")]
		java.util.List getDefaultResultSetPresentations();

		 
		[IKVM.Attributes.Signature("()Ljava/util/List<TAttributeT;>;")]
		java.util.List getAttributes();

		 
		/// <summary>
		/// Selects from the hierarchy presentations by type; getDimensionPresentation does the same
		/// for the dimension presentations.
		/// </summary>
		dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation getHierarchyPresentation(dramevel.ip.bi.bics.poly.api.types.PolyPresentationType ppt);

		 
		dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation getDimensionPresentation(dramevel.ip.bi.bics.poly.api.types.PolyPresentationType ppt);

		 
		/// <summary>
		/// Because the candidate list is passed in explicitly, the same selection works for
		/// hierarchy, dimension or default result set presentations.
		/// </summary>
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/api/types/PolyPresentationType;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;)Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;")]
		dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation getPresentation(dramevel.ip.bi.bics.poly.api.types.PolyPresentationType ppt, java.util.List l);

		 
		dramevel.ip.bi.bics.poly.api.types.PolyPresentationType getDefaultTextPresentation();

		 
		dramevel.ip.bi.bics.poly.api.types.PolyPresentationType getDefaultHierarchyTextPresentation();

		 
		/// <summary>
		/// Sets the value later returned by getDefaultTextPresentation. The hierarchy default has
		/// its own setter and getter.
		/// </summary>
		void setDefaultTextPresentation(dramevel.ip.bi.bics.poly.api.types.PolyPresentationType ppt);

		 
		void setDefaultHierarchyTextPresentation(dramevel.ip.bi.bics.poly.api.types.PolyPresentationType ppt);
	}
}
