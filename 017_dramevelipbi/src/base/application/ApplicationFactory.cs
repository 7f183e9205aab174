using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.@base.application.impl;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.version;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.factory;
using dramevel.ip.bi.@base.service.cache;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.objectfactory.impl;
using dramevel.ip.bi.@base.service.platform;
using dramevel.ip.bi.@base.service.resource;
using dramevel.ip.bi.@base.service.resource.impl;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.urlgenerator;
using dramevel.ip.bi.@base.service.urlgenerator.impl;
using System;
using System.Threading;

#region class ApplicationFactory

namespace dramevel.ip.bi.@base.application
{
	/// <summary>
	/// This class is responsible for creating applications.
	/// </summary>
	/// <version>#BICS_VERSION#</version>
	/// <internal>This element is marked as internal!</internal>
	public class ApplicationFactory : dramevel.ip.bi.@base.factory.BundleRegistrationFactory
	{
		private const string BUNDLES_EXT = "bundle.external.lst";
		private const string BUNDLES_BASE = "bundle.base.lst";
		private const string BUNDLES_BICS = "bundle.bics.lst";
		private const string BUNDLES_BICS_ODA = "bundle.bics.oda.lst";
		private const string BUNDLES_EXP = "bundle.exp.lst";
		private const string BUNDLES_FW = "bundle.fw.lst";
		private const string BUNDLES_APPL = "bundle.appl.lst";
		private const string BUNDLES_APPL_EXT = "bundle.ext.lst";
		private const string BUNDLES_CLNT = "bundle.clnt.lst";
		private const string BUNDLES_TEST = "bundle.test.lst";
		private const string BUNDLES_NW_APPL = "bundle.nw.appl.lst";
		private const string BUNDLES_NW_CORE = "bundle.nw.core.lst";
		private const string BUNDLES_OFFICE = "bundle.office.lst";


		private static bool isBaseDefaultInitialized = false;
		private static bool isDefaultInitialized = false;

		private static object ApplicationFactory_Fields_CLASS_SYNC;

		/// <summary>
		/// Creates an <see cref="IApplicationServiceDescription"/> that doesn't contain
		/// http request information. This allows to build applications which are decoupled 
		/// from a dispatcher service i.e. applications which are not bound to an http service. 
		/// 
		/// In a nutshell, the application service description contains meta information which is 
		/// used to create application objects.
		/// </summary>
		/// <param name="sessionAnchor">contains information about an actual session</param>
		/// <returns>an application service description</returns>
		public static IApplicationServiceDescription createApplicationServiceDescription(dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor)
		{
			return (IApplicationServiceDescription)IApplication.SERVICE_TYPE.createServiceDescription(sessionAnchor);
		}

