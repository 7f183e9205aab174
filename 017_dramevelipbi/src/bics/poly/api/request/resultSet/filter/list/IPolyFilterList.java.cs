namespace dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	/// <summary>
	/// The root filter-list type: it exposes one list whose elements are
	/// IPolyFilterWithPresentation subtypes, according to its Signature.
	/// </summary>
	public interface IPolyFilterList
	{
		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/IPolyFilterWithPresentation;>;")]
		java.util.List getFilters();
	}

}
