namespace dramevel.ip.bi.bics.poly.ina.res.api
{
	/// <summary>
	/// Lists the hierarchies of a drillable object and also provides a default hierarchy.
	/// </summary>
	public interface IInaHierarchiesOfDrillable {
		 
		dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy getDefaultHierarchy();

		 
		[IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;>;")]
		java.util.List getHierarchies();
	}
}