		/// <summary>
		/// Main method for creating applications!
		/// </summary>
		/// <param name="session">a session anchor containing information about the applications session</param>
		/// <param name="serviceDescription">a service description which has been obtained through a dispatcher or via SDK</param>
		/// <returns>an instance of an object implementing <see cref="IApplicationBase"/>.</returns>
		/// <since>BICS_SP7</since>
		public static IApplicationBase createApplication(dramevel.ip.bi.@base.service.session.ISessionAnchor session, IApplicationServiceDescription serviceDescription)
		{
			IApplicationBase retVal = null;
			// A null service description yields null instead of an exception, and no application
			// object is created.
			if (serviceDescription != null)
			{
				retVal = (IApplicationBase)ObjectFactoryService.getInstance().instantiateObject(session, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.application.impl.Application).TypeHandle));
				try
				{
					// setupService must run before initialization, since initialization works on
					// the service description set here.
					retVal.setupService(serviceDescription, null, null, null);
					retVal.initialization();
				}
				catch (System.Exception exception)
				{
					// Only exceptions that map to a java Exception destroy the half-built
					// application and are rethrown as BIBaseRuntimeException. An existing
					// BIBaseRuntimeException is passed through unchanged, and anything else is
					// wrapped.
					java.lang.Exception exception1 = (java.lang.Exception)java.lang.Throwable.__map(exception, typeof(java.lang.Exception), true);
					if (exception1 != null)
					{
						retVal.destroy();
						if (exception1 is BIBaseRuntimeException)
						{
							throw java.lang.Throwable.__unmap((BIBaseRuntimeException)exception1);
						}
						else
						{
							BIBaseRuntimeException.ne();
							throw java.lang.Throwable.__unmap(new BIBaseRuntimeException(exception1));
						}
					}
					// Exceptions that do not map to a java Exception are rethrown unchanged, and
					// the application is not destroyed first.
					throw;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Internal instantiation helper for applications using an <see cref="IApplicationServiceDescription"/>
		/// to get information about the applications target..
		/// </summary>
		/// <param name="serviceDescription">all information about the application's target</param>
		/// <returns>an instance of an object implementing <see cref="IApplicationBase"/>.</returns>
		/// <since>BICS_SP7</since>
		public static IApplicationBase createApplication(IApplicationServiceDescription serviceDescription)
		{
			// The description must also implement ISessionBoundObject, otherwise the cast throws
			// InvalidCastException. The application is bound to the session anchor the description
			// already carries.
			return createApplication(((dramevel.ip.bi.@base.service.session.ISessionBoundObject)serviceDescription).getSessionAnchor(), serviceDescription);
		}

		/// <summary>
		/// Creates a new <see cref="IObjectFactory"/> using the given mapping properties.
		/// </summary>
		/// <param name="mappingProperties"> the mapping properties. </param>
		/// <returns> a new <see cref="IObjectFactory"/>. </returns>
		[Obsolete]
		public static dramevel.ip.bi.@base.service.objectfactory.IObjectFactory createObjectFactory(java.util.Properties mappingProperties)
		{
			return BaseObjectFactory.init(mappingProperties);
		}



		/// <summary>
		/// Creates a new <see cref="IObjectFactory"/> using the given mapping properties streams
		/// </summary>
		/// <param name="mappingPropertiesStreams">mapping properties streams (will be merged into one map) </param>
		/// <returns> a new <see cref="IObjectFactory"/>. </returns>
		/// <deprecated>As of BICS_SP 12, this method is not needed any longer slince the Base Layer does not access a mapping file anymore.</deprecated>
		[Obsolete]
		public static dramevel.ip.bi.@base.service.objectfactory.IObjectFactory createObjectFactory(java.io.InputStream[] mappingPropertiesStreams)
		{
			java.util.Properties mergedProperties = new java.util.Properties();
			foreach (java.io.InputStream mappingPropertiesStream in mappingPropertiesStreams)
			{
				java.util.Properties newMapping = new java.util.Properties();
				try
				{
					newMapping.load(mappingPropertiesStream);
				}
				catch (java.io.IOException)
				{
					ApplicationProgramErrorException.cvh();
					throw java.lang.Throwable.__unmap(new ApplicationProgramErrorException("No mapping properties found!"));
				}
				// Streams are merged in array order, so a key in a later stream overwrites the
				// same key from an earlier one. An empty array yields a factory built from empty
				// properties.
				mergedProperties.putAll(newMapping);
			}
			return createObjectFactory(mergedProperties);
		}

		/// <summary>
		/// Creates a new <code>ObjectFactoryService</code> using the mapping.properties at the given locaton.
		/// </summary>
		/// <param name="mappingPropertiesLocation"> the location of the mapping.properties locations. </param>
		/// <returns> a new <code>ObjectFactoryService</code> </returns>
		/// <deprecated>As of BICS_SP 12, this method is not needed any longer slince the Base Layer does not access a mapping file anymore.</deprecated>
		[Obsolete]
		public static dramevel.ip.bi.@base.service.objectfactory.IObjectFactory createObjectFactory(java.lang.Class mappingPropertiesLocation)
		{
			return createObjectFactory(mappingPropertiesLocation, null);
		}

		/// <summary>
		/// Creates a new <see cref="ObjectFactoryService"/> using the mapping.properties at the given location and the
		/// additional properties. The additional properties are added to the properties found in the mapping.properties
		/// file.
		/// If an object is already mapped to a class/object in the mapping.properties and will now be mapped again to another
		/// class/object, the definition from the additional properties will overwrite the definition from the mapping.properties file!
		/// </summary>
		/// <param name="mappingPropertiesLocation"> class containing a mapping.properties file as resource. </param>
		/// <param name="additionalProperties"> properties which will override default mapping. </param>
		/// <returns> a new <see cref="ObjectFactoryService"/>. </returns>
		/// <deprecated>As of BICS_SP 12, this method is not needed any longer slince the Base Layer does not access a mapping file anymore.</deprecated>
		[Obsolete]
		public static dramevel.ip.bi.@base.service.objectfactory.IObjectFactory createObjectFactory(java.lang.Class mappingPropertiesLocation, java.util.Properties additionalProperties)
		{
			// The resource is looked up relative to the given class, so the file must sit in that
			// class's package.
			java.io.InputStream inputStream = mappingPropertiesLocation.getResourceAsStream("mapping.properties");
			try
			{
				java.util.Properties properties = new java.util.Properties();
				properties.load(inputStream);
				if (additionalProperties != null)
				{
					// putAll runs after the file is loaded, so additional properties win over
					// entries from mapping.properties.
					properties.putAll(additionalProperties);
				}
				return createObjectFactory(properties);
			}
			catch (java.io.IOException)
			{
				ApplicationProgramErrorException.cvh();
				throw java.lang.Throwable.__unmap(new ApplicationProgramErrorException("No mapping properties found!"));
			}
			finally
			{
				// The finally block closes the stream on both success and failure. A failure on
				// close is ignored so it cannot hide the result or the original exception.
				if (inputStream != null)
				{
					try
					{
						inputStream.close();
					}
					catch (java.io.IOException)
					{
						// Ignore
					}
				}
			}
		}

		/// <summary>
		/// Loads one layer's bundle list, a properties resource that maps an ordering key to an
		/// activator class name. It activates the listed bundles in key order and returns the
		/// object factory created for this call.
		/// </summary>
		private static IObjectFactoryBase initializeStandaloneBundles(string bundles)
		{
			if (ApplicationFactory_Fields_CLASS_SYNC == null)
			{
				ApplicationFactory_Fields_CLASS_SYNC = ikvm.runtime.Util.getClassFromTypeHandle(typeof(ApplicationFactory).TypeHandle);
			}
			object classSync = ApplicationFactory_Fields_CLASS_SYNC;
			// Monitor locks are reentrant. initializeDefaultLayers and initializeDefaultServices
			// already hold this lock when they call here or into initializeBaseDefaultServices,
			// and they do not deadlock.
			Monitor.Enter(classSync);
			try
			{
				// A null list name is rejected under the lock, before the object factory is
				// touched.
				if (bundles == null)
				{
					throw java.lang.Throwable.__unmap(new java.lang.RuntimeException("Bundle Layer not specified"));
				}
				// Each call initializes the object factory again before any bundles are read. The
				// instance returned here is the one created by this call.
				IObjectFactoryBase retVal = dramevel.ip.bi.@base.factory.BundleRegistrationFactory.initializeObjectFactory();
				java.util.Properties properties = new java.util.Properties();
				// Bundle lists are resolved as resources relative to the base Activator class, not
				// relative to this class.
				java.io.InputStream isSettings = ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bundle.@base.Activator).TypeHandle).getResourceAsStream(bundles);
				try
				{
					properties.load(isSettings);
				}
				catch (java.io.IOException e)
				{
					// The IOException is mapped first so it can be wrapped as the cause of an
					// unchecked RuntimeException.
					java.lang.Throwable.__map(e, true);
					throw java.lang.Throwable.__unmap(new java.lang.RuntimeException(e));
				}
				finally
				{
					if (isSettings != null)
					{
						try
						{
							isSettings.close();
						}
						catch (java.io.IOException)
						{
							//Ignore
						}
					}
				}
				// Entries are copied into a TreeMap so that bundles are activated in ascending key
				// order rather than in hash order. Keys compare as strings, so a key "10" sorts
				// before a key "2".
				java.util.Iterator iterator = properties.entrySet().iterator();
				java.util.TreeMap orderProperties = new java.util.TreeMap();
				while (iterator.hasNext())
				{
					java.util.MapEntry entry = (java.util.MapEntry)iterator.next();
					((java.util.Map)orderProperties).put((string)entry.getKey(), (string)entry.getValue());
				}
				for (java.util.Iterator iterator2 = ((java.util.Map)orderProperties).keySet().iterator(); iterator2.hasNext();)
				{
					string key = (string)iterator2.next();

					// The activator is fetched again on every iteration, so each bundle is added
					// to whatever activator the factory holds at that moment.
					dramevel.ip.bi.@base.bundle.IRegistrationActivator levelBundle = retVal.getRegistrationActivator();
					string className = (string)((java.util.Map)orderProperties).get(key);

					java.lang.Class c;

					try
					{
						c = java.lang.Class.forName(className);
					}
					catch (java.lang.ClassNotFoundException)
					{
						// A listed class that cannot be loaded is skipped without any error. A
						// layer list may therefore name bundles that are absent at runtime, and
						// the remaining bundles still activate.
						continue;
					}
					object bundle;
					try
					{
						bundle = c.newInstance();
					}
					catch (java.lang.InstantiationException e)
					{
						java.lang.Throwable.__map(e, true);
						throw java.lang.Throwable.__unmap(new java.lang.RuntimeException(e));
					}
					catch (java.lang.IllegalAccessException e)
					{
						java.lang.Throwable.__map(e, true);
						throw java.lang.Throwable.__unmap(new java.lang.RuntimeException(e));
					}
					// Every class named in a list must implement IActivatorBase and have an
					// accessible no-argument constructor. Otherwise the cast throws
					// InvalidCastException, or the instantiation is wrapped in a RuntimeException.
					dramevel.ip.bi.@base.bundle.IActivatorBase activator = (dramevel.ip.bi.@base.bundle.IActivatorBase)bundle;
					dramevel.ip.bi.@base.factory.BundleRegistrationFactory.addBundle_internal(levelBundle, activator);
				}
				return retVal;
			}
			finally
			{
				Monitor.Exit(classSync);
			}
		}

