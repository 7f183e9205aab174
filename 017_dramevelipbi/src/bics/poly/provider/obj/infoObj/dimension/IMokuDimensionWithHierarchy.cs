/*
 * Joins the dimension contract with the hierarchy-capable drillable contract, adding no members.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension
{
	public interface IMokuDimensionWithHierarchy :
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension,
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillableWithHierarchy
	{
	}
}
