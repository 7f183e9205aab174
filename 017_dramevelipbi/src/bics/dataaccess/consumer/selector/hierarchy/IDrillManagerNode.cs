/*
 * Describes one node of a drill-manager tree that is bound to a session. It knows its name, its
 * IDrillManager, its parent and its children, and it wraps an ICharacteristicMember. Its drill
 * state can be read and set, or it can be drilled to an int level, and it reports a display level
 * and a validity flag. Children come as an iterator, a read-only list, or a list taking two ints.
 * The subtree is available as a size, a list, or a lookup by name or by member.
 */
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.session;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy
{
	[ImplementsAttribute(new string[] {
		"dramevel.ip.bi.base.application.base.IObject",
		"dramevel.ip.bi.base.service.session.ISessionBoundObject"})]
	public interface IDrillManagerNode : global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		string getName();

		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManager getDrillManager();

		bool isValid();

		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember getCharacteristicMember();

		int getDisplayLevel();

		global::dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState getDrillState();

		void setDrillState(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState hds);

		void drillToLevel(int i);

		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode getParent();

		int countChildren();

		// countChildren returns an int, while getChildren and the getChildrenList overloads return
		// an iterator and lists whose signatures record IDrillManagerNode elements.
		[SignatureAttribute("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/hierarchy/IDrillManagerNode;>;")]
		global::java.util.Iterator getChildren();

		[SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/hierarchy/IDrillManagerNode;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getChildrenList();

		[SignatureAttribute("(II)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/hierarchy/IDrillManagerNode;>;")]
		global::java.util.List getChildrenList(int i1, int i2);

		int getSubtreeSize();

		[SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/hierarchy/IDrillManagerNode;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSubtreeList();

		// One of two lookups within the subtree, by string or by ICharacteristicMember, each
		// returning a single IDrillManagerNode.
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode getSubTreeNode(string s);

		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode getSubTreeNode(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember icm);
	}
}
