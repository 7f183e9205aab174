/*
 * Turns off the first and last row and column emphasis of a PowerPoint table shape, so its table
 * style highlights no edge row or column.
 */
using Microsoft.Office.Interop.PowerPoint;
using System.Runtime.InteropServices;

namespace dramevel.ip.bi.pioneer.addins.ppt
{
	[ComVisible(false)]
	public class PaPptTableHelper
	{
		public void FormatTable(Shape cTableShape)
		{
			Table lTable = cTableShape.Table; 
			lTable.FirstCol = false;
			lTable.FirstRow = false;
			lTable.LastCol = false;
			lTable.LastRow = false;
		}//FormatTable()
	}
}
