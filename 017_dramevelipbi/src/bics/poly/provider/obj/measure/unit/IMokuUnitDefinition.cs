/*
 * Provider-side alias of the pre-existing unit definition contract, with no members.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure.unit
{
	public interface IMokuUnitDefinition :
		dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition
	{
	}
}
