/*
 * A selection made of other selections. getSelections returns IRelationalSelection items, but add
 * takes an IRelationalMember, so what goes in is not typed like what comes out.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections.IRelationalSelection" })]
	public interface IRelationalSelectionList : global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections.IRelationalSelection
	{
		[global::IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/selections/IRelationalSelection;>;")]
		global::java.util.List getSelections();

		void add(global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember irm);
	}
}
