/*
 * Provisions the poly service gateway by handing out the connection factory held by the shared
 * BoclyServiceGateway instance. The second method returns that same factory under the general
 * IPolyService return type, so code calling through the base class gets it too.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.service.boc.service
{
	[IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/poly/service/base/service/AbstractProvisionedServiceGateway<Lcom/sap/ip/bi/bics/poly/api/connection/IPolyConnectionFactory;>;Lcom/sap/ip/bi/bics/poly/api/service/IPolyServiceGateway<Lcom/sap/ip/bi/bics/poly/api/connection/IPolyConnectionFactory;>;")]
	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.poly.api.service.IPolyServiceGateway" })]
	public class ProvisionedBoclyServiceGateway : dramevel.ip.bi.bics.poly.service.@base.service.AbstractProvisionedServiceGateway, dramevel.ip.bi.bics.poly.api.service.IPolyServiceGateway {
		
		[LineNumberTable(new byte[] { 159, 154, 107 })]
		public virtual dramevel.ip.bi.bics.poly.api.connection.IPolyConnectionFactory instantiateService() {
			// No new factory is created here; the result is whatever the shared INSTANCE returns
			// from getService on each call.
			global::dramevel.ip.bi.bics.poly.api.connection.IPolyConnectionFactory boclyServiceGateway = global::dramevel.ip.bi.bics.poly.impl.boc.service.BoclyServiceGateway.INSTANCE.getService();
			return boclyServiceGateway;
		}
		
		[LineNumberTable(8)]
		public ProvisionedBoclyServiceGateway() {
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[LineNumberTable(1)]
		[NameSig("instantiateService", "()Ldramevel.ip.bi.bics.poly.api.service.IPolyService;")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected internal override global::dramevel.ip.bi.bics.poly.api.service.IPolyService __nf614c51e9f7f91dbd66685c1() {
			// Forwards to instantiateService so both signatures yield the same factory.
			return this.instantiateService();
		}
	}
}
