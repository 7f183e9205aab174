/*
 * Describes the service for relational queries. All behaviour comes from the base description with
 * variables, and the only thing this class adds is the service type it hands to that base. The
 * class has no state or methods of its own.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview
{
	[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceWithVariablesDescription<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IRelationalQuery;>;Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IRelationalServiceDescription;")]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.relational.IRelationalServiceDescription"
	})]
	public class RelServiceDescription : dramevel.ip.bi.@base.application.service.@base.BaseSystemServiceWithVariablesDescription, IRelationalServiceDescription, dramevel.ip.bi.@base.application.service.ISystemServiceWithVariablesDescription, dramevel.ip.bi.@base.application.service.ISystemServiceDescription, dramevel.ip.bi.@base.application.service.IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.application.service.IServiceWithVariablesDescription
	{
		// Passing IRelationalQuery.SERVICE_TYPE is what ties each instance to relational queries.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RelServiceDescription() : base(IRelationalQuery.SERVICE_TYPE)
		{
		}
	}
}
