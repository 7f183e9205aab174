/*
 * One cell of a new input line, giving its column and row, its text, the member it resolves to,
 * and whether it has error styling.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

namespace dramevel.ip.bi.pioneer.core.utils
{
	public interface INewLineCellInfo
	{
		int Column { get; }

		int Row { get; }

		String Text { get; }

		IQvCharacteristicMember Member { get; }

		bool HasErrorStyle { get; }
	}
}
