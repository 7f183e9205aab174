/*
 * Gives the object returned by IPolyConnectionResource one parameterless close method.
 */
namespace dramevel.ip.bi.bics.poly.api.connection.resource
{
	public interface IPolyCloseable
	{
		void close();
	}
}