		/// <summary>
		/// Initializes the Object Factory which is needed by the AS Java Base Utilities with well defined default services.
		/// </summary>
		/// <internal>This element is marked as internal!</internal>
		public static void initializeBaseDefaultServices()
		{
			if (ApplicationFactory_Fields_CLASS_SYNC == null)
			{
				ApplicationFactory_Fields_CLASS_SYNC = ikvm.runtime.Util.getClassFromTypeHandle(typeof(ApplicationFactory).TypeHandle);
			}
			object classSync = ApplicationFactory_Fields_CLASS_SYNC;
			Monitor.Enter(classSync);
			try
			{
				dramevel.ip.bi.@base.factory.BundleRegistrationFactory.initializeEmpty();
				// The flag makes this block run only once per process. Later calls just repeat
				// initializeEmpty.
				if (!isBaseDefaultInitialized)
				{
					IObjectFactoryBase OF = ObjectFactoryService.getInstanceBase();
					// An object factory that is already installed is kept, and a new one is built
					// only when none exists.
					if (OF == null)
					{
						dramevel.ip.bi.@base.factory.BundleRegistrationFactory.initializeObjectFactory();
					}
					isBaseDefaultInitialized = true;
				}
			}
			finally
			{
				Monitor.Exit(classSync);
			}
		}

