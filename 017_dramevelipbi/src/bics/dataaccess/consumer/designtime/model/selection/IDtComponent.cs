/*
 * Describes one part of a selection on an info object; single members, component lists, intervals
 * and ranges all extend it. getType reports the kind of component, and isSingleMemberSelection
 * tells whether getSingleMember applies. The component can be read and set through an input string
 * and turned into display text.
 */
using List = java.util.List;

using IDtInfoObject = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject;
using IDtInfoObjectMember = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember;

namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection
{
	public interface IDtComponent : dramevel.ip.bi.@base.application.@base.impl.IDestructible
	{
		bool isSingleMemberSelection();

		IDtInfoObject getInfoObject();

		IDtInfoObjectMember getSingleMember();
	
		dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType();

		bool isSingleMemberSelection(bool flag);

		bool isOnlySingleMembersSelection(bool flag);

		List getSingleMembers();

		bool hasInputString();

		string getInputString();

		/// <summary>
		/// Returns a bool, so the caller learns the outcome of setting the string.
		/// </summary>
		bool setInputString(string inputString);

		string getDisplayString();

		string getDisplayString(bool flag);
	}
}
