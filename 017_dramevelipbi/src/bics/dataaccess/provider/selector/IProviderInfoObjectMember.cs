/*
 * Typed value reads for a member: int, double, Date, time span, long and boolean getters, added to
 * the type and info-object getters from IProviderInfoObjectMemberBase.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.base.application.base.IObject", "dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase" })]
	public interface IProviderInfoObjectMember : global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase
	{
		int getInt();

		double getDouble();

		global::java.util.Date getDate();

		long getTimeSpan();

		long getLong();

		bool getBoolean();
	}
}
