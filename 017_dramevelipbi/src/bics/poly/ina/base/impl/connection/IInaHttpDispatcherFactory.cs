/*
 * Gives the server-info and main dispatchers, and builds a new InaConnectionDispatcher.
 */
namespace dramevel.ip.bi.bics.poly.ina.@base.impl.connection {

	public interface IInaHttpDispatcherFactory {

		IInaHttpDispatcher getServerInfo();
		
		IInaHttpDispatcher getInaMain();

		InaConnectionDispatcher newDispatcher();

	}
}
