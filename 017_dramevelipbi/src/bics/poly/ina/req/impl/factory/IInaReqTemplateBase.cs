/*
 * Marker interface for InA request templates; declares no members.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory
{
	public interface IInaReqTemplateBase
	{
	}
}
