using System.Runtime.CompilerServices;

using IKVM.Attributes;

using pritatix;

namespace dramevel.ip.bi.@base.application.display.matrix
{
	public interface IMxGridDimension
	{
		int getRowCount();

		int getColumnCount();

		int getFixedRowsCount();

		int getFixedColumnsCount();
	}
}
