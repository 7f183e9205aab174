/*
 * A selection holding one IRelationalMember, read through get and written through set. With
 * IRelationalSelectionList, it is one of the two IRelationalSelection subtypes declared here.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections.IRelationalSelection" })]
	public interface IRelationalSingleMember : global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections.IRelationalSelection
	{
		global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember get();

		void set(global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember irm);
	}
}
