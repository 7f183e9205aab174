/*
 * Describes the query service relation service to the base service framework: a
 * BaseServiceDescription whose only setting is the service type it passes to its base.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.servicerelation;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.servicerelation
{
	[Signature("Lcom/sap/ip/bi/base/application/service/base/BaseServiceDescription<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/servicerelation/IQueryServiceRelation;" + ">;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/servicerelation/IQueryServiceRelationDescription;")]
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.selector.servicerelation.IQueryServiceRelationDescription"
	})]
	public class QueryServiceRelationDescription : BaseServiceDescription, IQueryServiceRelationDescription, dramevel.ip.bi.@base.application.service.IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		// Takes no arguments and fixes the service type to the constant declared on
		// IQueryServiceRelation, so every instance describes that same type and keeps no other
		// state.
		[LineNumberTable(new byte[]{159, 158, 107}), MethodImpl(MethodImplOptions.NoInlining)]
		public QueryServiceRelationDescription() : base(IQueryServiceRelation.SERVICE_TYPE)
		{
		}
	}
}