		/// <summary>
		/// Create a new service management.
		/// </summary>
		/// <returns> the service management
		/// @return</returns>
		/// <deprecated>You should use the constructor with the 'ISessionAnchor'. </deprecated>
		[Obsolete]
		public static IServiceManagement createServiceManagement()
		{
			// No session anchor is passed, so the resulting service management is not bound to a
			// session.
			return ServiceManagement.createServiceManagement(null, null, false);
		}

		/// <summary>
		/// Create a new service management.
		/// </summary>
		/// <param name="sessionAnchor"> session Anchor </param>
		/// <returns> the service management
		/// @return</returns>
		public static IServiceManagement createServiceManagement(dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor)
		{
			return ServiceManagement.createServiceManagement(sessionAnchor, null, false);
		}

		/// <summary>
		/// Creates an <see cref="IApplicationServiceDescription"/> bound to a new session anchor
		/// with a random session id.
		/// </summary>
		/// <returns> an application service description </returns>
		public static IApplicationServiceDescription createApplicationServiceDescription()
		{
			// A fresh 32-character random id gives each call its own session anchor, so
			// descriptions made this way never share a session.
			string dummySessionId = dramevel.ip.bi.util.RandomId.create(32);
			// The anchor exists only for this description. Nothing else in this class keeps a
			// reference to it.
			dramevel.ip.bi.@base.service.session.impl.DefaultSessionAnchor dummyAnchor = new dramevel.ip.bi.@base.service.session.impl.DefaultSessionAnchor(dummySessionId);
			return createApplicationServiceDescription(dummyAnchor);
		}

