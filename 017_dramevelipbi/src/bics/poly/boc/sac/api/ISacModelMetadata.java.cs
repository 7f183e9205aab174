/*
 * Base metadata for a model: name, description, id, data source, and a Set of supported SacFeature
 * values.
 */
namespace dramevel.ip.bi.bics.poly.boc.sac.api
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	public interface ISacModelMetadata
	{
		string getName();

		string getDescription();

		string getId();

		dramevel.ip.bi.bics.poly.boc.sac.api.ISacModelDataSource getDataSource();

		[Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/boc/sac/api/SacFeature;>;")]
		java.util.Set getSupportedFeatures();
	}

}
