/*
 * A member of a characteristic. Besides the inherited member values, it returns its
 * IProviderDtAttributeMember for a given attribute.
 */
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember"
	})]
	public interface IProviderDtCharacteristicMember : IProviderDtInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject
	{
		IProviderDtAttributeMember getAttributeMember(IProviderDtAttribute ipda);
	}
}
