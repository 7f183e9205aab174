/*
 * Declares what every part of a selection shares: a ComponentType from getType, display strings in
 * four overloads, and copyContent from another component with a bool result.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.selection
{
	public interface ISelectionComponent
	{
		dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType();
		string getDisplayString();
		string getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType pt);
		string getDisplayString(bool b);
		string getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType pt, bool b);
		bool copyContent(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent isc);
	}
}
