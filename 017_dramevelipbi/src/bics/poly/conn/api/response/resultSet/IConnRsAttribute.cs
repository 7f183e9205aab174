/*
 * Names an attribute and returns an untyped member object for a position.
 */
using System;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.conn.api.response.resultSet {
	
	public interface IConnRsAttribute {

		String getName();
		
		Object getAttributeMember(int pos);

	}
}
