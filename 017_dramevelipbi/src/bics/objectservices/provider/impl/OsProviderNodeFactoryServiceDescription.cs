/*
 * A service description for the provider node factory service. It passes that service's
 * SERVICE_TYPE constant to BaseServiceDescription and adds nothing else.
 */
using dramevel.ip.bi.@base.application.service.@base;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.objectservices.provider.impl
{
	[Implements(new string[] { "dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeFactoryServiceDescription" })]
	[Signature("Lcom/sap/ip/bi/base/application/service/base/BaseServiceDescription<Lcom/sap/ip/bi/bics/objectservices/provider/IOsProviderNodeFactoryService;>;Lcom/sap/ip/bi/bics/objectservices/provider/IOsProviderNodeFactoryServiceDescription;")]
	public class OsProviderNodeFactoryServiceDescription : BaseServiceDescription, dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeFactoryServiceDescription, dramevel.ip.bi.@base.application.service.IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		// Every instance gets the same service type from the constant, so no caller-supplied value
		// affects what it describes.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 160, 107 })]
		public OsProviderNodeFactoryServiceDescription()
			: base(dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeFactoryService.SERVICE_TYPE)
		{
		}
	}
}
