/*
 * Describes the runtime environment service by tying the shared base service description to the
 * service type constant declared on IRuntimeEnvironmentService; all further behaviour is inherited
 * from BaseServiceDescription.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.@base.application.environment.impl
{
	[SignatureAttribute("Lcom/sap/ip/bi/base/application/service/base/BaseServiceDe" +
		"scription<Lcom/sap/ip/bi/base/application/environment/IRuntimeEnvironmentServic" +
		"e;>;Lcom/sap/ip/bi/base/application/environment/IRuntimeEnvironmentServiceDes" +
		"cription;")]
	[ImplementsAttribute(new string[] {
			"dramevel.ip.bi.base.application.environment.IRuntimeEnvironmentServiceDescripti" +
			"on"})]
	public class RuntimeEnvironmentServiceDescription : 
		dramevel.ip.bi.@base.application.service.@base.BaseServiceDescription
		, dramevel.ip.bi.@base.application.environment.IRuntimeEnvironmentServiceDescription
	{
		 // Takes no arguments and always hands IRuntimeEnvironmentService.SERVICE_TYPE to the base
		 // constructor, so every instance describes that one service type.
		 [MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] {159, 159, 107})]
		public RuntimeEnvironmentServiceDescription()
			: base(dramevel.ip.bi.@base.application.environment.IRuntimeEnvironmentService
				.SERVICE_TYPE)
		{
		}
	}
}
