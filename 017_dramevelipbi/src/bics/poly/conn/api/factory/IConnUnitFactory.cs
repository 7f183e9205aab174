/*
 * Builds an IPolyUnitDefinition from a unit type, a position, a sign, an ISO-code flag, a decimal
 * count and a metadata hash code. IConnMeasureSetup receives this factory when it builds measures.
 */
using System;
using dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting;
using dramevel.ip.bi.bics.poly.api.types;

namespace dramevel.ip.bi.bics.poly.conn.api.factory {
	
	public interface IConnUnitFactory {

		IPolyUnitDefinition newUnitDefinition(PolyUnitType put, PolyUnitPosition pup, String unitSign, bool isoCode, int numDecimals, int metadataHashCode);
		
	}
}
