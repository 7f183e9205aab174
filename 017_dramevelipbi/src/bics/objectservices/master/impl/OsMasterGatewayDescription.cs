/*
 * Fixes the service type of the base system description to IOsMasterGateway.SERVICE_TYPE.
 */
namespace dramevel.ip.bi.bics.objectservices.master.impl
{
	public class OsMasterGatewayDescription : dramevel.ip.bi.@base.application.service.@base.BaseSystemServiceDescription, IOsMasterGatewayDescription
	{
		public OsMasterGatewayDescription()
			: base(IOsMasterGateway.SERVICE_TYPE)
		{
		}
	}
}
