/*
 * Declares a hierarchy level that joins the provider selector level with the poly API level, and
 * can reach back to its IMokuHierarchy and IMokuNodeType.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	public interface IMokuLevel :
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel,
		dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchyLevel
	{
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchy();
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuNodeType getNodeType();
	}
}
