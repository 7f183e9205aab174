/*
 * Models one node of a hierarchy as a characteristic member that knows its node type, level and
 * owning hierarchy, and links upward through getParent and downward through getChildren.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy
{
	public interface IDtNode : dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristicMember {

    IDtNodeType getNodeType();

    string getNodeName();

    IDtHierarchy getHierarchy();

    IDtLevel getLevel();

    int getChildrenCount();

    dramevel.ip.bi.@base.application.@base.IUnmodifiableList getChildren();

    dramevel.ip.bi.@base.application.@base.IUnmodifiableList getChildren(int level);

    bool hasParent();

    IDtNode getParent();

	}
}
