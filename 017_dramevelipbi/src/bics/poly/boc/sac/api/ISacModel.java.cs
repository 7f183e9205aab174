/*
 * Gives access to a model's detail and its list of IVersion objects. It also creates a
 * version-operation factory from a string argument.
 */
namespace dramevel.ip.bi.bics.poly.boc.sac.api
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	public interface ISacModel
	{
		dramevel.ip.bi.bics.poly.boc.sac.api.ISacModelDetail getModelDetail();

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/boc/sac/api/IVersion;>;")]
		java.util.List getVersions();

		dramevel.ip.bi.bics.poly.boc.sac.api.IVersionOperationFactory newVersionOperationFactory(string s);
	}

}
