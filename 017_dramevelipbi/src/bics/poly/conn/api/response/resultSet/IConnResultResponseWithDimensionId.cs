/*
 * Adds a dimension id string to a result response; everything else comes from IConnResultResponse.
 */
using System;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.conn.api.response.resultSet {
	
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse" })]
	public interface IConnResultResponseWithDimensionId : IConnResultResponse {

		String getDimensionId();

	}
}
