/*
 * A result-set member that also carries an untyped value object.
 */
using System;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.conn.api.response.resultSet {
	
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnRsMember" })]
	public interface IConnRsMemberValue : IConnRsMember {

		Object getValue();

	}
}
