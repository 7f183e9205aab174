using System;


namespace dramevel.ip.bi.@base.service.connection.impl {
	/// <summary>
	/// Factory service to manage the connections.
	/// This implementation is returned when instances of ConnectionPool are created in Standalone Scenario. The
	/// connection is managed in the ConnectionPool in the standalone scenario.
	/// </summary>
	sealed public class StandaloneConnectionPoolFactoryService : ConnectionPoolFactoryService, IConnectionPoolFactory {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public static void evl()
		{
		}

		/// <summary>
		/// The constructor is public so that init can create the instance passed to setInstance.
		/// </summary>
		public StandaloneConnectionPoolFactoryService() : base() {
		}

		/// <summary>
		/// Register this service instance to the <tt>ConnectionPoolFactoryService</tt>. This method is called
		/// by OSGi framework.
		/// </summary>
		public static void init() {
			// The service holds one static instance, so each call replaces the instance registered
			// before it.
			ConnectionPoolFactoryService.setInstance(new StandaloneConnectionPoolFactoryService());
		}

		/// <summary>
		/// Release this service instance from the <tt>ConnectionPoolFactoryService</tt>. This method is called
		/// by OSGi framework.
		/// </summary>
		public static void release() {
			// Clearing the instance leaves later lookups through the base service without a
			// factory until init runs again.
			ConnectionPoolFactoryService.setInstance(null);
		}

		/// <summary>
		/// @deprecated no longer there, will get a dummy implementation following interface change in Lumira
		/// backend.
		/// </summary>
		/// <param name="user"> it will never be used. </param>
		/// <param name="locale"> it will never be used. </param>
		/// <param name="objectFactory"> it will never be used. </param>
		/// <returns> IConnectionPoolBase
		/// @since IP 5.6 </returns>
		public IConnectionPoolBase createConnectionPool(Object user, java.util.Locale locale, dramevel.ip.bi.@base.service.objectfactory.IObjectFactory objectFactory) {
			//dummy
			throw new java.lang.UnsupportedOperationException();
		}

		/// <summary>
		/// The Connection pool API to be exposed to MM and other applications. The Connection Pool object
		/// allows the application to retrieve Remote objects from the remote Object Factory. Any connection
		/// management that might have to be done is the implementors responsibility. </summary>
		/// <param name="user"> the user instance to be used for auto logon on the object factory in the
		///        Connection Pool </param>
		/// <param name="locale"> the locale in which to display the messages from the ABAP stack - akin to the
		///        logon language in the backend GUI </param>
		/// @deprecated no longer there, will get a dummy implementation following interface change in Lumira
		///             backend.
		/// <param name="landscape"> it will never be used. </param>
		/// <returns> IConnectionPoolBase
		/// @since LRG 1.1 </returns>
		public IConnectionPoolBase createConnectionPool(Object user, java.util.Locale locale, IConnectorLandscape landscape) {
			//dummy
			throw new java.lang.UnsupportedOperationException();
		}

		/// <summary>
		/// Returns a new connection pool object via the API available through the framework </summary>
		/// <param name="sessionSettings"> </param>
		/// <returns> IConnectionPoolBase
		/// @since LRG 1.2 </returns>
		public override IConnectionPoolBase createConnectionPool(dramevel.ip.bi.@base.service.session.ISessionSettings sessionSettings) {
			// Each call builds a separate pool, and pools are never shared between session
			// settings.
			StandaloneConnectionPool pool = new StandaloneConnectionPool();
			// Initialization runs with null before the session settings are set, so initialization
			// cannot read them.
			pool.initialization(null);
			pool.setSessionSettings(sessionSettings);
			return pool;
		}
	}
}
