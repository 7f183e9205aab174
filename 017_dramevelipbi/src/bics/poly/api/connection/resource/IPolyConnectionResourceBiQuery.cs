/*
 * Extends IPolyConnectionResource with a workspace returned as plain object, so callers must cast
 * it.
 */
namespace dramevel.ip.bi.bics.poly.api.connection.resource
{
	public interface IPolyConnectionResourceBiQuery : IPolyConnectionResource
	{
		object getWorkspace();
	}
}