		/// <summary>
		/// Returns an any application which is at the requests url among the native application and the
		/// bex web application.
		/// </summary>
		/// <param name="useMasterSystem"></param>
		/// <returns> any application
		///  @return </returns>
		/// <deprecated>Use
		///             <see cref="IApplicationServiceDescription.setUseMasterSystem(boolean)"/> instead </deprecated>
		[Obsolete]
		public static IApplicationBase createApplication(IApplicationServiceDescription serviceDescription, bool useMasterSystem)
		{
			// The flag is set on the description itself, so the caller's description is changed
			// before the application is created.
			int masterSystemValue = useMasterSystem ? 1 : 0;
			serviceDescription.setUseMasterSystem(masterSystemValue != 0);
			return createApplication(serviceDescription);
		}

		/// <summary>
		/// Initializes the Object Factory which is needed by the AS Java Base Utilities
		/// and the all BI Layers with well defined default services.
		/// </summary>
		/// <returns> the FW <see cref="dramevel.ip.bi.base.service.objectfactory.IObjectFactory"/> of the newly set up BICS Layer. </returns>
		/// <since>BICS_SP15.1 Pl12</since>
		public static dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase initializeDefaultLayers()
		{
			if (ApplicationFactory_Fields_CLASS_SYNC == null)
			{
				ApplicationFactory_Fields_CLASS_SYNC = ikvm.runtime.Util.getClassFromTypeHandle(typeof(ApplicationFactory).TypeHandle);
			}
			object classSync = ApplicationFactory_Fields_CLASS_SYNC;
			Monitor.Enter(classSync);
			try
			{

				// Every public initializer calls initializeEmpty first, so one of them always runs
				// before any layer-specific work.
				dramevel.ip.bi.@base.factory.BundleRegistrationFactory.initializeEmpty();
				//The following order defines the dependencies to layers:
				initializeStandaloneBundles(BUNDLES_BASE);
				initializeStandaloneBundles(BUNDLES_BICS);
				initializeStandaloneBundles(BUNDLES_BICS_ODA);
				initializeStandaloneBundles(BUNDLES_EXP);
				initializeStandaloneBundles(BUNDLES_FW);
				initializeStandaloneBundles(BUNDLES_APPL);
				initializeStandaloneBundles(BUNDLES_APPL_EXT);
				initializeStandaloneBundles(BUNDLES_CLNT);
				initializeStandaloneBundles(BUNDLES_EXT);
				return ObjectFactoryService.getInstanceBase();
			}
			finally
			{
				Monitor.Exit(classSync);
			}
		}

		/// <summary>
		/// Initializes the Object Factory which is needed by the AS Java Base Utilities
		/// and the Base Layer with well defined default services. The BASE_DEFAULT_SERVICES will be set.
		/// </summary>
		/// <returns> the FW <see cref="dramevel.ip.bi.base.service.objectfactory.IObjectFactory"/> of the newly set up Base Layer. </returns>
		/// <since>BICS_SP15.1 Pl12</since>
		public static dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase initializeBaseLayer()
		{
			// Unlike initializeDefaultLayers, this returns the factory created by
			// initializeStandaloneBundles itself rather than the one from ObjectFactoryService.
			dramevel.ip.bi.@base.factory.BundleRegistrationFactory.initializeEmpty();
			return initializeStandaloneBundles(BUNDLES_BASE);
		}

		/// <summary>
		/// Initializes the Object Factory which is needed by the AS Java Base Utilities
		/// and the BICS Layer with well defined default services. The BICS_DEFAULT_SERVICES will be set.
		/// </summary>
		/// <returns> the FW <see cref="dramevel.ip.bi.base.service.objectfactory.IObjectFactory"/> of the newly set up BICS Layer. </returns>
		/// <since>BICS_SP15.1 Pl12</since>
		public static dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase initializeBicsLayer()
		{
			dramevel.ip.bi.@base.factory.BundleRegistrationFactory.initializeEmpty();
			return initializeStandaloneBundles(BUNDLES_BICS);
		}

