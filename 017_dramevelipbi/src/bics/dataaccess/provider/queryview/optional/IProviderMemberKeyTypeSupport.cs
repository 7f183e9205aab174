/*
 * Supplies the MemberKeyType used for member keys.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderMemberKeyTypeSupport
	{
		dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType getKeyType();
	}
}
