using System;
using System.Collections.Generic;
using IKVM.Attributes;
using java;

using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
	
	/// <summary>
	/// The interface represents a sorting in a query view.
	/// </summary>
	public interface IQvSorting : dramevel.ip.bi.bics.dataaccess.consumer.selector.ISorting, IEventSource
	{
		/// <summary>
		/// Returns all tuples of the result set that are being used for sorting
		/// </summary>
		/// <returns>
		///             a modifiable list or empty if not supported
		/// </returns>
		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;")]
		dramevel.ip.bi.@base.application.@base.IModifiableList getSortByDataCellMemberContext();
		/// <summary>
		/// Redeclared with new to narrow the sorting's data cell to IQvDataCell. setSortByDataCell
		/// sets it.
		/// </summary>
		new IQvDataCell getDataCell();
		void setSortByDataCell(IQvDataCell dataCell);
		/// <summary>
		/// Lists the sort directions allowed for the given sorting type.
		/// </summary>
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/Sorting$Type;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Sorting$Direction;>;")]
		java.util.List getSupportedDirectionsForType(dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type type);
	}
}
