/*
 * Holds connection members that take no query: listing metadata objects through a supplied
 * IPolyMetaDataFactory, exposing the resource and fetching capabilities.
 */
using dramevel.ip.bi.bics.poly.api.capabilities.connection;
using dramevel.ip.bi.bics.poly.api.connection.resource;
using dramevel.ip.bi.bics.poly.api.factory.additionalObjects;
using java.util;

namespace dramevel.ip.bi.bics.poly.api.connection
{
	public interface IPolyConnectionBase
	{
		List getAvailableMetaDataObjects(IPolyMetaDataFactory ipmdf);
		IPolyConnectionResource getConnectionsResource();
		IPolyCapabilitiesConnection getCapabilitiesViaRequest();
	}
}
