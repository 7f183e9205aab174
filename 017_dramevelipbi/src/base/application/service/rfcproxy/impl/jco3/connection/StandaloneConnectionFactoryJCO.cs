/*
 * Creates and caches JCo destinations per system alias, and starts and stops JCo servers per
 * alias, on top of one process-wide destination data provider. open() registers that provider once
 * under a static lock. prepareLandscapeSystem2 pushes an alias's parameters into the provider, and
 * createConnection then asks the destination manager for a destination scoped to the pool's
 * session id and caches it in connections. isAlive, closeConnection and close all work on that
 * cache, while startServer and stopServer share jcoServerMap.
 */
using System.Runtime.CompilerServices;
using dramevel.conn.jco;
using dramevel.conn.jco.server;
using java.lang;
using java.lang.reflect;
using java.util;
using dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3.destination;
using dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3.server;
using dramevel.ip.bi.@base.service.connection;
using dramevel.ip.bi.@base.service.connection.impl;
using dramevel.ip.bi.@base.service.logging;

namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3.connection
{
	public partial class StandaloneConnectionFactoryJCO : StandaloneConnectionFactory
	{
		/// <summary>
		/// Static, so it serializes provider registration and updates across every factory
		/// instance.
		/// </summary>
		private static object GLOBAL_LOCK;

		/// <summary>
		/// Assigned only by open() when no provider is registered yet; if another provider was
		/// registered first, it stays null.
		/// </summary>
		private static JcoDataProviderSingleton dataProvider;

		private static JcoSessionReferenceProvider sessionReferenceProvider;

		/// <summary>
		/// Alias to JCoDestination; close() sets it to null.
		/// </summary>
		private Map connections;

		/// <summary>
		/// Filled by startServer and read by stopServer, keyed by system alias.
		/// </summary>
		private Map jcoServerMap;

		private Map jco3ServerThrowableListenerMap;

		private Map jco3ServerChangeStateListenerMap;

		private object passport;

		static StandaloneConnectionFactoryJCO()
		{
			GLOBAL_LOCK = new Object();
		}

		public StandaloneConnectionFactoryJCO()
		{
			this.connections = new HashMap();
			this.jcoServerMap = new HashMap();
			this.jco3ServerThrowableListenerMap = new HashMap();
			this.jco3ServerChangeStateListenerMap = new HashMap();
			// Makes sure a function handler factory service exists before any server is started.
			IJco3ServerFunctionHandlerFactoryService service = Jco3ServerFunctionHandlerFactoryService.getInstance();
			if (service == null)
			{
				DefaultJco3ServerFunctionHandlerFactoryService.init();
			}
		}

		/// <summary>
		/// Always returns true; when dataProvider is null the parameters are silently ignored.
		/// </summary>
		public override bool prepareLandscapeSystem2(string systemAlias, Properties systemParameters)
		{
			bool result = true;
			lock (GLOBAL_LOCK)
			{
				if (dataProvider != null)
				{
					JcoSystem jcoSystem = new JcoSystem(systemAlias, systemParameters);
					dataProvider.setDestination(systemAlias, jcoSystem);
				}
			}
			return result;
		}

		/// <summary>
		/// Throws error code 182 only when cancel is set and the cancel property equals "true" in
		/// any case, so "TRUE" cancels but "yes" does not.
		/// </summary>
		private void processCancel(bool cancel, Properties properties)
		{
			if (cancel)
			{
				string value = properties.getProperty(StandaloneConnectionFactory.PROP_CONNECTION_CANCEL);
				if (value != null && String.instancehelper_equalsIgnoreCase(value, "true"))
				{
					throw new ConnectionException(null, ConnectionException.ConnectorType.OTHER, 182);
				}
			}
		}

		private static string[] getFallbackLanguages(Properties systemParameters)
		{
			// Splits on semicolons, e.g. "DE;EN" gives ["DE", "EN"]; a missing value gives an
			// empty array.
			string languages = ConnectionParameter.FALLBACK_LANGUAGES.getValue(systemParameters);
			if (languages != null)
			{
				string[] result = String.instancehelper_split(languages, ";");
				return result;
			}
			return new string[0];
		}

		/// <summary>
		/// Logs through the class location when both the logging service and the location exist;
		/// otherwise the exception is dropped.
		/// </summary>
		private static void catched(Exception ex)
		{
			ILogging logging = LoggingService.getInstance();
			if (logging != null)
			{
				ILocation location = logging.getLocation(ikvm.runtime.Util.getClassFromTypeHandle(typeof(StandaloneConnectionFactoryJCO).TypeHandle));
				if (location != null)
				{
					location.catching(ex);
				}
			}
		}

		private void open()
		{
			lock (GLOBAL_LOCK)
			{
				// Registration happens at most once per process, whichever instance calls first.
				if (!Environment.isDestinationDataProviderRegistered())
				{
					dataProvider = new JcoDataProviderSingleton();
					Environment.registerDestinationDataProvider(dataProvider);
				}
			}
		}

		/// <summary>
		/// Returns null when the connection type is not exactly "JCO", including when it is absent.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override object createConnection(string alias, Properties systemParameters)
		{
			string connectionType = ConnectionParameter.CONNECTION_TYPE.getValue(systemParameters);
			if (String.instancehelper_equals("JCO", connectionType))
			{
				this.open();
				// A cached destination for the alias is returned without contacting the
				// destination manager again.
				JCoDestination jcoDestination = (JCoDestination)this.connections.@get(alias);
				if (jcoDestination == null)
				{
					bool retry = false;
					bool cancel = false;
					ConnectionException lastException = null;
					do
					{
						// Runs on every pass so the provider holds this alias's parameters before
						// the destination manager looks them up.
						this.prepareLandscapeSystem2(alias, systemParameters);
						try
						{
							if (retry)
							{
								IJCoDestinationProvider destinationDataProvider = JCoConnectionDestination.getDestinationDataProvider();
								if (destinationDataProvider != null)
								{
									// On a retry the external provider gets the previous failure
									// and may answer with the cancel property, which makes
									// processCancel abort.
									Properties destination = destinationDataProvider.getDestination(alias, this.getPool().getSessionSettings().getSessionId(), lastException);
									cancel = destination.containsKey(StandaloneConnectionFactory.PROP_CONNECTION_CANCEL);
									this.processCancel(cancel, destination);
								}
							}
							jcoDestination = JCoDestinationManager.getDestination(alias, this.getPool().getSessionSettings().getSessionId());
						}
						catch (RuntimeException ex)
						{
							ConnectionException connectionException;
							if (ex is ConnectionException)
							{
								connectionException = (ConnectionException)ex;
							}
							else
							{
								connectionException = new ConnectionException(ex, ConnectionException.ConnectorType.OTHER, 0);
							}
							// A failure on the first pass, or after a cancel, is thrown at once;
							// otherwise it is kept as lastException for the provider's next
							// answer.
							if (!retry || cancel)
							{
								throw connectionException;
							}
							lastException = connectionException;
							if (!this.connections.containsValue(jcoDestination))
							{
								JCoContext.end(jcoDestination);
							}
						}
						catch (JCoException ex)
						{
							// JCo failures are wrapped with connector type JCO and code 0, without
							// retrying.
							throw new ConnectionException(ex, ConnectionException.ConnectorType.JCO, 0);
						}
						catch (Exception)
						{
							if (!this.connections.containsValue(jcoDestination))
							{
								JCoContext.end(jcoDestination);
							}
							throw;
						}
					}
					while (retry);
					// Cached only after a successful lookup, so a failed attempt leaves no entry
					// for the alias.
					this.connections.put(alias, jcoDestination);
				}
				return jcoDestination;
			}
			return null;
		}

		public static void registerSessionReferenceProvider(object sessionReferenceProvider)
		{
			StandaloneConnectionFactoryJCO.sessionReferenceProvider = (JcoSessionReferenceProvider)sessionReferenceProvider;
		}

		public static object getSessionReferenceProvider()
		{
			return sessionReferenceProvider;
		}

		/// <summary>
		/// Reads the root cause's message number by reflection and returns true only for "171". A
		/// missing getMessageNumber method gives false silently; other reflection failures are
		/// logged and also give false. The argument must be a JCoException or the cast throws.
		/// </summary>
		private static bool isInvalidLanguage(object ex)
		{
			JCoException ex2 = (JCoException)ex;
			Exception rootCause = StandaloneConnectionFactoryJCO.getRootCause(ex2);
			try
			{
				string messageNumber = (string)Object.instancehelper_getClass(rootCause).getDeclaredMethod("getMessageNumber", new Class[0]).invoke(rootCause, new object[0]);
				if (messageNumber != null && messageNumber.Equals("171"))
				{
					return true;
				}
			}
			catch (NoSuchMethodException)
			{
			}
			catch (SecurityException e)
			{
				catched(e);
			}
			catch (IllegalAccessException e)
			{
				catched(e);
			}
			catch (IllegalArgumentException e)
			{
				catched(e);
			}
			catch (InvocationTargetException e)
			{
				catched(e);
			}
			return false;
		}

		private static Exception getRootCause(Exception exception)
		{
			Exception exception2 = exception;
			// Stops at a null cause or at a cause that points to itself, so a self-referencing
			// chain cannot loop forever.
			while (exception2.getCause() != null && exception2 != exception2.getCause())
			{
				exception2 = (Exception)exception2.getCause();
			}
			return exception2;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual object getPassport()
		{
			return passport;
		}

		public override bool startServer(string systemAlias)
		{
			this.open();
			try
			{
				JCoServer jcoServer = JCoServerFactory.getServer(systemAlias);
				// Stored before start() so stopServer can find the server even if it does not
				// reach STARTED.
				this.jcoServerMap.put(systemAlias, jcoServer);
				jcoServer.start();
				// Reports only the state right after start() returns; every failure is wrapped
				// with code -1.
				return jcoServer.getState() == JCoServerState.STARTED;
			}
			catch (JCoException ex)
			{
				throw new ConnectionException(ex, ConnectionException.ConnectorType.JCO, -1);
			}
			catch (Exception ex)
			{
				throw new ConnectionException(ex, ConnectionException.ConnectorType.JCO, -1);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override void close()
		{
			Map map = this.connections;
			if (map != null)
			{
				Iterator iterator = this.connections.values().iterator();
				while (iterator.hasNext())
				{
					JCoDestination jcoDestination = (JCoDestination)iterator.next();
					try
					{
						// Each failure is logged and the loop goes on, so one bad destination does
						// not stop the others from being ended.
						JCoContext.end(jcoDestination);
					}
					catch (Exception ex)
					{
						catched(ex);
					}
				}
				this.connections = null;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override void closeConnection(string systemAlias)
		{
			Map map = this.connections;
			if (map != null)
			{
				// Ends the context but keeps the cache entry, so a later createConnection for this
				// alias returns the same destination.
				JCoDestination jcoDestination = (JCoDestination)this.connections.@get(systemAlias);
				if (jcoDestination != null)
				{
					try
					{
						JCoContext.end(jcoDestination);
					}
					catch (RuntimeException)
					{
						throw;
					}
					catch (Exception ex)
					{
						// Checked exceptions are rethrown wrapped in a RuntimeException.
						throw new RuntimeException(ex);
					}
				}
			}
		}

		public override bool isLandscapeFactory()
		{
			return true;
		}

		public override void stopServer(string systemAlias)
		{
			// An unknown alias does nothing, and a stopped server stays in the map.
			JCoServer jcoServer = (JCoServer)this.jcoServerMap.@get(systemAlias);
			if (jcoServer != null)
			{
				jcoServer.stop();
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override bool isAlive(string systemAlias, object connection)
		{
			if (connection == null)
			{
				return false;
			}
			if (connection is JCoDestination)
			{
				JCoDestination jcoDestination = (JCoDestination)connection;
				// True only for a JCoDestination whose alias is cached and whose ping succeeds.
				// The ping goes to the passed object, not to the cached one.
				if (this.connections.containsKey(systemAlias))
				{
					try
					{
						jcoDestination.ping();
						return true;
					}
					catch (JCoException)
					{
						return false;
					}
				}
				return false;
			}
			return false;
		}
	}
}