		/// <summary>
		/// Initializes the Object Factory which is needed by the AS Java Base Utilities
		/// and the Exp Layer with well defined default services. The default EXP services will be set.
		/// </summary>
		/// <returns> the FW <see cref="dramevel.ip.bi.base.service.objectfactory.IObjectFactory"/> of the newly set up Exp Layer. </returns>
		/// <since>BICS_SP15.1 Pl12</since>
		public static dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase initializeExpLayer()
		{
			dramevel.ip.bi.@base.factory.BundleRegistrationFactory.initializeEmpty();
			initializeStandaloneBundles(BUNDLES_EXP);
			// The factory is read back from ObjectFactoryService after loading, not taken from
			// initializeStandaloneBundles.
			return ObjectFactoryService.getInstanceBase();
		}

		/// <summary>
		/// Initializes the Object Factory which is needed by the AS Java Base Utilities
		/// and the FW Layer with well defined default services. The default FW services will be set.
		/// </summary>
		/// <returns> the FW <see cref="dramevel.ip.bi.base.service.objectfactory.IObjectFactory"/> of the newly set up FW Layer. </returns>
		/// <since>BICS_SP15.1 Pl12</since>
		public static dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase initializeFwLayer()
		{
			dramevel.ip.bi.@base.factory.BundleRegistrationFactory.initializeEmpty();
			initializeStandaloneBundles(BUNDLES_FW);
			return ObjectFactoryService.getInstanceBase();
		}

		/// <summary>
		/// Initializes the Object Factory which is needed by the AS Java Base Utilities
		/// and the Appl Layer with well defined default services. The default Appl services will be set.
		/// </summary>
		/// <returns> the FW <see cref="dramevel.ip.bi.base.service.objectfactory.IObjectFactory"/> of the newly set up Appl Layer. </returns>
		/// <since>BICS_SP15.1 Pl12</since>
		public static dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase initializeApplLayer()
		{
			dramevel.ip.bi.@base.factory.BundleRegistrationFactory.initializeEmpty();
			initializeStandaloneBundles(BUNDLES_APPL);
			return ObjectFactoryService.getInstanceBase();
		}

		/// <summary>
		/// Initializes the Object Factory which is needed by the AS Java Base Utilities
		/// and the AppExt Layer with well defined default services. The default AppExt services will be set.
		/// </summary>
		/// <returns> the FW <see cref="dramevel.ip.bi.base.service.objectfactory.IObjectFactory"/> of the newly set up AppExt Layer. </returns>
		/// <since>BICS_SP15.1 Pl12</since>
		public static dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase initializeApplExtLayer()
		{
			dramevel.ip.bi.@base.factory.BundleRegistrationFactory.initializeEmpty();
			initializeStandaloneBundles(BUNDLES_APPL_EXT);
			return ObjectFactoryService.getInstanceBase();
		}

		/// <summary>
		/// Initializes the Object Factory which is needed by the AS Java Base Utilities
		/// and the Clnt Layer with well defined default services. The default Clnt services will be set.
		/// </summary>
		/// <returns> the FW <see cref="dramevel.ip.bi.base.service.objectfactory.IObjectFactory"/> of the newly set up Clnt Layer. </returns>
		/// <since>BICS_SP15.1 Pl12</since>
		public static dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase initializeClntLayer()
		{
			dramevel.ip.bi.@base.factory.BundleRegistrationFactory.initializeEmpty();
			initializeStandaloneBundles(BUNDLES_CLNT);
			return ObjectFactoryService.getInstanceBase();
		}
		
		/// <summary>
		/// Initializes the Object Factory which is needed by the AS Java Base Utilities
		/// and the Office Layer with well defined default services. The default Office services will be set.
		/// </summary>
		/// <returns> the FW <see cref="dramevel.ip.bi.base.service.objectfactory.IObjectFactory"/> of the newly set up Office Layer. </returns>
		/// <since>BICS_SP15.1 Pl12</since>
		public static dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase initializeOfficeLayer()
		{
			dramevel.ip.bi.@base.factory.BundleRegistrationFactory.initializeEmpty();
			initializeStandaloneBundles(BUNDLES_OFFICE);
			return ObjectFactoryService.getInstanceBase();
		}

		/// <summary>
		/// Initializes the Object Factory which is needed by the AS Java Base Utilities
		/// and the Nw Appl Layer with well defined default services. The default Nw Appl services will be set.
		/// </summary>
		/// <returns> the FW <see cref="dramevel.ip.bi.base.service.objectfactory.IObjectFactory"/> of the newly set up Nw Appl Layer. </returns>
		/// <since>BICS_SP15.1 Pl12</since>
		public static dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase initializeNwApplLayer()
		{
			dramevel.ip.bi.@base.factory.BundleRegistrationFactory.initializeEmpty();
			initializeStandaloneBundles(BUNDLES_NW_APPL);
			return ObjectFactoryService.getInstanceBase();
		}

