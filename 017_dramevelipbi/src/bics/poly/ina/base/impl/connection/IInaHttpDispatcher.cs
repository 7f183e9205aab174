/*
 * Sends requests over HTTP through an IHttp and a connection callback, and getUrl gives the
 * dispatcher's URL string. fetch sends a raw body with the chosen HttpMethod and returns the
 * IHttpResponse. fetchJs sends a list of IInaRequest and returns a list of IJsonObject, while
 * postAndCheckJs posts one request and returns one JSON object.
 */
using System;
using java.util;
using dramevel.ip.bi.bics.http.api;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.ina.req.api;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.ina.@base.impl.connection {

	public interface IInaHttpDispatcher {

		String getUrl();

		IHttpResponse fetch(IHttp ih, IPolyConnectionCallback ipcc, String url, String body, HttpMethod hm, PolyRequestType prt);
		
		[Signature("(Lcom/sap/ip/bi/bics/http/api/IHttp;Lcom/sap/ip/bi/bics/poly/api/factory/IPolyConnectionCallback;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaRequest;>;Lcom/sap/ip/bi/bics/poly/api/types/PolyRequestType;)Ljava/util/List<Lcom/sap/ip/bi/bics/json/api/IJsonObject;>;")]
		List fetchJs(IHttp ih, IPolyConnectionCallback ipcc,List l,PolyRequestType prt);

		IJsonObject postAndCheckJs(IHttp ih, IPolyConnectionCallback ipcc, IInaRequest iir);

	}
}
