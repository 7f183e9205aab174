/*
 * Narrows IMokuHierarchy to a variant that adds access to a single IMokuNodeType.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	public interface IMokuHierarchyParentChild :
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy
	{
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuNodeType getNodeType();
	}
}
