/*
 * A request with a type and a purpose string, plus a method that builds a new IJsonObject for it.
 */
using System;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.ina.req.api.type;

namespace dramevel.ip.bi.bics.poly.ina.req.api {
	public interface IInaRequest{
	
		InaRequestType getType();
		
		String getPurpose();
		
		IJsonObject newJson();
	
	}
}
