/*
 * Common member contract: a name, a MemberType, an object key and a string value per Presentation.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess
{
	public interface IRelationalMember
	{
		string getName();

		global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType();

		object getObjectKey();

		string getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);
	}
}
