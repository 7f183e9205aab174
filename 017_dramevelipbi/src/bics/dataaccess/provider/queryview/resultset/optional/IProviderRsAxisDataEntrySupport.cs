/*
 * Extends IProviderRsDataEntrySupport with two axis-level members: one returns a list, and the
 * other creates a single IProviderRsAxisTuple.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport" })]
	public interface IProviderRsAxisDataEntrySupport : global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport
	{
		// The Signature attribute records IProviderRsAxisTuple as the list's Java element type,
		// which the raw java.util.List return type does not show.
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IProviderRsAxisTuple;>;")]
		global::java.util.List getDataEntryTuples();

		global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple createDataEntryTuple();
	}
}
