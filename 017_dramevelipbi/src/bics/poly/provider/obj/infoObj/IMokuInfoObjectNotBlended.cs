/*
 * Marks info objects that are not blended; adds no members to IMokuInfoObject.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj
{
	public interface IMokuInfoObjectNotBlended :
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuInfoObject
	{
	}
}
