/*
 * Turns a string into an IPolyQueryId; IConnResultResponse takes one to build its source list.
 */
using System;
using dramevel.ip.bi.bics.poly.api.query;

namespace dramevel.ip.bi.bics.poly.conn.api.factory {
	
	public interface IConnQueryIdFactory {

		IPolyQueryId getId(String id);
		
	}
}
