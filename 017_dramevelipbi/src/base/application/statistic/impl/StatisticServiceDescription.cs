/*
 * Describes the statistic service by passing IStatisticService.SERVICE_TYPE to
 * BaseSystemServiceDescription, and declares IStatisticServiceDescription alongside the
 * system-service, service-description and session-bound interfaces. Everything beyond the
 * constructor is inherited from that base class.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.@base.application.statistic.impl
{
	[Signature("Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceDescription<Lcom/sap/ip/bi/base/application/statistic/IStatisticService;>;Lcom/sap/ip/bi/base/application/statistic/IStatisticServiceDescription;")]
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.application.statistic.IStatisticServiceDescription"
	})]
	public class StatisticServiceDescription : BaseSystemServiceDescription, IStatisticServiceDescription, ISystemServiceDescription, IServiceDescription, ISessionBoundObject
	{
		// Takes no arguments, so every instance describes the same service type.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159,
			159,
			107
		})]
		public StatisticServiceDescription() : base(IStatisticService.SERVICE_TYPE)
		{
		}
	}
}
