using IKVM.Attributes;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants;


namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix
{
	/// <summary>
	/// A row or column of the virtual matrix. The type, the bound id and the bound index together
	/// identify the line. For the bubble type the index is limited to 0, 1 or 2, so code indexing
	/// bubble lines must stay within that range.
	/// </summary>
	[Implements(new[] { "dramevel.ip.bi.base.application.display.attributes.IAttributeIsSelectable", "dramevel.ip.bi.base.application.display.matrix.IMxGridLine" })]
	public interface IVirtualLine : IAttributeIsSelectable, IMxGridLine, dramevel.ip.bi.@base.application.display.list.ILineElementBase, dramevel.ip.bi.@base.application.display.list.ILineElement, IAttributeIsSelected, IAttributeIsFocused
	{
		
		

		/**
		 * get the type of line
		 * @return - LineType - dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants.LineType
		 */
	    LineType getType();

		/**
		 * get a string that distinguishes the types. Series, Column and Bubble.
		 * @return - string that distinguishes these... 
		 */
		string getTypeBoundId();

		/**
		 * get an index.  if bubble then it is 0, 1 or 2.
		 * @return - the index
		 */
		int getTypeBoundIndex();

	} // interface IVirtualLine
}
