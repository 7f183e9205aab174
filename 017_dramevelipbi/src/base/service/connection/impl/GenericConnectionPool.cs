using System;

namespace dramevel.ip.bi.@base.service.connection.impl
{
	
	using ConnectionParameter = dramevel.ip.bi.@base.service.connection.ConnectionParameter;
	using ISystemDescription = dramevel.ip.bi.@base.service.connection.ISystemDescription;
	using IConnectionPoolBase = dramevel.ip.bi.@base.service.connection.IConnectionPoolBase;
	using dramevel.ip.bi.@base.service.connection;
	using dramevel.ip.bi.@base.service.logging;
	using LocalizationService = dramevel.ip.bi.@base.service.localization.LocalizationService;
	using Properties = java.util.Properties;
	using Locale = java.util.Locale;
	using Util = ikvm.runtime.Util;

	/// <summary>
	/// Connection pool implementation. This Connection Pool caches physical connections to resources that are configured in the ConnectorLandscapeService. 
	/// Usually connections will be returned that have been created along the way. However, if no connection has been created earlier in the session then a new one will be created. 
	/// Once the connection has been created it will be cached in the pool. 
	/// </summary>
	public abstract class GenericConnectionPool : java.lang.Object, IConnectionPoolBase, IConnectionPool
	{
		private java.util.Map virtualAliasMap = new java.util.HashMap();
		private dramevel.ip.bi.@base.service.session.ISessionSettings sessionSettings;
		private java.util.Map connectionFactoryTypes = new java.util.HashMap();

		//ConnectionCtainers for virtual systems keyed by their alias
		private java.util.Map virtualSystemConnections = new java.util.HashMap();

		private java.util.List standaloneConnectionFactories = new java.util.ArrayList();

		//<system, factory>
		private java.util.Map standaloneConnectionFactoriesServerMap = new java.util.HashMap();

		private java.util.Set failedSystems = new java.util.HashSet();

		protected internal GenericConnectionPool()
		{
			// Runs from the base constructor, before any subclass constructor body and before
			// setSessionSettings. Factories must not call getConnectorLandscape on the pool from
			// setPool or getAdditionalVirtualSystems.
			initializeConnectionFactories();
		}

		/// <summary>
		/// Internal method that returns a connection container for the specified System.
		/// Implementations of this method can throw ConnectionException if connection
		/// can not be created.
		/// </summary>
		/// <param name="alias">
		///            Alias to be connected </param>
		/// <param name="createNewConnectionIfRequired">
		///            Indicates whether a new connection should be opened or only an
		///            existing active connection should be used </param>
		/// <param name="graceFullFailure">
		///            Indicates if inability to create a connection should result
		///            in a ConnectionException or in a returned null value </param>
		/// <exception cref="ConnectionException">
		///             if error creating connection </exception>
		protected internal abstract IConnectionContainer getConnectionInternal(string alias, bool createNewConnectionIfRequired, bool graceFullFailure);

		/// <summary>
		/// Iniatializes the connection pool by acquiring the IConnectionFactory
		/// instance from the IObjectFactory suing the 'standalone' object type.
		/// </summary>
		private void initializeConnectionFactories()
		{
			// Each configured standalone subtype gets one factory instance. Its subtype name is
			// kept in connectionFactoryTypes so that connection containers can report which type
			// produced them.
			IStandaloneConnectionFactory factory;

			dramevel.ip.bi.@base.service.objectfactory.IObjectFactory objectFactory = getObjectFactory();

			// Get all the configured Standalone connection factories
			if (objectFactory != null)
			{
				string[] subtypeNames = objectFactory.getSubtypes("OBJECT_TYPE", IStandaloneConnectionFactory.STANDALONE_CONNECTION_FACTORY_OBJECT_TYPE.getName());
				foreach (string currentSubType in subtypeNames)
				{
					string fs = objectFactory.getClassName("OBJECT_TYPE", IStandaloneConnectionFactory.STANDALONE_CONNECTION_FACTORY_OBJECT_TYPE.getName(), currentSubType);

					factory = (IStandaloneConnectionFactory) objectFactory.instantiateObject(fs);
					factory.setPool(this);
					standaloneConnectionFactories.add(factory);

					connectionFactoryTypes.put(factory, currentSubType);
					// Factories can add virtual systems of their own. This happens inside the
					// constructor, so those systems are present before any lookup.
					ISystemDescription[] descr = factory.getAdditionalVirtualSystems();
					if (descr != null)
					{
						foreach (ISystemDescription element in descr)
						{
							addVirtualSystem(element);
						}
					}
				}
			}
		}

