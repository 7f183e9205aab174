/*
 * Declares getter and setter pairs for a clipped area's vertical and horizontal positions and its
 * maximum visible scrollable rows and columns.
 */
using java;
using java.lang;
using java.util;
namespace dramevel.ip.bi.@base.application.display.attributes
{
    public interface IAttributeClipping
	{
        /// <summary>
        /// Negative sentinel, distinct from any zero or positive position or count.
        /// </summary>
        public const int FULL = -1;
		void setVerticalPosition(int i);
		int getVerticalPosition();
		void setHorizontalPosition(int i);
		int getHorizontalPosition();
		void setMaxVisibleScrollableRows(int i);
		int getMaxVisibleScrollableRows();
		void setMaxVisibleScrollableColumns(int i);
		int getMaxVisibleScrollableColumns();
	}
}
