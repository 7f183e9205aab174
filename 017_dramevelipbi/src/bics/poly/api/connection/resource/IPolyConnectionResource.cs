/*
 * Bundles a connection's properties file, closeable connection object, type string and client-info
 * setter.
 */
using dramevel.ip.bi.bics.poly.api.clientinfo;

namespace dramevel.ip.bi.bics.poly.api.connection.resource
{
	public interface IPolyConnectionResource
	{
		IPolyPropertiesFile getProperties();
		IPolyCloseable getConnectionObject();
		string getConnectionType();
		void setClientInfo(IPolyClientInfo ipci);
	}
}