		public dramevel.ip.bi.@base.service.objectfactory.IObjectFactory getObjectFactory()
		{
			return dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance();
		}

		public void addVirtualSystem(ISystemDescription description)
		{
			// Descriptions without an alias are silently ignored. Adding an alias that is already
			// present replaces its description but keeps any cached connection.
			if (description != null && description.getSystemAlias() != null)
			{
				virtualAliasMap.put(description.getSystemAlias(), description);
			}
		}

		public virtual IConnectorLandscape getConnectorLandscape()
		{
			//first try to get landscape from session settings
			IConnectorLandscape landscape = sessionSettings.getConnectorLandscape();
			if (landscape != null)
			{
				return landscape;
			}
			//try the connector landscape singleton
			return dramevel.ip.bi.@base.service.connection.impl.ConnectorLandscapeService.getInstance();
		}

		/// <summary>
		/// Common method used by both getConnection and hasActiveConnection methods.
		/// If 'createConnectionIfNotFound' flag is set to false, then this method
		/// will only return an existing connection found in the pool(either
		/// virtual, standalone or transaction) or return 'null' if none found.
		/// If the flag is set to 'true', then this method will attempt to open a new
		/// connection if none are found in the pool.
		/// </summary>
		/// <exception cref="ConnectionException">
		///             if error creating connection </exception>
		private IConnectionContainer getConnectionOrCreateOneIfRequested(string alias, bool createConnectionIfNotFound, bool graceFullFailure)
		{
			// Copies of the two flags; only the copies are read below, so a new check must use the
			// copies too.
			bool failGracefully = graceFullFailure;
			bool createIfMissing = createConnectionIfNotFound;

			string systemAlias = alias;
			// A null or empty alias stands for the landscape master system. The master alias can
			// itself be null, and that null is passed on as the key.
			if (alias == null || "".Equals(alias))
			{
				systemAlias = getMasterSystemAlias();
			}
			// A system already in failedSystems gets no new connect attempt while the caller asks
			// for graceful failure. A non-graceful call still tries, and a success there clears
			// the entry.
			if (failGracefully && failedSystems.contains(systemAlias))
			{
				return null;
			}

			IConnectionContainerBase conn = null;

			// Virtual aliases are checked before the landscape, so a virtual system added under
			// the name of a real landscape alias hides the real one.
			if (isVirtualAlias(systemAlias))
			{
				conn = (IConnectionContainerBase) virtualSystemConnections.get(systemAlias);

				// A virtual connection is opened even when createIfMissing is false, so
				// hasActiveConnection can open a connection for a virtual alias that has none yet.
				if (conn == null)
				{
					conn = getVirtualConnectionInternal(systemAlias, failGracefully);
					// The result is cached even when it is null, and a null cached value looks the
					// same as a missing key, so the next call for this alias tries to connect
					// again.
					virtualSystemConnections.put(systemAlias, conn);
				}
			}
			else
			{
				conn = (IConnectionContainerBase) getConnectionInternal(systemAlias, createIfMissing, failGracefully);
			}
			// failedSystems only changes when creation was requested. Lookups that must not create
			// a connection (hasActiveConnection) never mark or clear a failure.
			if (createIfMissing)
			{
				if (conn == null)
				{
					// Recorded only after a null result. If getConnectionInternal or
					// getVirtualConnectionInternal throws, the alias is not added.
					failedSystems.add(systemAlias);
				}
				else
				{
					failedSystems.remove(systemAlias);
				}
			}
			return (IConnectionContainer) conn;
		}

		public string getMasterSystemAlias()
		{
			string masterAlias = getConnectorLandscape().getLandscapeMasterSystemAlias();
			// A master alias made only of blanks counts as not configured and becomes null, so
			// callers need to check for null only.
			if (masterAlias != null && "".Equals(masterAlias.Trim()))
			{
				masterAlias = null;
			}
			return masterAlias;
		}

		protected internal bool isVirtualAlias(string alias)
		{
			return virtualAliasMap.containsKey(alias);
		}

