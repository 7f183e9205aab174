/*
 * Gives connection factories shared default behaviour, so a subclass only has to implement
 * createConnection(systemAlias, parameters). The landscape, server, liveness and close hooks are
 * no-ops or fixed answers here. The three-argument createConnection merges two parameter sets and
 * passes the result to the abstract overload. The pool is held in one field that only setPool
 * assigns.
 */
namespace dramevel.ip.bi.@base.service.connection.impl
{
	using IStandaloneConnectionFactory = dramevel.ip.bi.@base.service.connection.IStandaloneConnectionFactory;
	using IObjectFactory = dramevel.ip.bi.@base.service.objectfactory.IObjectFactory;
	using ObjectFactoryService = dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService;
	using Properties = java.util.Properties;
	using UnsupportedOperationException = java.lang.UnsupportedOperationException;

	public abstract class StandaloneConnectionFactory : IStandaloneConnectionFactory
	{
		public const string PROP_CONNECTION_CANCEL = "connection.cancel";
		public const string PROP_CONNECTION_REPEAT = "connection.repeat";

		private IConnectionPool connectionPool;

		public virtual void close()
		{
		}

		public virtual void closeConnection(string systemAlias)
		{
		}

		public abstract object createConnection(string systemAlias, Properties parameters);

		/// <exception cref="ConnectionException"> </exception>
		public virtual object createConnection(string systemAlias, Properties systemParameters, Properties userParameters)
		{
			// System parameters are copied first and user parameters second. When both sets
			// contain the same key, the user value replaces the system value before the subclass
			// sees it.
			Properties properties = new Properties();
			properties.putAll(systemParameters);
			properties.putAll(userParameters);
			return createConnection(systemAlias, properties);
		}

		public virtual bool isLandscapeFactory()
		{
			return false;
		}

		/// <exception cref="ConnectionException"> </exception>
		public virtual void prepareLandscapeSystem(string systemAlias, Properties systemParameters)
		{
			// Factories that do not override this method must not be used for landscape
			// preparation. Callers can check isLandscapeFactory, which returns false here, or call
			// prepareLandscapeSystem2, which returns false instead of throwing.
			throw new UnsupportedOperationException();
		}

		public virtual void setObjectFactory(IObjectFactory objectFactory)
		{
			// The object factory cannot be replaced. The getter ignores any setter and returns the
			// shared ObjectFactoryService instance.
			throw new UnsupportedOperationException();
		}

		public virtual IObjectFactory getObjectFactory()
		{
			return ObjectFactoryService.getInstance();
		}

		public virtual ISystemDescription[] getAdditionalVirtualSystems()
		{
			return null;
		}

		public virtual bool prepareLandscapeSystem2(string systemAlias, Properties systemParameters)
		{
			return false;
		}

		public virtual bool startServer(string systemAlias)
		{
			return false;
		}

		public virtual void stopServer(string systemAlias)
		{
		}

		/// <summary>
		/// Returns null until setPool has been called.
		/// </summary>
		public virtual IConnectionPool getPool()
		{
			return connectionPool;
		}

		public virtual void setPool(IConnectionPool pool)
		{
			this.connectionPool = pool;
		}

		public virtual bool isAlive(string systemAlias, object connection)
		{
			// Every connection is reported alive unless a subclass checks it.
			return true;
		}
	}

}
