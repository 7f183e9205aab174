/*
 * Supplies a provisioned service gateway whose service is the connection factory held by the
 * shared BwlyServiceGateway instance.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using IKVM.Attributes;
using IKVM.Runtime;
using java;
using dramevel.ip.bi.bics.poly.api.connection;
using dramevel.ip.bi.bics.poly.api.service;
using dramevel.ip.bi.bics.poly.impl.bw.service;
using dramevel.ip.bi.bics.poly.service.@base.service;
namespace dramevel.ip.bi.bics.poly.service.bw.service
{
	[Implements(new string[] {
		"dramevel.ip.bi.bics.poly.api.service.IPolyServiceGateway"
	})]
	[Signature("Lcom/sap/ip/bi/bics/poly/service/base/service/AbstractProvisionedServiceGateway<Lcom/sap/ip/bi/bics/poly/api/connection/IPolyConnectionFactory;>;Lcom/sap/ip/bi/bics/poly/api/service/IPolyServiceGateway<Lcom/sap/ip/bi/bics/poly/api/connection/IPolyConnectionFactory;>;")]
	public class ProvisionedBwlyServiceGateway : AbstractProvisionedServiceGateway, IPolyServiceGateway
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(8)]
		public ProvisionedBwlyServiceGateway()
		{
		}

		// Keeps no factory of its own: each call delegates to
		// BwlyServiceGateway.INSTANCE.getService(), so which factory comes back is decided there.
		[LineNumberTable(12)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPolyConnectionFactory instantiateService()
		{
			return BwlyServiceGateway.INSTANCE.getService();
		}

		// Bridge that satisfies the base class's IPolyService-typed method by forwarding to
		// instantiateService. A subclass that overrides instantiateService therefore also changes
		// what base-class callers receive.
		[NameSig("instantiateService", "()Ldramevel.ip.bi.bics.poly.api.service.IPolyService;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override IPolyService __nf614c51e9f7f91dbd66685c1()
		{
			return instantiateService();
		}
	}
}
