/*
 * Reports row and column counts and how many rows and columns are fixed.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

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
