/*
 * Combines the measure structure contract with the not-blended info object marker, adding no
 * members.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure.structure
{
	public interface IMokuMeasureStructureNotBlended :
		dramevel.ip.bi.bics.poly.provider.obj.measure.structure.IMokuMeasureStructure,
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuInfoObjectNotBlended
	{
	}
}
