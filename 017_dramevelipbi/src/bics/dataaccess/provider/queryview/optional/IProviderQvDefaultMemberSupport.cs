/*
 * Supplies the default characteristic member for result-set access.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvDefaultMemberSupport
	{
		IProviderQvCharacteristicMember getDefaultMemberForResultSetAccess();
	}
}
