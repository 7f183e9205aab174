/*
 * Extends the model metadata with categories, technical query variable names, a type, creation and
 * modification times, and an owner. Categories come as a Set of SacCategory, so each category
 * appears at most once.
 */
namespace dramevel.ip.bi.bics.poly.boc.sac.api
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	[Implements(new string[]{"dramevel.ip.bi.bics.poly.boc.sac.api.ISacModelMetadata"})]
	public interface ISacModelDetail : dramevel.ip.bi.bics.poly.boc.sac.api.ISacModelMetadata
	{
		[Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/boc/sac/api/SacCategory;>;")]
		java.util.Set getCategories();

		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		java.util.List getTechnicalQueryVariables();

		dramevel.ip.bi.bics.poly.boc.sac.api.SacType getType();

		java.util.Date getCreatedTime();

		java.util.Date getModifiedTime();

		string getOwner();
	}

}
