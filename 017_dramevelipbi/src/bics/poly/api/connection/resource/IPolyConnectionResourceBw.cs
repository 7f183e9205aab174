/*
 * Adds an untyped HTTP accessor to IPolyConnectionResource, matching IPolyConnectionResourceBOC.
 */
namespace dramevel.ip.bi.bics.poly.api.connection.resource
{
	public interface IPolyConnectionResourceBw : IPolyConnectionResource
	{
		object getHttp();
	}
}