		/// <summary>
		/// For virtual systems the developer or administrator must specify all
		/// information so that the connection factory will be able to create a
		/// connection via its default mechanism.
		/// If a virtual system has a parameter with connectionInfo = null, the
		/// standalone connection factories will be checked for ability to connect
		/// using these parameters.
		/// </summary>
		/// <param name="gracefullFailure">
		///            whether or not failure to connect to a virtaul system return
		///            value should be null or exception should be thrown </param>
		/// <exception cref="ConnectionException">
		///             if error creating connection </exception>
		protected internal virtual IConnectionContainerBase getVirtualConnectionInternal(string alias, bool gracefullFailure)
		{
			bool fail = gracefullFailure;

			ISystemDescription descr = getSystemDescription(alias);

			if (descr == null)
			{
				return null;
			}

			// A copy is customized, so customizeConnection never changes the Properties held by
			// the stored system description.
			Properties locParams = descr.getParameters();
			Properties localizedParameters = new Properties();
			localizedParameters.putAll(locParams);
			customizeConnection(localizedParameters);

			string type = ConnectionParameter.CONNECTION_TYPE.getValue(localizedParameters);

			LoggingService.getInstance().getLocation(Util.getClassFromTypeHandle(typeof(GenericConnectionPool).TypeHandle)).log(Severity.INFO, LocalizationService.getInstance(Locale.ENGLISH).getLocalizableText(Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), "0009_checkConFactory", new Object[] {type}));

