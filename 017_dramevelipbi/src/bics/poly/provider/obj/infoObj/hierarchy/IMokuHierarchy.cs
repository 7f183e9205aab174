/*
 * Declares the provider-side hierarchy, merging provider query-view, metadata and selector
 * hierarchy interfaces with the poly API hierarchy, member access and presentation support. A
 * hierarchy links back to its owning drillable through a getter and setter pair. It reaches its
 * levels through getLevel, and each IMokuLevel can in turn return its IMokuHierarchy.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	public interface IMokuHierarchy :
		dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHierarchy,
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuMemberAccessor,
		dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy,
		dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy,
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable,
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchyAncestorsPathSupport,
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport,
		dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchyMemberAccessSupport
	{
		bool isModelled();
		bool isParentChild();
		string getCompositeId();
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillableWithHierarchy getDrillable();
		/// <summary>
		/// Paired with getDrillable above; the owner link of a hierarchy is assigned from outside
		/// through this call.
		/// </summary>
		void setDrillable(dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillableWithHierarchy imdwh);
		dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView getQueryView();
		/// <summary>
		/// Returns nodes, typed loosely as a raw java list; callers cast each element to IMokuNode.
		/// </summary>
		java.util.List /*<? extends IMokuNode>*/ getChildren(string s, int i);
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuLevel getLevel(int i);
	}
}
