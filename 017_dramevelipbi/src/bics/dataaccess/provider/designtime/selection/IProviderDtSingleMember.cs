/*
 * A selection component holding one info object member, written with set and read back with get.
 */
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.provider.designtime.selection
{
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent"})]
	public interface IProviderDtSingleMember : IProviderDtComponent
	{
		void set(IProviderDtInfoObjectMember ipdiom);

		IProviderDtInfoObjectMember get();
	}

}
