/*
 * Root factory type; adds no members to IInaReqTemplateObject.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory
{
	public interface IInaReqRootFactory :
		dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqTemplateObject
	{
	}
}
