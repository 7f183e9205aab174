/*
 * Answers whether a given CapabilityBase is supported and lists the supported capabilities.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.@base
{
	public interface IProviderCapability
	{
		bool supports(dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase cb);
		/// <summary>
		/// The list is a raw java.util.List with no Signature attribute, so its element type is not
		/// recorded.
		/// </summary>
		java.util.List getSupportedCapabilities();
	}
}
