/*
 * Registers and unregisters bundle activators with the registration activator held by the shared
 * object factory, creating default services and that factory on first demand. Most public entry
 * points lock the class object kept in classLock and then call initializeObjectFactory, which also
 * locks ObjectFactoryService.MONITOR_LOCK. They finish with addBundle_internal or
 * removeBundle_internal, which start or stop an activator and update the registry under its key.
 * The WithCorePart variants also derive a companion class name from the activator's class, load
 * and instantiate that class, and register or unregister it the same way. Monitors are re-entrant,
 * so the nested calls between these locked methods do not block themselves.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.factory
{
	
	public class BundleRegistrationFactory : java.lang.Object
	{
		/// <summary>
		/// Set once the default services have been checked in initializeEmpty and never reset here,
		/// so that check runs only on the first call.
		/// </summary>
		private static bool isEmptyInitialized;
		
		[SpecialName]
		private static object classLock;
		
		[LineNumberTable(new byte[]{159, 135, 127, 3, 102, 102, 135, 135}), MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		public static dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase registerBundle(dramevel.ip.bi.@base.bundle.IActivatorBase bundleActivator)
		{
			// Fills classLock on first use; every locking method here repeats this step before
			// entering the monitor.
			if (classLock == null)
			{
				classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(BundleRegistrationFactory).TypeHandle);
			}
            dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase objectFactory;
			object lockObject = dramevel.ip.bi.@base.factory.BundleRegistrationFactory.classLock;
			global::System.Threading.Monitor.Enter(lockObject);
			try
			{
				// Default services come first so the object factory and the bundles started below
				// can find localization, logging and class loading services.
				initializeEmpty();
				objectFactory = initializeObjectFactory();
				dramevel.ip.bi.@base.bundle.IRegistrationActivator baseActivator = objectFactory.getRegistrationActivator();
				// Registering a key that is already present replaces the old activator:
				// addBundle_internal stops and removes it before starting the new one.
				addBundle_internal(baseActivator, bundleActivator);
			}
			finally
			{
				global::System.Threading.Monitor.Exit(lockObject);
			}
			return objectFactory;
		}
		
		[LineNumberTable(new byte[]{159, 120, 191, 3, 102, 102, 167, 103, 135}), MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		public static dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase unregisterBundle(dramevel.ip.bi.@base.bundle.IActivatorBase bundleActivator)
		{
			if (classLock == null)
			{
				classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(BundleRegistrationFactory).TypeHandle);
			}
			dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase objectFactory;
			object lockObject = dramevel.ip.bi.@base.factory.BundleRegistrationFactory.classLock;
			global::System.Threading.Monitor.Enter(lockObject);
			try
			{
				objectFactory = initializeObjectFactory();
				// A null activator still forces the object factory into existence and returns it,
				// but removes nothing. Unlike registerBundle, this path never calls
				// initializeEmpty.
				if (bundleActivator == null)
				{
					return objectFactory;
				}
				else
				{
                    string key = bundleActivator.getKey();
					// Delegates to the key overload; re-entering the monitor already held is
					// allowed.
					unregisterBundle(key);
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(lockObject);
			}
			return objectFactory;
		}
		
		[LineNumberTable(new byte[]{159, 89, 95, 3, 138, 106, 197, 106, 204, 106, 165, 134, 135}), MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Synchronized)]
		protected internal static bool initializeEmpty()
		{
			if (classLock == null)
			{
				classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(BundleRegistrationFactory).TypeHandle);
			}
			object lockObject = dramevel.ip.bi.@base.factory.BundleRegistrationFactory.classLock;
			global::System.Threading.Monitor.Enter(lockObject);
			try
			{
				// Returns true only on the call that does the setup; every later call returns
				// false without touching the services.
				if (!isEmptyInitialized)
				{
					// Each default is installed only where no service instance exists yet, so
					// services set up earlier by other code are kept.
					if (dramevel.ip.bi.@base.service.localization.LocalizationService.getInstance() == null)
					{
						dramevel.ip.bi.@base.service.localization.impl.DefaultLocalizationService.init();
					}
					if (dramevel.ip.bi.@base.service.logging.LoggingService.getInstance() == null)
					{
						dramevel.ip.bi.@base.service.logging.impl.DefaultLoggingService.init(java.util.Locale.ENGLISH, 1);
					}
					if (dramevel.ip.bi.@base.service.classloader.ClassLoaderService.getInstance() == null)
					{
                        dramevel.ip.bi.@base.service.classloader.impl.BaseClassLoaderService.init();
					}
					isEmptyInitialized = true;
					return true;
				}
				else
				{
					return false;
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(lockObject);
			}
		}
		
		[LineNumberTable(new byte[]{159, 94, 95, 3, 108, 134, 134, 102, 102, 102, 103, 112, 102, 102, 167, 255, 15, 49}), MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Synchronized)]
		protected internal static dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase initializeObjectFactory()
		{
			if (classLock == null)
			{
				classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(BundleRegistrationFactory).TypeHandle);
			}
			object lockObject = dramevel.ip.bi.@base.factory.BundleRegistrationFactory.classLock;
			global::System.Threading.Monitor.Enter(lockObject);
			try
			{
				// The factory service's own lock is taken inside the class lock, so checking for
				// an existing factory and creating one happen as a single step for any other code
				// that synchronizes on MONITOR_LOCK.
				object MONITOR_LOCK = dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.MONITOR_LOCK;
				global::System.Threading.Monitor.Enter(MONITOR_LOCK);
				try
				{
					dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase objectFactory = dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstanceBase();
					if (objectFactory == null)
					{
						// A new factory gets a base Activator that is started before it is
						// attached, so the registry it hands out is already running.
						objectFactory = dramevel.ip.bi.@base.service.objectfactory.impl.BaseObjectFactory.init();
						dramevel.ip.bi.bundle.@base.Activator baseActivator = new dramevel.ip.bi.bundle.@base.Activator();
						baseActivator.start();
						objectFactory.setRegistrationActivator(baseActivator);
					}
					else
					{
						// An existing factory without a registration activator gets one the same
						// way, and one that already has one keeps it. In every branch the returned
						// factory has been given a registration activator for callers to use.
						if (objectFactory.getRegistrationActivator() == null)
						{
							dramevel.ip.bi.bundle.@base.Activator baseActivator = new dramevel.ip.bi.bundle.@base.Activator();
							baseActivator.start();
							objectFactory.setRegistrationActivator(baseActivator);
						}
					}
					dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase result = objectFactory;
					return result;
				}
				finally
				{
					global::System.Threading.Monitor.Exit(MONITOR_LOCK);
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(lockObject);
			}
		}
		
		[LineNumberTable(new byte[]{115, 135, 135, 140, 103, 134, 136}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static void addBundle_internal(dramevel.ip.bi.@base.bundle.IRegistrationActivator baseActivator, dramevel.ip.bi.@base.bundle.IActivatorBase bundleActivator)
		{
			string key = bundleActivator.getKey();
			// Stops and drops any bundle already under this key, so the hasBundle check below
			// normally passes and the new activator takes its place. Example: registering two
			// activators with key k in turn leaves only the second one, started.
			removeBundle_internal(baseActivator, key);
			if (!baseActivator.hasBundle(key))
			{
				bundleActivator.setBaseActivator(baseActivator);
				// The base activator is set before start, and the bundle is added only after start
				// returns; if start throws, nothing is added.
				bundleActivator.start();
				baseActivator.addBundle(key, bundleActivator);
			}
		}
		
		[LineNumberTable(new byte[]{3, 135, 135, 130, 191, 31, 127, 9, 198, 198, 127, 51, 103, 109, 98, 173, 137, 136}), MethodImpl(MethodImplOptions.NoInlining)]
		public static void registerBundleWithCorePart(dramevel.ip.bi.@base.bundle.IActivatorBase apiActivator, global::java.lang.Class classLoaderClass)
		{
			// This overload takes no lock of its own: the API activator is registered under the
			// lock first, and the companion is registered later in a separate call.
			registerBundle(apiActivator);
			java.lang.ClassLoader loader = classLoaderClass.getClassLoader();
			global::java.lang.Class coreClass = null;
			string name = java.lang.Object.instancehelper_getClass(apiActivator).getName();
			// Every ".bundle" in the class name is replaced, so a.bundle.x.Activator becomes
			// a.bundle.core.x.Activator. That name is then looked up through the class loader of
			// classLoaderClass.
			string coreClassName = name.Replace(".bundle", ".bundle.core");
			try
			{
				coreClass = loader.loadClass(coreClassName);
			}
			catch (global::java.lang.ClassNotFoundException)
			{
				// A missing companion class is not an error: the API activator stays registered
				// and the method simply returns.
				return;
			}
			if (coreClass != null)
			{
				object actBase;
				try
				{
                    actBase = coreClass.newInstance();
				}
				catch (global::java.lang.InstantiationException instantiationException)
				{
					// Construction failures are rethrown as unchecked exceptions, after the API
					// activator has already been registered.
					throw new global::java.lang.RuntimeException(instantiationException);
				}
				catch (global::java.lang.IllegalAccessException illegalAccessException)
				{
					throw new global::java.lang.RuntimeException(illegalAccessException);
				}
				// A companion class that does not implement IActivatorBase makes this cast throw.
				dramevel.ip.bi.@base.bundle.IActivatorBase activator = (dramevel.ip.bi.@base.bundle.IActivatorBase) actBase;
				registerBundle(activator);
			}
		}
		
		[LineNumberTable(new byte[]{159, 115, 127, 3, 134, 103, 135}), MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		public static dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase unregisterBundle(string bundleActivatorKey)
		{
			if (classLock == null)
			{
				classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(BundleRegistrationFactory).TypeHandle);
			}
			dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase objectFactory;
			object lockObject = dramevel.ip.bi.@base.factory.BundleRegistrationFactory.classLock;
			global::System.Threading.Monitor.Enter(lockObject);
			try
			{
                objectFactory = initializeObjectFactory();
				dramevel.ip.bi.@base.bundle.IRegistrationActivator baseActivator = objectFactory.getRegistrationActivator();
				// An unknown key leaves the registry unchanged; the only effect is that the
				// factory is created if it did not exist.
				removeBundle_internal(baseActivator, bundleActivatorKey);
			}
			finally
			{
				global::System.Threading.Monitor.Exit(lockObject);
			}
			return objectFactory;
		}
		
		[LineNumberTable(new byte[]{160, 66, 108, 168, 166, 136}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static void removeBundle_internal(dramevel.ip.bi.@base.bundle.IRegistrationActivator baseActivator, string bundleActivatorKey)
		{
			// stop runs while the bundle is still registered, so if stop throws, the entry stays
			// in the registry.
			if (baseActivator.hasBundle(bundleActivatorKey))
			{
				dramevel.ip.bi.@base.bundle.IActivatorBase prevWidget = baseActivator.getBundle(bundleActivatorKey);
				prevWidget.stop();
				baseActivator.removeBundle(bundleActivatorKey);
			}
		}
		
		[LineNumberTable(new byte[]{159, 109, 127, 3, 135, 135, 130, 191, 35, 127, 9, 198, 198, 127, 51, 103, 109, 98, 173, 137, 136}), MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		public static void unregisterBundleWithCorePart(dramevel.ip.bi.@base.bundle.IActivatorBase apiActivator, global::java.lang.Class classLoaderClass)
		{
			if (classLock == null)
			{
				classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(BundleRegistrationFactory).TypeHandle);
			}
			object lockObject = dramevel.ip.bi.@base.factory.BundleRegistrationFactory.classLock;
			global::System.Threading.Monitor.Enter(lockObject);
			try
			{
				// Mirrors registerBundleWithCorePart: the API activator is unregistered first,
				// then the companion class is derived with the same name rewrite and the same
				// loader.
				unregisterBundle(apiActivator);
				java.lang.ClassLoader loader = classLoaderClass.getClassLoader();
				global::java.lang.Class coreClass = null;
				string name = java.lang.Object.instancehelper_getClass(apiActivator).getName();
				string coreClassName = name.Replace(".bundle", ".bundle.core");
				try
				{
					coreClass = loader.loadClass(coreClassName);
				}
				catch (global::java.lang.ClassNotFoundException)
				{
					// The return still passes through finally, so the class lock is released.
					return;
				}
				if (coreClass != null)
				{
					object actBase;
					try
					{
						actBase = coreClass.newInstance();
					}
					catch (global::java.lang.InstantiationException instantiationException)
					{
						throw new global::java.lang.RuntimeException(instantiationException);
					}
					catch (global::java.lang.IllegalAccessException illegalAccessException)
					{
						throw new global::java.lang.RuntimeException(illegalAccessException);
					}
					dramevel.ip.bi.@base.bundle.IActivatorBase activator = (dramevel.ip.bi.@base.bundle.IActivatorBase) actBase;
					// The fresh companion instance is used only for its key; whatever activator is
					// registered under that key is the one that gets stopped and removed.
					unregisterBundle(activator);
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(lockObject);
			}
		}
		
		[LineNumberTable(18), MethodImpl(MethodImplOptions.NoInlining)]
		public BundleRegistrationFactory()
		{
		}
		
		[LineNumberTable(new byte[]{159, 130, 127, 3, 108}), MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		public static void registerBundleWithCorePart(dramevel.ip.bi.@base.bundle.IActivatorBase apiActivator)
		{
			if (classLock == null)
			{
				classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(BundleRegistrationFactory).TypeHandle);
			}
			object lockObject = dramevel.ip.bi.@base.factory.BundleRegistrationFactory.classLock;
			global::System.Threading.Monitor.Enter(lockObject);
			try
			{
				// Uses the activator's own class to choose the loader for the companion lookup.
				registerBundleWithCorePart(apiActivator, java.lang.Object.instancehelper_getClass(apiActivator));
			}
			finally
			{
				global::System.Threading.Monitor.Exit(lockObject);
			}
		}

		[LineNumberTable(new byte[]{159, 110, 127, 3, 108}), MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		public static void unregisterBundleWithCorePart(dramevel.ip.bi.@base.bundle.IActivatorBase apiActivator)
		{
			if (classLock == null)
			{
				classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(BundleRegistrationFactory).TypeHandle);
			}
			object lockObject = dramevel.ip.bi.@base.factory.BundleRegistrationFactory.classLock;
			global::System.Threading.Monitor.Enter(lockObject);
			try
			{
				// Chooses the loader the same way as the single-argument register overload.
				unregisterBundleWithCorePart(apiActivator, java.lang.Object.instancehelper_getClass(apiActivator));
			}
			finally
			{
				global::System.Threading.Monitor.Exit(lockObject);
			}
		}
	}
}
