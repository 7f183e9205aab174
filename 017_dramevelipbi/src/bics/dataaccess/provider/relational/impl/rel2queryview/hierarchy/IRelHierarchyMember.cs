/*
 * Extends IRelCharacteristicMemberBase with hierarchy position: a boolean hasParent check, a
 * parent getter typed as IRelHierarchyMember, and an int index on the level.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRelCharacteristicMemberBase" })]
	public interface IRelHierarchyMember : global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRelCharacteristicMemberBase, global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRelInfoObjectMemberBase, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase
	{
		bool hasParent();

		// The new modifier hides an inherited getParent. Callers typed as IRelHierarchyMember get
		// this narrower return type, while callers typed as the inherited interface still call the
		// hidden member, which needs its own implementation.
		new global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.IRelHierarchyMember getParent();

		int getIndexOnLevel();
	}
}
