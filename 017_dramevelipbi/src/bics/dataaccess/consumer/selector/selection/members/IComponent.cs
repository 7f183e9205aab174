/*
 * Declares a member-level selection component tied to an IInfoObject. It answers containment
 * questions for IInfoObjectMember values and whether it selects a single member or only single
 * members, and returns that member or a list of them. It can copy content from another IComponent,
 * validate itself against an ISelectionCapabilities object with two flags, and report a minimum
 * level.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent",
		"dramevel.ip.bi.base.application.base.IInputEnabled",
		"dramevel.ip.bi.base.service.xml.IStateSerializer"})]
	public interface IComponent : dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent, dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter
	{
		// Three containsMember overloads take the member alone, the member with a bool flag, or
		// the member with a flag and a string; implementations decide what the flag and the string
		// change.
		bool containsMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember iiom, bool b);
		bool isSingleMemberSelection();
		bool isOnlySingleMembersSelection(bool b);
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getSingleMember();
		bool isSingleMemberSelection(bool b);
		bool containsMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember iiom);
		// The Signature attribute records the list's element type as IInfoObjectMember.
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;")]
		java.util.List getSingleMembers();
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject getInfoObject();
		bool containsMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember iiom, bool b, string s);
		int getMinimumLevel();
		bool copyContent(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent ic);
		bool copyContent(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent ic, bool b);
		bool validate(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISelectionCapabilities isc, bool b1, bool b2);
		// The lowercase equals is an interface member of its own, separate from .NET's Equals, so
		// implementers must provide it explicitly.
		bool equals(object o);
	}
}
