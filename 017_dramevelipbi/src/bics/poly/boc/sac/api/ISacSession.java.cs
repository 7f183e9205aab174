/*
 * A session that lists the available models as metadata, opens one ISacModel from a string, and
 * exposes an IHttp.
 */
namespace dramevel.ip.bi.bics.poly.boc.sac.api
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	public interface ISacSession
	{
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/boc/sac/api/ISacModelMetadata;>;")]
		java.util.List getAvailableModels();

		dramevel.ip.bi.bics.poly.boc.sac.api.ISacModel newModel(string s);

		dramevel.ip.bi.bics.http.api.IHttp getHttp();
	}

}
