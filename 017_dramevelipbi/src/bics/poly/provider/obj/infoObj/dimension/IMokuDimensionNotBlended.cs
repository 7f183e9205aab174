/*
 * Combines the dimension contract with the not-blended marker; it declares no members of its own.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension
{
	public interface IMokuDimensionNotBlended :
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension,
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuInfoObjectNotBlended
	{
	}
}
