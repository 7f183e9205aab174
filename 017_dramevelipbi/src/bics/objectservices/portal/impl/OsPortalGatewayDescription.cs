/*
 * Describes the portal gateway service to the base service framework by passing that service's
 * type key, IOsPortalGateway.SERVICE_TYPE, to the base description; it adds no state or behavior
 * of its own.
 */
namespace dramevel.ip.bi.bics.objectservices.portal.impl
{
	using BaseServiceDescription = dramevel.ip.bi.@base.application.service.@base.BaseServiceDescription;
	[IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/service/base/BaseServiceDescription<Lcom/sap/ip/bi/bics/objectservices/portal/IOsPortalGateway;>;Lcom/sap/ip/bi/bics/objectservices/portal/IOsPortalGatewayDescription;")]
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.objectservices.portal.IOsPortalGatewayDescription"})]
	public class OsPortalGatewayDescription : BaseServiceDescription, IOsPortalGatewayDescription
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OsPortalGatewayDescription() : base(IOsPortalGateway.SERVICE_TYPE)
		{
		}
	}

}