		/// <summary>
		/// Initializes the Object Factory which is needed by the AS Java Base Utilities
		/// and the Nw Core Layer with well defined default services. The default Nw Core services will be set.
		/// </summary>
		/// <returns> the FW <see cref="dramevel.ip.bi.base.service.objectfactory.IObjectFactory"/> of the newly set up Nw Core Layer. </returns>
		/// <since>BICS_SP15.1 Pl12</since>
		public static dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase initializeNwCoreLayer()
		{
			dramevel.ip.bi.@base.factory.BundleRegistrationFactory.initializeEmpty();
			initializeStandaloneBundles(BUNDLES_NW_CORE);
			return ObjectFactoryService.getInstanceBase();
		}
		/// <summary>
		/// Initializes the Object Factory which is needed by the AS Java Base Utilities
		/// and the Test Layer with well defined default services. The default TEST services will be set.
		/// </summary>
		/// <returns> the FW <see cref="dramevel.ip.bi.base.service.objectfactory.IObjectFactory"/> of the newly set up Test Layer. </returns>
		/// <since>BICS_SP15.1 Pl12</since>
		public static dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase initializeTestLayer()
		{
			dramevel.ip.bi.@base.factory.BundleRegistrationFactory.initializeEmpty();
			initializeStandaloneBundles(BUNDLES_TEST);
			return ObjectFactoryService.getInstanceBase();
		}

		/// <summary>
		/// Initializes the Object Factory which is needed by the AS Java Base Utilities,
		/// the Base Layer and BICS Layer with well defined default services.
		/// </summary>
		/// <internal>This element is marked as internal!</internal>
		public static void initializeDefaultServices()
		{
			if (ApplicationFactory_Fields_CLASS_SYNC == null)
			{
				ApplicationFactory_Fields_CLASS_SYNC = ikvm.runtime.Util.getClassFromTypeHandle(typeof(ApplicationFactory).TypeHandle);
			}
			object classSync = ApplicationFactory_Fields_CLASS_SYNC;
			Monitor.Enter(classSync);
			try
			{
				dramevel.ip.bi.@base.factory.BundleRegistrationFactory.initializeEmpty();
				// Base defaults are set up first, so the object factory exists before the file
				// reader, version, URL generator, cache and platform defaults are added.
				initializeBaseDefaultServices();

				// Each default is installed only when no service of that kind is registered yet. A
				// service that a caller registered beforehand is therefore kept.
				if (!isDefaultInitialized)
				{
					if (FileReaderService.getInstance() == null)
					{
						DefaultFileReaderService.init();
					}
					if (VersionService.getInstance() == null)
					{
						dramevel.ip.bi.@base.application.service.version.impl.DefaultVersionService.init();
					}
					if (UrlGeneratorService.getInstance() == null)
					{
						DefaultUrlGeneratorService.init();
					}
					if (CacheService.getInstance() == null)
					{
						dramevel.ip.bi.@base.service.cache.impl.DefaultCacheService.init();
					}
					if (PlatformService.getInstance() == null)
					{
						dramevel.ip.bi.@base.service.platform.impl.DefaultPlatformService.init();
					}
					// The flag is set only after every default has been initialized. If an init
					// call throws, the next call runs the whole block again.
					isDefaultInitialized = true;
				}
			}
			finally
			{
				Monitor.Exit(classSync);
			}
		}

		/// <summary>
		/// Returns an Iterator over all applications, which are currently alive.
		/// 
		/// Here, alive means in this context that the Application object exists, but no
		/// research is done if the application was completely (web) initialized.
		/// Only explicitly destroyed applications  will not be in the list, since in this case the Application object
		/// will be garbage collected.
		/// 
		/// Note:
		/// The SessionManager is using this method, when it is requested to destroy all other sessions, which have the same userID.
		/// </summary>
		/// <returns>  array with IApplication objects </returns>
		/// <since>71</since>
		public static IApplicationBase[] getAllApplications()
		{
			// Destroyed applications are excluded from the result, and other applications are
			// included whether or not their initialization has completed.
			return Application.getAllApplications();
		}
	}

}
#endregion
