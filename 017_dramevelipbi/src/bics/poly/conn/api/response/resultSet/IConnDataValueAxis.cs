/*
 * Gives data cells by two indices, built through a cell factory the caller supplies, and reports
 * the axis size.
 */
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.resultSet;
using dramevel.ip.bi.bics.poly.conn.api.factory;

namespace dramevel.ip.bi.bics.poly.conn.api.response.resultSet {
	public interface IConnDataValueAxis {

		/// <summary>
		/// The Java form returns the factory's type T, bounded by IPolyDataCell.
		/// </summary>
		[Signature("<T::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>(IILcom/sap/ip/bi/bics/poly/conn/api/factory/IConnDataCellFactory<TT;>;)TT;")]
		IPolyDataCell getDataValue(int index1, int index2, IConnDataCellFactory icdcf);
		
		int size();

	}
}
