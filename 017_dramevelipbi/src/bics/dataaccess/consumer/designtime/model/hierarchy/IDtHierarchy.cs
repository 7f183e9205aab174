/*
 * Describes a hierarchy at design time as a tree of IDtNode objects arranged in IDtLevel levels,
 * which can be walked from the root nodes down through children or read level by level through
 * getLevels and getNodes. It takes name, version and active state from IDtHierarchyBase, and
 * member access and capability queries from its other base types. Validity dates, time dependence
 * and the initial drill level are reported beside the tree.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy
{
	public interface IDtHierarchy :
		dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMemberAccessor, dramevel.ip.bi.@base.application.@base.IObject,
		dramevel.ip.bi.bics.dataaccess.consumer.designtime.IDtObjectWithCapabilities
		, IDtHierarchyBase
	{

    // The node types of the hierarchy in an unmodifiable list.
    dramevel.ip.bi.@base.application.@base.IUnmodifiableList getNodeTypes();

    string getHierarchyName();
    java.util.Date getValidFrom();
    java.util.Date getValidTo();

    IDtLevel getMaximumLevel();

    int getInitialDrillLevel();

    bool isTimeDependent();

    bool hasValidityTimeSpan();

    bool supportsNoneUniqueLeaves();

    dramevel.ip.bi.@base.application.@base.IUnmodifiableList getLevels();

    IDtNode getNode(string nodeName);

    dramevel.ip.bi.@base.application.@base.IUnmodifiableList getRootNodes();

    dramevel.ip.bi.@base.application.@base.IUnmodifiableList getNodes(int level);

    IDtMemberAccessSorting getMemberAccessSorting();

	}
}