			// Factories are tried in the order they were instantiated, and the first one that
			// returns a non-null object wins. A null return means "not my type", and the next
			// factory is tried.
			for (int i = 0, n = standaloneConnectionFactories.size(); i < n; i++)
			{
				IStandaloneConnectionFactory factory = (IStandaloneConnectionFactory) standaloneConnectionFactories.get(i);

				try
				{
					object connection = factory.createConnection(alias, localizedParameters);

					if (connection != null)
					{
						string factoryType = (string) connectionFactoryTypes.get(factory);
						IConnectionContainerBase conn = new GenericConnectionContainer(connection, descr, factory, factoryType);
						LoggingService.getInstance().getLocation(Util.getClassFromTypeHandle(typeof(GenericConnectionPool).TypeHandle)).log(Severity.INFO, LocalizationService.getInstance(Locale.ENGLISH).getLocalizableText(Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), "0010_conFactory", new Object[] {java.lang.Object.instancehelper_getClass(factory).getName(), java.lang.Object.instancehelper_getClass(connection).getName()}));
						return conn;
					}
					else
					{
						LoggingService.getInstance().getLocation(Util.getClassFromTypeHandle(typeof(GenericConnectionPool).TypeHandle)).log(Severity.DEBUG, LocalizationService.getInstance(Locale.ENGLISH).getLocalizableText(Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), "0012_skipCon", new Object[] {java.lang.Object.instancehelper_getClass(factory).getName()}));
						continue;
					}
				}
				catch (ConnectionException ce)
				{
					LoggingService.getInstance().getLocation(Util.getClassFromTypeHandle(typeof(GenericConnectionPool).TypeHandle)).log(Severity.DEBUG, LocalizationService.getInstance(Locale.ENGLISH).getLocalizableText(Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), "0012_skipCon", new Object[] {java.lang.Object.instancehelper_getClass(factory).getName()}));
					// An exception from one factory ends the search: with graceful failure the
					// later factories are not tried, otherwise the exception goes to the caller.
					if (fail)
					{
						break;
					}
					else
					{
						throw ce;
					}
				}
				catch (java.lang.Exception e)
				{
					// Non-connection exceptions are wrapped in ConnectionException when they are
					// rethrown, so callers only need to catch one exception type.
					LoggingService.getInstance().getLocation(getClass()).catching(Severity.DEBUG, LoggingService.getInstance().getCategory(CategoryName.CATEGORY_BASE_APPLICATION_BI), e);
					LoggingService.getInstance().getLocation(Util.getClassFromTypeHandle(typeof(GenericConnectionPool).TypeHandle)).log(Severity.DEBUG, LocalizationService.getInstance(Locale.ENGLISH).getLocalizableText(Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), "0012_skipCon", new Object[] {java.lang.Object.instancehelper_getClass(factory).getName()}));
					if (fail == false)
					{
						throw new ConnectionException(e);
					}
					else
					{
						break;
					}
				}
			}
			// This is reached when no factory returned a connection, or when a graceful break
			// happened. The message carries "alias/type", for example "BW1/SAP_BW".
			if (fail)
			{
				return null;
			}
			throw new ConnectionException(Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), "0011_noCon", new Object[] {alias + "/" + type});
		}

		public ISystemDescription getSystemDescription(string alias)
		{
			//virtual
			ISystemDescription systemDescription = (ISystemDescription) virtualAliasMap.get(alias);

			if (systemDescription != null)
			{
				return systemDescription;
			}
			//real from externally supplied landscape
			return getConnectorLandscape().getLandscapeSystemDescription(alias);
		}

		/// <summary>
		/// A virtual method that can be overridden by derived classes to perform
		/// any valid customization of connection parameters for the particular type
		/// of connection.
		/// Note that any custom configuration in this method does not change the
		/// underlying SystemDescription but merely modifies the parameters that are
		/// used on the last static phase of creating an actual connection.
		/// </summary>
		/// <param name="localizedParameters">
		///            Properties that will be used to create connection </param>
		protected internal virtual void customizeConnection(Properties localizedParameters)
		{
		}

		public virtual IConnectionContainer getConnection(string alias, bool gracefullFailure)
		{
			bool _gracefullFailure = gracefullFailure;
			return getConnectionOrCreateOneIfRequested(alias, true, _gracefullFailure);
		}

		/// <summary>
		/// Returns a list with the aliases of the virtual systems.
		/// </summary>
		public string[] getVirtualSystemAliases()
		{
			return (string[]) virtualAliasMap.keySet().toArray(new string[0]);
		}

		public virtual ISystemDescription addVirtualSystem(string alias, Properties parameters)
		{
			ISystemDescription virtualSystemDescription;

			// The new system is bound to the landscape current at this moment and registered as
			// virtual. A later lookup therefore prefers it over a real system of the same alias.
			virtualSystemDescription = new SystemDescription(alias, getConnectorLandscape(), parameters);
			addVirtualSystem(virtualSystemDescription);

			return virtualSystemDescription;
		}

		public virtual void clearVirtualSystem(string alias)
		{
			// The cached connection is closed before the alias is removed, so no open connection
			// is left unreachable in the map.
			IConnectionContainerBase conn = (IConnectionContainerBase) virtualSystemConnections.get(alias);

			if (conn != null)
			{
				conn.closeConnection();
				virtualSystemConnections.remove(alias);
			}

			virtualAliasMap.remove(alias);
		}

		/// <summary>
		/// If there is an active connection associated with the given alias it will
		/// be returned; if no active connection is found then 'null' will be
		/// returned. Note that this method will NOT create new connections.
		/// </summary>
		/// <param name="alias">
		///          Alias for the system to which you need connection.
		/// @return Active connection container if exists, null if no active
		///         connections found. </param>
		/// <exception cref="ConnectionException">
		///             if error getting active connection </exception>
		public virtual IConnectionContainer hasActiveConnection(string alias)
		{
			// Looks up without creating and with graceful failure, so a landscape system marked as
			// failed yields null at once.
			bool createConnectionIfNotFound = false;
			bool noFail = true;

			return getConnectionOrCreateOneIfRequested(alias, createConnectionIfNotFound, noFail);
		}

		public bool startServer(string alias)
		{
			ISystemDescription sysDescription;
			Properties parameters;
			bool cont;
			IStandaloneConnectionFactory connFactory;
			bool hasServerParameters;

			sysDescription = getSystemDescription(alias);

			if (sysDescription == null)
			{
				LoggingService.getInstance().getLocation(Util.getClassFromTypeHandle(typeof(GenericConnectionPool).TypeHandle)).log(Severity.DEBUG, LocalizationService.getInstance(Locale.ENGLISH).getLocalizableText(Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), "0013_noserver_null"));
				return false;
			}

			parameters = sysDescription.getParameters();

			// A server is started only when gateway host, gateway port, program ID and connection
			// count are all present. Empty string values still pass this check.
			hasServerParameters = (ConnectionParameter.GATEWAY_HOST.getValue(parameters) == null ? false : true) && (ConnectionParameter.GATEWAY_PORT.getValue(parameters) == null ? false : true) && (ConnectionParameter.JCO_SERVER_PROG_ID.getValue(parameters) == null ? false : true) && (ConnectionParameter.JCO_SERVER_CONNECTION_COUNT.getValue(parameters) == null ? false : true);

			if (hasServerParameters)
			{
				for (int i = 0, n = standaloneConnectionFactories.size(); i < n; i++)
				{

					connFactory = (IStandaloneConnectionFactory) standaloneConnectionFactories.get(i);

					// The first factory that accepts the system decides the result. If its
					// startServer fails, the other factories are not tried.
					cont = connFactory.prepareLandscapeSystem2(alias, parameters);

					if (cont == true)
					{
						if (connFactory.startServer(alias) == true)
						{
							// The factory that started the server is remembered so that stopServer
							// stops it through the same factory.
							standaloneConnectionFactoriesServerMap.put(alias, connFactory);
							LoggingService.getInstance().getLocation(Util.getClassFromTypeHandle(typeof(GenericConnectionPool).TypeHandle)).log(Severity.INFO, LocalizationService.getInstance(Locale.ENGLISH).getLocalizableText(Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), "0016_server_started"));
							return true;
						}
						else
						{
							LoggingService.getInstance().getLocation(Util.getClassFromTypeHandle(typeof(GenericConnectionPool).TypeHandle)).log(Severity.DEBUG, LocalizationService.getInstance(Locale.ENGLISH).getLocalizableText(Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), "0014_noserver_failed"));
							return false;
						}
					}
				}
			}
			LoggingService.getInstance().getLocation(Util.getClassFromTypeHandle(typeof(GenericConnectionPool).TypeHandle)).log(Severity.DEBUG, LocalizationService.getInstance(Locale.ENGLISH).getLocalizableText(Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), "0015_noserver_nofactory"));
			return false;
		}

		public void stopServer(string systemAlias)
		{
			IStandaloneConnectionFactory connFactory;

			connFactory = (IStandaloneConnectionFactory) standaloneConnectionFactoriesServerMap.get(systemAlias);

			if (connFactory != null)
			{
				connFactory.stopServer(systemAlias);
				standaloneConnectionFactoriesServerMap.remove(systemAlias);
			}
		}

		public virtual void setLandscape(IConnectorLandscape landscape)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		/// <summary>
		/// Returns a list of all the known aliases(real landscape aliases and
		/// virtual aliases).
		/// </summary>
		public string[] getAliases()
		{
			java.util.List aliases = new java.util.ArrayList();
			string[] realAliases = getConnectorLandscape().getLandscapeAliases();
			if (realAliases != null)
			{
				foreach (string element in realAliases)
				{
					aliases.add(element);
				}
			}

			// Virtual aliases are appended after the real ones with no removal of duplicates, so
			// an alias that is both real and virtual shows up twice.
			realAliases = (string[]) virtualAliasMap.keySet().toArray(new string[0]);

			foreach (string element in realAliases)
			{
				aliases.add(element);
			}

			return (string[]) aliases.toArray(new string[0]);
		}

		/// <summary>
		/// Returns a list of all known system descriptions(real landscape applications and virtual applications).
		/// </summary>
		public ISystemDescription[] getSystemDescriptions()
		{
			return getConnectorLandscape().getLandscapeSystemDescriptions();
		}

		public IConnectionContainer getMasterSystemConnection()
		{
			string alias = getMasterSystemAlias();

			if (alias == null)
			{
				return null;
			}

			try
			{
				// Non-graceful: a failure to connect to the master system surfaces as
				// ConnectionException, and other runtime errors are wrapped in it below.
				return getConnection(alias, false);
			}
			catch (ConnectionException ce)
			{
				throw ce;
			}
			catch (java.lang.RuntimeException runtimeExc)
			{
				throw new ConnectionException(Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), "0006_cannot_load_master", new Object[] {alias}, runtimeExc);
			}
		}

		public virtual void close()
		{
			// Cached virtual containers are dropped here without closeConnection. Each factory's
			// close is called after that, and a failure in one factory is logged so the remaining
			// factories still close.
			virtualSystemConnections.clear();

			for (int i = 0, n = standaloneConnectionFactories.size(); i < n; i += 1)
			{
				IStandaloneConnectionFactory factory = (IStandaloneConnectionFactory) standaloneConnectionFactories.get(i);

				try
				{
					factory.close();
				}
				catch (java.lang.Exception t)
				{
					dramevel.ip.bi.@base.service.logging.ILogging logging = dramevel.ip.bi.@base.service.logging.LoggingService.getInstance();
					if (logging != null)
					{
						dramevel.ip.bi.@base.service.logging.ILocation location = logging.getLocation(getClass());
						if (location != null)
						{
							location.catching(t);
						}
					}
				}
			}

			// After close the pool holds no factories, so any later attempt to connect to a
			// virtual system ends in failure.
			standaloneConnectionFactories.clear();
		}

		protected internal void setObjectFactory(dramevel.ip.bi.@base.service.objectfactory.IObjectFactory objectFactory)
		{
			//Singleton. Unsupported
		}

		public virtual void closeConnection(string alias)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		public virtual void setSessionSettings(dramevel.ip.bi.@base.service.session.ISessionSettings settings)
		{
			sessionSettings = settings;
		}

		public virtual dramevel.ip.bi.@base.service.session.ISessionSettings getSessionSettings()
		{
			return sessionSettings;
		}

		public virtual IConnectionPoolBase createConnectionPool(dramevel.ip.bi.@base.service.session.ISessionSettings sessionSettings)
		{
			throw new java.lang.UnsupportedOperationException();
		}
	}

}
