/*
 * Exposes what request building needs from a connection: client info, the set of InaCapabilityType
 * values, the IInaCapability object, HTTP access and the callback factory. The capability set and
 * the IInaCapability have the same types as the capability arguments of the IInaRequestFactory
 * methods.
 */
using java.util;
using dramevel.ip.bi.bics.http.api;
using dramevel.ip.bi.bics.poly.api.clientinfo;
using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.ina.req.api;
using dramevel.ip.bi.bics.poly.ina.req.api.type;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.ina.@base.impl.connection {

	public interface IInaConnection {

		IPolyClientInfo getClientInfo();

		[Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
		Set getCapabilities();

		IInaCapability getInaCapability();

		IHttp getHttp();

		IPolyConnectionCallback getCallbackFactory();

	}
}
