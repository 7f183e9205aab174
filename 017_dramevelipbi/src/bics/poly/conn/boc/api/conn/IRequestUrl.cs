/*
 * Returns a URL string for a purpose string, compare IInaRequest.getPurpose.
 */
using System;

namespace dramevel.ip.bi.bics.poly.conn.boc.api.conn {

	public interface IRequestUrl {

		String getUrl(String purpose);

	}
}
