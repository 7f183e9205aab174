/*
 * Builds and holds a landscape of system descriptions keyed by alias. They are read from
 * properties files found either under a private path through FileReaderService or as resources
 * next to given classes, and can also be added or changed later through the setters. Constructors
 * resolve a connection pool factory first, then hand the locations to loadLandscape or
 * readLandscapeProperties, which read the active_systems list, load one system_<alias>.properties
 * file per alias, merge user mapping entries into it and store a SystemDescription in systemMap.
 * The static init overloads and setStandaloneInstance share one instance through
 * ConnectorLandscapeService, checked and set under its MONITOR_LOCK. The getters read systemMap
 * and masterSystemAlias directly, so they see whatever the constructors and setters left there.
 */
using System;
using System.Threading;
using System.Text;
using System.Runtime.CompilerServices;
using System.IO;
using java;
using System.Security.Cryptography;
using Array = System.Array;
using dramevel.ip.bi.util;

namespace dramevel.ip.bi.@base.service.connection.impl
{
	/// <summary>
	/// The master alias is held apart from the map, and the only check that it names a stored
	/// system is made when master_system is taken from a file in readLandscapeProperties.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.base.service.connection.IStandaloneConnectorLandscape" })]
	public class StandaloneConnectorLandscape : GenericConnectorLandscape, IStandaloneConnectorLandscape, IConnectorLandscape
	{
		// Maps each system alias to its description. Because it is a HashMap, the order of
		// getLandscapeAliases and getLandscapeSystemDescriptions is not defined, and putting an
		// alias again replaces the earlier description.
		[global::IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/service/connection/ISystemDescription;>;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private java.util.Map systemMap;

		// Set from a MASTER_SYSTEM argument, from the master_system entry during a master read, or
		// through setLandscapeMasterSystemAlias; it stays null when none of these ran.
		private string masterSystemAlias;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void csi()
		{
		}

		// Creates the shared landscape only if ConnectorLandscapeService holds none yet; otherwise
		// the arguments are ignored and the existing instance is returned. The cast throws
		// InvalidCastException if the shared instance is a landscape of another type.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			26,
			108,
			106,
			105,
			166,
			byte.MaxValue,
			14,
			58
		})]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/objectfactory/IObjectFactory;Lcom/sap/ip/bi/base/service/connection/IConnectionPoolFactory;Ljava/lang/Class<*>;)Lcom/sap/ip/bi/base/service/connection/IStandaloneConnectorLandscape;")]
		[Obsolete]
		public static IStandaloneConnectorLandscape init(dramevel.ip.bi.@base.service.objectfactory.IObjectFactory objectFactory, IConnectionPoolFactory connectionPoolFactory, java.lang.Class systemPropertiesLocation)
		{
			object lockObject;
			// The check and the creation run under one lock, so two threads cannot both see no
			// instance and both install one.
			Monitor.Enter(lockObject = ConnectorLandscapeService.MONITOR_LOCK);
			// Records whether the lock was already released inside try, so finally releases it
			// only when an exception skipped the normal exit.
			bool exited = false;
			IStandaloneConnectorLandscape result;
			try
			{
				if (ConnectorLandscapeService.getInstance() == null)
				{
					StandaloneConnectorLandscape instance = new StandaloneConnectorLandscape(objectFactory, connectionPoolFactory, systemPropertiesLocation);
					ConnectorLandscapeService.setInstance(instance);
				}
				// Read back from the service, so the caller gets the installed instance whether it
				// was just created or already existed.
				IStandaloneConnectorLandscape result2 = (IStandaloneConnectorLandscape)ConnectorLandscapeService.getInstance();
				Monitor.Exit(lockObject);
				exited = true;
				result = result2;
			}
			finally
			{
				if (!exited)
				{
					Monitor.Exit(lockObject);
				}
			}
			return result;
		}

		// Same check-then-create steps as the other init overloads, building the instance from a
		// private path and an optional master alias through the object-factory constructor.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			70,
			108,
			106,
			106,
			166,
			byte.MaxValue,
			14,
			58
		})]
		public static IStandaloneConnectorLandscape init(dramevel.ip.bi.@base.service.objectfactory.IObjectFactory objectFactory, IConnectionPoolFactory connectionPoolFactory, string privatePathLocation, string masterSystem)
		{
			object lockObject;
			Monitor.Enter(lockObject = ConnectorLandscapeService.MONITOR_LOCK);
			bool exited = false;
			IStandaloneConnectorLandscape result;
			try
			{
				if (ConnectorLandscapeService.getInstance() == null)
				{
					StandaloneConnectorLandscape instance = new StandaloneConnectorLandscape(objectFactory, connectionPoolFactory, privatePathLocation, masterSystem);
					ConnectorLandscapeService.setInstance(instance);
				}
				IStandaloneConnectorLandscape result2 = (IStandaloneConnectorLandscape)ConnectorLandscapeService.getInstance();
				Monitor.Exit(lockObject);
				exited = true;
				result = result2;
			}
			finally
			{
				if (!exited)
				{
					Monitor.Exit(lockObject);
				}
			}
			return result;
		}

		// Wraps the single location in a one-element array and delegates to the array overload.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/objectfactory/IObjectFactory;Lcom/sap/ip/bi/base/service/connection/IConnectionPoolFactory;Ljava/lang/Class<*>;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			146,
			114
		})]
		[Obsolete]
		public StandaloneConnectorLandscape(dramevel.ip.bi.@base.service.objectfactory.IObjectFactory objectFactory, IConnectionPoolFactory connectionPoolFactory, java.lang.Class systemPropertiesLocation) : this(objectFactory, connectionPoolFactory, new java.lang.Class[]
		{
			systemPropertiesLocation
		})
		{
		}

		// Delegates with a null master system alias.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/objectfactory/IObjectFactory;Lcom/sap/ip/bi/base/service/connection/IConnectionPoolFactory;[Ljava/lang/Class<*>;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			173,
			106
		})]
		[Obsolete]
		public StandaloneConnectorLandscape(dramevel.ip.bi.@base.service.objectfactory.IObjectFactory objectFactory, IConnectionPoolFactory connectionPoolFactory, java.lang.Class[] systemPropertiesLocations) : this(objectFactory, connectionPoolFactory, systemPropertiesLocations, (string)null)
		{
		}

		// Reads only from a private path; with a null path the landscape starts with no systems. A
		// non-null master system is passed on as the MASTER_SYSTEM argument, which limits which
		// systems are kept and sets the master alias.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			201,
			234,
			158,
			234,
			235,
			161,
			24,
			134,
			102,
			102,
			110,
			138
		})]
		[Obsolete]
		public StandaloneConnectorLandscape(dramevel.ip.bi.@base.service.objectfactory.IObjectFactory objectFactory, IConnectionPoolFactory connectionPoolFactory, string privatePathLocation, string masterSystem) : base(objectFactory, connectionPoolFactory)
		{
			this.systemMap = new java.util.HashMap();
			// Runs before any reading, so the pool factory is settled before systems are created
			// with this landscape.
			this.initializeFactories();
			if (privatePathLocation != null)
			{
				java.util.Properties properties = new java.util.Properties();
				if (masterSystem != null)
				{
					properties.put("MASTER_SYSTEM", masterSystem);
				}
				// No class location is passed, so resources are used only if reading
				// landscape.properties from the private path fails.
				this.readLandscapeProperties(privatePathLocation, null, true, properties);
			}
		}

		// Delegates with a null connection pool factory.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/objectfactory/IObjectFactory;Ljava/lang/Class<*>;)Lcom/sap/ip/bi/base/service/connection/IStandaloneConnectorLandscape;")]
		[global::IKVM.Attributes.LineNumberTable(49)]
		public static IStandaloneConnectorLandscape init(dramevel.ip.bi.@base.service.objectfactory.IObjectFactory objectFactory, java.lang.Class systemPropertiesLocation)
		{
			return StandaloneConnectorLandscape.init(objectFactory, null, systemPropertiesLocation);
		}

		// Session-based counterpart of the init overloads. It passes a null session anchor to the
		// session constructor, which resolves the pool factory and reads the private path when one
		// is given.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			64,
			108,
			106,
			106,
			166,
			byte.MaxValue,
			14,
			58
		})]
		public static IStandaloneConnectorLandscape init(IConnectionPoolFactory connectionPoolFactory, string privatePathLocation, string masterSystem)
		{
			object lockObject;
			Monitor.Enter(lockObject = ConnectorLandscapeService.MONITOR_LOCK);
			bool exited = false;
			IStandaloneConnectorLandscape result;
			try
			{
				if (ConnectorLandscapeService.getInstance() == null)
				{
					// Casting null to ISessionAnchor selects the session constructor over the
					// object-factory constructor of the same shape.
					StandaloneConnectorLandscape instance = new StandaloneConnectorLandscape((dramevel.ip.bi.@base.service.session.ISessionAnchor)null, connectionPoolFactory, privatePathLocation, masterSystem);
					ConnectorLandscapeService.setInstance(instance);
				}
				IStandaloneConnectorLandscape result2 = (IStandaloneConnectorLandscape)ConnectorLandscapeService.getInstance();
				Monitor.Exit(lockObject);
				exited = true;
				result = result2;
			}
			finally
			{
				if (!exited)
				{
					Monitor.Exit(lockObject);
				}
			}
			return result;
		}

		// Same steps as the object-factory constructor with a private path, except that the base
		// class receives a session anchor.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			86,
			234,
			158,
			93,
			235,
			161,
			165,
			134,
			102,
			134,
			103,
			174,
			138
		})]
		public StandaloneConnectorLandscape(dramevel.ip.bi.@base.service.session.ISessionAnchor session, IConnectionPoolFactory connectionPoolFactory, string privatePathLocation, string masterSystem) : base(session, connectionPoolFactory)
		{
			this.systemMap = new java.util.HashMap();
			this.initializeFactories();
			if (privatePathLocation != null)
			{
				java.util.Properties properties = new java.util.Properties();
				if (masterSystem != null)
				{
					properties.put("MASTER_SYSTEM", masterSystem);
				}
				this.readLandscapeProperties(privatePathLocation, null, true, properties);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			186,
			232,
			158,
			249,
			235,
			161,
			8
		})]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/objectfactory/IObjectFactory;Lcom/sap/ip/bi/base/service/connection/IConnectionPoolFactory;[Ljava/lang/Class<*>;Ljava/lang/String;)V")]
		[Obsolete]
		public StandaloneConnectorLandscape(dramevel.ip.bi.@base.service.objectfactory.IObjectFactory objectFactory, IConnectionPoolFactory connectionPoolFactory, java.lang.Class[] systemPropertiesLocations, string masterSystem)
		{
			this.systemMap = new java.util.HashMap();
		}

		// Fills in a pool factory when none was given. It tries the factory registered with
		// ConnectionPoolFactoryService first and, if that is also null, creates a new
		// StandaloneConnectionPoolFactoryService. A factory passed to the constructor is kept as
		// it is.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			144,
			107,
			171,
			107,
			144
		})]
		private void initializeFactories()
		{
			if (base.getConnectionPoolFactory() == null)
			{
				base.setConnectionPoolFactory(ConnectionPoolFactoryService.getInstance());
			}
			if (base.getConnectionPoolFactory() == null)
			{
				StandaloneConnectionPoolFactoryService.evl();
				base.setConnectionPoolFactory(new StandaloneConnectionPoolFactoryService());
			}
		}

		// Reads landscape.properties and, for each alias in its active_systems list, that system's
		// own file, then stores the resulting descriptions in systemMap. A private path takes
		// precedence; the class location is used only when the path is null. isMaster decides
		// whether master_system from the file may set masterSystemAlias. The arguments may carry
		// MASTER_SYSTEM, OVERWRITE_ID_WITH_R3NAME and USE_LANDSCAPE_LANGUAGE, and null arguments
		// act like an empty set.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			3,
			163,
			103,
			167,
			102,
			102,
			130,
			194,
			102,
			146,
			191,
			82,
			123,
			191,
			39,
			byte.MaxValue,
			36,
			77,
			141,
			104,
			137,
			103,
			168,
			232,
			60,
			103,
			200,
			141,
			104,
			137,
			103,
			168,
			232,
			60,
			103,
			232,
			69,
			167,
			99,
			107,
			141,
			104,
			137,
			103,
			168,
			232,
			60,
			103,
			200,
			141,
			104,
			137,
			103,
			168,
			232,
			60,
			103,
			200,
			136,
			237,
			69,
			141,
			142,
			103,
			174,
			101,
			169,
			172,
			113,
			147,
			135,
			113,
			110,
			110,
			127,
			13,
			228,
			70,
			143,
			135,
			116,
			110,
			144,
			101,
			240,
			33,
			236,
			101,
			135,
			102,
			145,
			127,
			2,
			223,
			6,
			168
		})]
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;Ljava/lang/Class<*>;ZLjava/util/Properties;)V")]
		private void readLandscapeProperties(string privatePathLocation, java.lang.Class systemPropertiesLocation, bool isMaster, java.util.Properties arguments)
		{
			int readMaster = isMaster ? 1 : 0;
			if (arguments == null)
			{
				arguments = new java.util.Properties();
			}
			// properties holds landscape.properties and properties2 holds user_mapping.properties.
			// properties2 stays empty when the private path is read successfully, so no user
			// mapping is applied in that case.
			java.util.Properties properties = new java.util.Properties();
			java.util.Properties properties2 = new java.util.Properties();
			if (privatePathLocation != null)
			{
				try
				{
					java.io.Reader reader = dramevel.ip.bi.@base.service.resource.FileReaderService.getInstance().getReader(privatePathLocation, "landscape.properties");
					try
					{
						properties.load(reader);
					}
					finally
					{
						// A failing close is ignored, so it cannot hide the load result or the
						// load's own exception.
						try
						{
							reader.close();
						}
						catch (java.io.IOException)
						{
						}
					}
				}
				catch (Exception)
				{
					// Any failure to open or load the private file switches to the resources of
					// PredefinedSystems. Clearing privatePathLocation makes readSystemProperties
					// load each system file from those resources as well.
					privatePathLocation = null;
					systemPropertiesLocation = ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.service.connection.impl.predefined.PredefinedSystems).TypeHandle);
					java.io.InputStream resourceAsStream = systemPropertiesLocation.getResourceAsStream("landscape.properties");
					properties.load(resourceAsStream);
					resourceAsStream.close();
					resourceAsStream = systemPropertiesLocation.getResourceAsStream("user_mapping.properties");
					properties2.load(resourceAsStream);
					resourceAsStream.close();
				}
			}
			else if (systemPropertiesLocation != null)
			{
				java.io.InputStream inputStream = systemPropertiesLocation.getResourceAsStream("landscape.properties");
				properties.load(inputStream);
				inputStream.close();
				inputStream = systemPropertiesLocation.getResourceAsStream("user_mapping.properties");
				properties2.load(inputStream);
				inputStream.close();
			}
			// Without an active_systems entry nothing is added and masterSystemAlias is left
			// unchanged, even when MASTER_SYSTEM was passed.
			string property = properties.getProperty("active_systems");
			string property2 = arguments.getProperty("MASTER_SYSTEM");
			if (property != null)
			{
				// Commas and semicolons both separate aliases, so "A,B;C" yields A, B and C. A
				// repeated alias overwrites the earlier map entry.
				java.util.StringTokenizer stringTokenizer = new java.util.StringTokenizer(property, ",;");
				while (stringTokenizer.hasMoreTokens())
				{
					string alias = stringTokenizer.nextToken();
					// The system file is looked up under the alias as listed, before any renaming
					// below.
					java.util.Properties properties3 = this.readSystemProperties(privatePathLocation, systemPropertiesLocation, alias);
					// Renaming happens only when the flag parses as true (case ignored) and the
					// system file has an R3Name; the new alias is then used for the map key and
					// the master match.
					if (arguments.getProperty("OVERWRITE_ID_WITH_R3NAME") != null && java.lang.Boolean.parseBoolean(arguments.getProperty("OVERWRITE_ID_WITH_R3NAME")) && properties3.getProperty("R3Name") != null)
					{
						string r3Name = properties3.getProperty("R3Name");
						if (!java.lang.String.instancehelper_equals(alias, r3Name))
						{
							BiConsole.@out.println(new java.lang.StringBuilder("System Alias for ").append(alias).append(" changed to ").append(r3Name).ToString());
							alias = r3Name;
						}
					}
					ISystemDescription systemDescription = this.readSystem(properties3, alias, properties2, arguments);
					if (systemDescription != null)
					{
						// With a MASTER_SYSTEM argument only the matching alias is stored. For
						// example, MASTER_SYSTEM=B with active_systems A,B keeps only B. Without
						// that argument every listed alias is stored.
						if (property2 != null && java.lang.String.instancehelper_length(property2) > 0)
						{
							if (java.lang.String.instancehelper_equals(property2, alias))
							{
								this.systemMap.put(alias, systemDescription);
							}
						}
						else
						{
							this.systemMap.put(alias, systemDescription);
						}
					}
				}
				// The landscape file's own master_system is used only on master reads with no
				// MASTER_SYSTEM argument. It must name an alias already in systemMap, which can
				// include systems from earlier locations; otherwise a RuntimeException ends
				// construction.
				if (property2 == null)
				{
					if (readMaster != 0)
					{
						this.masterSystemAlias = properties.getProperty("master_system");
						if (this.masterSystemAlias != null && !this.systemMap.containsKey(this.masterSystemAlias))
						{
							throw new java.lang.RuntimeException(new java.lang.StringBuilder().append("Master system not found: ").append(this.masterSystemAlias).ToString());
						}
					}
				}
				else
				{
					// A passed MASTER_SYSTEM becomes the master alias without any check that the
					// system was found.
					this.masterSystemAlias = property2;
				}
			}
		}

		// Delegates with no pool factory and null setup properties, which readLandscapeProperties
		// treats as empty.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;[Ljava/lang/Class<*>;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			42,
			106
		})]
		public StandaloneConnectorLandscape(dramevel.ip.bi.@base.service.session.ISessionAnchor session, java.lang.Class[] systemPropertiesLocations) : this(session, (IConnectionPoolFactory)null, systemPropertiesLocations, (java.util.Properties)null)
		{
		}

		// Puts a non-null master alias into fresh setup properties as MASTER_SYSTEM, then loads
		// every given location with them.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Lcom/sap/ip/bi/base/service/connection/IConnectionPoolFactory;[Ljava/lang/Class<*>;Ljava/lang/String;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			110,
			234,
			158,
			69,
			235,
			161,
			189,
			134,
			134,
			103,
			174,
			104
		})]
		public StandaloneConnectorLandscape(dramevel.ip.bi.@base.service.session.ISessionAnchor session, IConnectionPoolFactory connectionPoolFactory, java.lang.Class[] systemPropertiesLocations, string masterSystem) : base(session, connectionPoolFactory)
		{
			this.systemMap = new java.util.HashMap();
			this.initializeFactories();
			java.util.Properties properties = new java.util.Properties();
			if (masterSystem != null)
			{
				properties.put("MASTER_SYSTEM", masterSystem);
			}
			this.loadLandscape(systemPropertiesLocations, properties);
		}

		// Passes setupProperties unchanged to every location read, so one MASTER_SYSTEM value or
		// flag applies to all of them.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			132,
			234,
			158,
			47,
			235,
			161,
			211,
			134,
			105
		})]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Lcom/sap/ip/bi/base/service/connection/IConnectionPoolFactory;[Ljava/lang/Class<*>;Ljava/util/Properties;)V")]
		public StandaloneConnectorLandscape(dramevel.ip.bi.@base.service.session.ISessionAnchor session, IConnectionPoolFactory connectionPoolFactory, java.lang.Class[] systemPropertiesLocations, java.util.Properties setupProperties) : base(session, connectionPoolFactory)
		{
			this.systemMap = new java.util.HashMap();
			this.initializeFactories();
			this.loadLandscape(systemPropertiesLocations, setupProperties);
		}

		// Reads each non-null location in array order into the same systemMap, each as a master
		// read; a null array and null entries are skipped. Later locations overwrite aliases set
		// by earlier ones. For example, if two locations both name a master_system and no
		// MASTER_SYSTEM is passed, the second one's value wins.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			154,
			106,
			112,
			102,
			10,
			232,
			70
		})]
		[global::IKVM.Attributes.Signature("([Ljava/lang/Class<*>;Ljava/util/Properties;)V")]
		private void loadLandscape(java.lang.Class[] systemPropertiesLocations, java.util.Properties setupProperties)
		{
			if (systemPropertiesLocations != null)
			{
				java.lang.Class[] array = systemPropertiesLocations;
				int count = array.Length;
				for (int i = 0; i < count; i++)
				{
					java.lang.Class systemPropertiesLocation = array[i];
					if (systemPropertiesLocation != null)
					{
						this.readLandscapeProperties(null, systemPropertiesLocation, true, setupProperties);
					}
				}
			}
		}

		// Loads system_<alias>.properties, for example system_Q1.properties for alias Q1, from the
		// private path when one is given and otherwise from the resources of the class location.
		// An IOException is rethrown as an unchecked RuntimeException. Whichever source was opened
		// is closed in finally, and close failures are ignored.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			162,
			113,
			98,
			130,
			134,
			102,
			127,
			12,
			141,
			127,
			1,
			104,
			167,
			byte.MaxValue,
			33,
			69,
			134,
			127,
			6,
			198,
			134,
			127,
			6,
			230,
			49,
			103,
			129,
			127,
			5,
			98,
			134,
			127,
			6,
			198,
			134,
			127,
			6,
			198
		})]
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;Ljava/lang/Class<*>;Ljava/lang/String;)Ljava/util/Properties;")]
		private java.util.Properties readSystemProperties(string privatePathLocation, java.lang.Class systemPropertiesLocation, string systemAlias)
		{
			java.io.Reader reader = null;
			java.io.InputStream inputStream = null;
			java.util.Properties result;
			try
			{
				java.util.Properties properties = new java.util.Properties();
				if (privatePathLocation != null)
				{
					reader = dramevel.ip.bi.@base.service.resource.FileReaderService.getInstance().getReader(privatePathLocation, new java.lang.StringBuilder().append("system_").append(systemAlias).append(".properties").ToString());
					properties.load(reader);
				}
				else
				{
					string fileName = new java.lang.StringBuilder().append("system_").append(systemAlias).append(".properties").ToString();
					inputStream = systemPropertiesLocation.getResourceAsStream(fileName);
					properties.load(inputStream);
				}
				result = properties;
			}
			catch (java.io.IOException)
			{
				throw new java.lang.RuntimeException();
			}
			finally
			{
				if (reader != null)
				{
					try
					{
						reader.close();
					}
					catch (java.io.IOException)
					{
					}
				}
				if (inputStream != null)
				{
					try
					{
						inputStream.close();
					}
					catch (java.io.IOException)
					{
					}
				}
			}
			return result;
		}

		// Adds user name, password and, by default, language from the user mapping into
		// systemProperties in place, then wraps them in a SystemDescription bound to this
		// landscape.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			162,
			82,
			115,
			147,
			162,
			113,
			178,
			102,
			147,
			137
		})]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]
		{
			"java.lang.RuntimeException"
		})]
		private ISystemDescription readSystem(java.util.Properties systemProperties, string systemAlias, java.util.Properties userMappingProperties, java.util.Properties arguments)
		{
			this.setUserLogin(systemAlias, systemProperties, userMappingProperties, "name", ConnectionParameter.USER_NAME);
			this.setUserLogin(systemAlias, systemProperties, userMappingProperties, "password", ConnectionParameter.PASSWORD);
			// Language is on by default; a USE_LANDSCAPE_LANGUAGE value other than true (case
			// ignored) turns it off.
			int useLanguage = 1;
			if (arguments.getProperty("USE_LANDSCAPE_LANGUAGE") != null)
			{
				useLanguage = (java.lang.Boolean.parseBoolean(arguments.getProperty("USE_LANDSCAPE_LANGUAGE")) ? 1 : 0);
			}
			if (useLanguage != 0)
			{
				this.setUserLogin(systemAlias, systemProperties, userMappingProperties, "language", ConnectionParameter.LANGUAGE);
			}
			return new SystemDescription(systemAlias, this, systemProperties);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			162,
			101,
			159,
			9,
			102,
			189,
			102,
			143
		})]
		private void setUserLogin(string systemAlias, java.util.Properties systemProperties, java.util.Properties userMappingProperties, string parameterName, ConnectionParameter connectionParameter)
		{
			string value = userMappingProperties.getProperty(new java.lang.StringBuilder(java.lang.String.valueOf(systemAlias)).append(".").append(parameterName).ToString());
			if (value == null)
			{
				value = userMappingProperties.getProperty(new java.lang.StringBuilder("_DEFAULT_.").append(parameterName).ToString());
			}
			if (value != null)
			{
				systemProperties.setProperty(connectionParameter.getName(), value);
			}
		}

		// Stores the description under its own alias, replacing any description already held for
		// that alias.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			162,
			166,
			115
		})]
		public virtual void setSystem(ISystemDescription systemDescription)
		{
			this.systemMap.put(systemDescription.getSystemAlias(), systemDescription);
		}

		// Delegates with no pool factory and no master system.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[global::IKVM.Attributes.LineNumberTable(62)]
		public static IStandaloneConnectorLandscape init(dramevel.ip.bi.@base.service.objectfactory.IObjectFactory objectFactory, string privatePathLocation)
		{
			return StandaloneConnectorLandscape.init(objectFactory, null, privatePathLocation, null);
		}

		// Check-then-create like the other init overloads, building the instance through the
		// object-factory constructor with an array of locations.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			47,
			108,
			106,
			105,
			166,
			byte.MaxValue,
			14,
			58
		})]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/objectfactory/IObjectFactory;Lcom/sap/ip/bi/base/service/connection/IConnectionPoolFactory;[Ljava/lang/Class<*>;)Lcom/sap/ip/bi/base/service/connection/IStandaloneConnectorLandscape;")]
		public static IStandaloneConnectorLandscape init(dramevel.ip.bi.@base.service.objectfactory.IObjectFactory objectFactory, IConnectionPoolFactory connectionPoolFactory, java.lang.Class[] systemPropertiesLocations)
		{
			object lockObject;
			Monitor.Enter(lockObject = ConnectorLandscapeService.MONITOR_LOCK);
			bool exited = false;
			IStandaloneConnectorLandscape result;
			try
			{
				if (ConnectorLandscapeService.getInstance() == null)
				{
					StandaloneConnectorLandscape instance = new StandaloneConnectorLandscape(objectFactory, connectionPoolFactory, systemPropertiesLocations);
					ConnectorLandscapeService.setInstance(instance);
				}
				IStandaloneConnectorLandscape result2 = (IStandaloneConnectorLandscape)ConnectorLandscapeService.getInstance();
				Monitor.Exit(lockObject);
				exited = true;
				result = result2;
			}
			finally
			{
				if (!exited)
				{
					Monitor.Exit(lockObject);
				}
			}
			return result;
		}

		// Delegates with a null object factory.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[global::IKVM.Attributes.Signature("(Ljava/lang/Class<*>;)Lcom/sap/ip/bi/base/service/connection/IStandaloneConnectorLandscape;")]
		[global::IKVM.Attributes.LineNumberTable(143)]
		public static IStandaloneConnectorLandscape init(java.lang.Class systemPropertiesLocation)
		{
			return StandaloneConnectorLandscape.init((dramevel.ip.bi.@base.service.objectfactory.IObjectFactory)null, systemPropertiesLocation);
		}

		// Creates, if none exists yet, a landscape with no private path, so no systems are read
		// and they must be added through the setters.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(153)]
		public static IStandaloneConnectorLandscape init()
		{
			return StandaloneConnectorLandscape.init((IConnectionPoolFactory)null, (string)null, (string)null);
		}

		// Uses the private path with no master system, so the master alias comes from the
		// landscape file found there.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(164)]
		public static IStandaloneConnectorLandscape init(string privatePathLocation)
		{
			return StandaloneConnectorLandscape.init((IConnectionPoolFactory)null, privatePathLocation, (string)null);
		}

		// Installs the given landscape only when no instance is shared yet. Passing null clears an
		// existing shared instance, and a non-null landscape never replaces one already installed.
		// It returns whatever is shared afterwards, which may not be the argument.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			84,
			108,
			106,
			102,
			101,
			102,
			230,
			59,
			byte.MaxValue,
			12,
			73
		})]
		public static IStandaloneConnectorLandscape setStandaloneInstance(StandaloneConnectorLandscape landscape)
		{
			object lockObject;
			Monitor.Enter(lockObject = ConnectorLandscapeService.MONITOR_LOCK);
			bool exited = false;
			try
			{
				if (ConnectorLandscapeService.getInstance() == null)
				{
					ConnectorLandscapeService.setInstance(landscape);
				}
				else if (landscape == null)
				{
					ConnectorLandscapeService.setInstance(null);
				}
				Monitor.Exit(lockObject);
				exited = true;
			}
			finally
			{
				if (!exited)
				{
					Monitor.Exit(lockObject);
				}
			}
			// Read after the lock is released, so another thread may have changed the shared
			// instance in between.
			return (IStandaloneConnectorLandscape)ConnectorLandscapeService.getInstance();
		}

		// Delegates with a null pool factory and a null class location.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			109,
			105
		})]
		public StandaloneConnectorLandscape(dramevel.ip.bi.@base.service.objectfactory.IObjectFactory objectFactory) : this(objectFactory, (IConnectionPoolFactory)null, (java.lang.Class)null)
		{
		}

		// Delegates with a null pool factory.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			121,
			105
		})]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/objectfactory/IObjectFactory;Ljava/lang/Class<*>;)V")]
		public StandaloneConnectorLandscape(dramevel.ip.bi.@base.service.objectfactory.IObjectFactory objectFactory, java.lang.Class systemPropertiesLocation) : this(objectFactory, (IConnectionPoolFactory)null, systemPropertiesLocation)
		{
		}

		// Delegates to the object-factory constructor with a private path, which reads that path's
		// files.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			133,
			106
		})]
		public StandaloneConnectorLandscape(dramevel.ip.bi.@base.service.objectfactory.IObjectFactory objectFactory, string privatePathLocation) : this(objectFactory, (IConnectionPoolFactory)null, privatePathLocation, (string)null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			160,
			116
		})]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/objectfactory/IObjectFactory;Lcom/sap/ip/bi/base/service/connection/IConnectionPoolFactory;Ljava/lang/Class<*>;Ljava/lang/String;)V")]
		[Obsolete]
		public StandaloneConnectorLandscape(dramevel.ip.bi.@base.service.objectfactory.IObjectFactory objectFactory, IConnectionPoolFactory connectionPoolFactory, java.lang.Class systemPropertiesLocation, string masterSystem) : this(objectFactory, connectionPoolFactory, new java.lang.Class[]
		{
			systemPropertiesLocation
		}, masterSystem)
		{
		}

		// Builds a landscape with no session anchor, a resolved pool factory and no systems,
		// because the private path is null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			223,
			106
		})]
		public StandaloneConnectorLandscape() : this((dramevel.ip.bi.@base.service.session.ISessionAnchor)null, (IConnectionPoolFactory)null, (string)null, (string)null)
		{
		}

		// Reads the one class location as a master read, with no pool factory and no master system
		// passed.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			233,
			113
		})]
		[global::IKVM.Attributes.Signature("(Ljava/lang/Class<*>;)V")]
		public StandaloneConnectorLandscape(java.lang.Class systemPropertiesLocation) : this((dramevel.ip.bi.@base.service.session.ISessionAnchor)null, new java.lang.Class[]
		{
			systemPropertiesLocation
		})
		{
		}

		// Delegates with a null session anchor and no master system.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			244,
			115
		})]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/connection/IConnectionPoolFactory;Ljava/lang/Class<*>;)V")]
		public StandaloneConnectorLandscape(IConnectionPoolFactory connectionPoolFactory, java.lang.Class systemPropertiesLocation) : this((dramevel.ip.bi.@base.service.session.ISessionAnchor)null, connectionPoolFactory, new java.lang.Class[]
		{
			systemPropertiesLocation
		}, (string)null)
		{
		}

		// Delegates with a null session anchor; a non-null master system limits the stored systems
		// to that alias.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			0,
			115
		})]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/connection/IConnectionPoolFactory;Ljava/lang/Class<*>;Ljava/lang/String;)V")]
		public StandaloneConnectorLandscape(IConnectionPoolFactory connectionPoolFactory, java.lang.Class systemPropertiesLocation, string masterSystem) : this((dramevel.ip.bi.@base.service.session.ISessionAnchor)null, connectionPoolFactory, new java.lang.Class[]
		{
			systemPropertiesLocation
		}, masterSystem)
		{
		}

		// Delegates with a null session anchor, reading every non-null location in order.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			10,
			104
		})]
		[global::IKVM.Attributes.Signature("([Ljava/lang/Class<*>;)V")]
		public StandaloneConnectorLandscape(java.lang.Class[] systemPropertiesLocations) : this((dramevel.ip.bi.@base.service.session.ISessionAnchor)null, systemPropertiesLocations)
		{
		}

		// Delegates with no session anchor and no pool factory, passing the master system on.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			21,
			115
		})]
		[global::IKVM.Attributes.Signature("(Ljava/lang/Class<*>;Ljava/lang/String;)V")]
		public StandaloneConnectorLandscape(java.lang.Class systemPropertiesLocation, string masterSystem) : this((dramevel.ip.bi.@base.service.session.ISessionAnchor)null, (IConnectionPoolFactory)null, new java.lang.Class[]
		{
			systemPropertiesLocation
		}, masterSystem)
		{
		}

		// Delegates to the session constructor with a private path, which reads from that path
		// only.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			31,
			106
		})]
		public StandaloneConnectorLandscape(string privatePathLocation) : this((dramevel.ip.bi.@base.service.session.ISessionAnchor)null, (IConnectionPoolFactory)null, privatePathLocation, (string)null)
		{
		}

		// Wraps the location in a one-element array and passes the master system on.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			52,
			115
		})]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Ljava/lang/Class<*>;Ljava/lang/String;)V")]
		public StandaloneConnectorLandscape(dramevel.ip.bi.@base.service.session.ISessionAnchor session, java.lang.Class systemPropertiesLocation, string masterSystem) : this(session, (IConnectionPoolFactory)null, new java.lang.Class[]
		{
			systemPropertiesLocation
		}, masterSystem)
		{
		}

		// Delegates with a null pool factory, leaving initializeFactories to pick one.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			63,
			106
		})]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;[Ljava/lang/Class<*>;Ljava/util/Properties;)V")]
		public StandaloneConnectorLandscape(dramevel.ip.bi.@base.service.session.ISessionAnchor session, java.lang.Class[] systemPropertiesLocations, java.util.Properties setupProperties) : this(session, (IConnectionPoolFactory)null, systemPropertiesLocations, setupProperties)
		{
		}

		// The empty array makes loadLandscape read nothing, leaving systemMap empty and
		// masterSystemAlias null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			73,
			111
		})]
		public StandaloneConnectorLandscape(dramevel.ip.bi.@base.service.session.ISessionAnchor session) : this(session, (IConnectionPoolFactory)null, new java.lang.Class[0], (string)null)
		{
		}

		// Matches only stored keys, which are R3Name values for systems renamed during reading.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(535)]
		public override bool existsLandscapeAlias(string alias)
		{
			return this.systemMap.containsKey(alias);
		}

		// Returns a new array of the keys present at call time, so later changes to the map do not
		// affect it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(540)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]
		{
			"dramevel.ip.bi.base.service.connection.impl.ConnectionException"
		})]
		public override string[] getLandscapeAliases()
		{
			return (string[])this.systemMap.keySet().toArray(new string[0]);
		}

		[global::IKVM.Attributes.ThrowsAttribute(new string[]
		{
			"dramevel.ip.bi.base.service.connection.impl.ConnectionException"
		})]
		public override string getLandscapeMasterSystemAlias()
		{
			return this.masterSystemAlias;
		}

		// Returns null for an alias that is not stored.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]
		{
			"dramevel.ip.bi.base.service.connection.impl.ConnectionException"
		})]
		[global::IKVM.Attributes.LineNumberTable(550)]
		public override ISystemDescription getLandscapeSystemDescription(string alias)
		{
			return (ISystemDescription)this.systemMap.@get(alias);
		}

		// Returns a new array of the stored descriptions, in no defined order.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]
		{
			"dramevel.ip.bi.base.service.connection.impl.ConnectionException"
		})]
		[global::IKVM.Attributes.LineNumberTable(555)]
		public override ISystemDescription[] getLandscapeSystemDescriptions()
		{
			return (ISystemDescription[])this.systemMap.values().toArray(new ISystemDescription[0]);
		}

		// The alias is not checked against systemMap, unlike a master_system read from a file.
		public virtual void setLandscapeMasterSystemAlias(string masterSystemAlias)
		{
			this.masterSystemAlias = masterSystemAlias;
		}

		// Empties the map but leaves masterSystemAlias set.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			162,
			156,
			107
		})]
		public virtual void clearSystems()
		{
			this.systemMap.clear();
		}

		// An unknown alias changes nothing; removing the master system does not clear
		// masterSystemAlias.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			162,
			161,
			109
		})]
		public virtual void removeSystem(string alias)
		{
			this.systemMap.@remove(alias);
		}

		// The key may differ from the description's own alias, and existsLandscapeAlias and
		// getLandscapeSystemDescription look up by this key only.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			162,
			171,
			110
		})]
		public virtual void setSystem(string alias, ISystemDescription systemDescription)
		{
			this.systemMap.put(alias, systemDescription);
		}

		// Adds the systems of one class location without letting its master_system change the
		// master alias. With null arguments there is no MASTER_SYSTEM filter, so every listed
		// alias is stored.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			162,
			176,
			106
		})]
		[global::IKVM.Attributes.Signature("(Ljava/lang/Class<*>;)V")]
		public virtual void setSystems(java.lang.Class systemPropertiesLocation)
		{
			this.readLandscapeProperties(null, systemPropertiesLocation, false, null);
		}

		// Wraps the raw properties in a SystemDescription without applying any user mapping.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			162,
			181,
			105,
			103
		})]
		public virtual void setSystem(string alias, java.util.Properties properties)
		{
			SystemDescription systemDescription = new SystemDescription(alias, this, properties);
			this.setSystem(systemDescription);
		}

		// Hands the release of the shared instance to ConnectorLandscapeService.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			162,
			189,
			101
		})]
		public static void release()
		{
			ConnectorLandscapeService.release();
		}

		[global::IKVM.Attributes.HideFromJava]
		static StandaloneConnectorLandscape()
		{
			GenericConnectorLandscape.csh();
		}
	}
}
