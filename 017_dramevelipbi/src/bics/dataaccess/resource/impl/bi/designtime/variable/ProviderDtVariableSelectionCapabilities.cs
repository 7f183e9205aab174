/*
 * Design-time variable selection capabilities built by the inherited rules, passing the variable's
 * own metadata as the characteristic metadata too, so NO_MASTER_DATA is read from it.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.variable
{
	internal sealed class ProviderDtVariableSelectionCapabilities : dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor.ProviderVariableSelectionCapabilities, dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSelectionCapabilities
	{
		
		internal ProviderDtVariableSelectionCapabilities(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure metaData) : base(metaData, metaData)
		{
		}
	}
}
