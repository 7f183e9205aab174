/*
 * Exposes a single parameterless measure-name lookup for connection properties.
 */
namespace dramevel.ip.bi.bics.poly.api.connection
{
	public interface IPolyConnectionProperties
	{
		string getMeasureName();
	}
}
