/*
 * Extends the poly API presentation with a provider-side MokuPresentationType read through
 * getType.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation
{
	public interface IMokuPresentation :
		dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation
	{
		dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType getType();
	}
}
