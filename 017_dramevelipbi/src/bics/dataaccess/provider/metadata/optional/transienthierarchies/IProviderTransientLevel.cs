/*
 * Level of a level-based transient hierarchy: a number, a text, and one grouping element, with a
 * factory taking a GroupingElementType.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies
{
	public interface IProviderTransientLevel
	{
		IProviderGroupingElement createGroupingElement(IProviderGroupingElement.GroupingElementType ipgeget);
		
		void setGroupingElement(IProviderGroupingElement ipge);
		
		IProviderGroupingElement getGroupingElement();
		
		void setLevelText(string s);
		
		string getLevelText();
		
		void setLevelNumber(int i);
		
		int getLevelNumber();
	}
}
