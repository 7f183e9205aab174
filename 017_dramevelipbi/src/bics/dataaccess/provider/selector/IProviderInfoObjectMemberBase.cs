/*
 * Base member contract: a MemberType and the IProviderInfoObject that the member reports.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector
{
	public interface IProviderInfoObjectMemberBase
	{
		global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType();

		global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject getInfoObject();
	}
}
