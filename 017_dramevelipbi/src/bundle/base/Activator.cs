/*
 * Acts as the registration hub for bundles: it keeps a sorted map of bundle activators by key and
 * a set of RS admin parameters. Class loader and mapping registration are handed straight to the
 * shared ClassLoaderService and ObjectFactoryService singletons. Logging state is static and
 * shared by all instances; start() fills it from the logging service and stop() clears it, and
 * every log method does nothing until start() has set all three logging fields. getBaseActivator
 * returns this instance, and setBaseActivator ignores its argument, so this activator serves as
 * its own base.
 */
using System;
using System.Data.SqlTypes;
namespace dramevel.ip.bi.bundle.@base
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.base.bundle.IRegistrationActivator"})]
	public class Activator : dramevel.ip.bi.@base.bundle.impl.ActivatorBase, dramevel.ip.bi.@base.bundle.IRegistrationActivator
	{
		// Bundle activators by key; TreeMap keeps keys in sorted order for anyone iterating the
		// map returned by getRegisteredBundles.
		[IKVM.Attributes.Signature("Ljava/util/TreeMap<Ljava/lang/String;Lcom/sap/ip/bi/base/bundle/IActivatorBase;>;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private java.util.TreeMap registeredBundles;
		// HashSet, so registering an equal parameter twice keeps one entry, and unregistering
		// removes it in one call.
		[IKVM.Attributes.Signature("Ljava/util/Set<Lcom/sap/ip/bi/base/rsadmin/RSAdminParameter;>;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private java.util.Set registeredRsAdmins;
		// These logging fields are static, so a start() or stop() on any instance changes logging
		// for all of them.
		private static dramevel.ip.bi.@base.service.logging.ICategory category;
		private static dramevel.ip.bi.@base.service.logging.ILocation location;
		private static dramevel.ip.bi.@base.service.localization.ILocalization localization;
		// Set only when category, location and localization are all non-null; it guards every use
		// of those fields in the log methods.
		private static bool loggingInitialized;
		private const string KEY = "dramevel.ip.bi.bundle.base";

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			159, 174, 232, 71, 139, 235, 55})]
		public Activator()
		{
			// Created per instance, unlike the static logging fields.
			registeredBundles = new java.util.TreeMap();
			registeredRsAdmins = new java.util.HashSet();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(147)]
		public virtual bool hasBundle(string key)
		{
			// Uses containsKey, so a key stored with a null activator still counts as present.
			return registeredBundles.containsKey((object) key);
		}

		public override string getKey()
		{
			return KEY;
		}

		public virtual bool isInitialized()
		{
			// Always reports true; there is no initialization state behind it.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			2, 107})]
		public virtual void registerClasses(java.lang.ClassLoader classLoader)
		{
			// All three overloads only pass their arguments to the ClassLoaderService singleton;
			// this activator keeps no record of the class loaders.
			dramevel.ip.bi.@base.service.classloader.ClassLoaderService.getInstance().addClassLoader(classLoader);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			6, 108})]
		public virtual void registerClasses(java.lang.ClassLoader classLoader, string[] classNames)
		{
			dramevel.ip.bi.@base.service.classloader.ClassLoaderService.getInstance().addClassLoader(classLoader, classNames);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			10, 109})]
		public virtual void registerClasses(java.lang.ClassLoader classLoader, string[] classNames, string[] classNamesToLoad)
		{
			dramevel.ip.bi.@base.service.classloader.ClassLoaderService.getInstance().addClassLoader(classLoader
				, classNames, classNamesToLoad);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			14, 107})]
		public virtual void unregisterClasses(java.lang.ClassLoader classLoader)
		{
			dramevel.ip.bi.@base.service.classloader.ClassLoaderService.getInstance().removeClassLoader(classLoader
				);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			18, 107})]
		public virtual void registerMappings(java.util.Properties mappings)
		{
			dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstanceBase().addMappings(mappings);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			22, 107})]
		public virtual void unregisterMappings(java.util.Properties mappings)
		{
			dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstanceBase().removeMappings(mappings
				);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			31, 102, 103})]
		public static void removeMappingsStatic(java.util.Properties mappings)
		{
			// Static forms of unregisterMappings and registerMappings, usable without an Activator
			// instance; they act on the same ObjectFactoryService instance.
			dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase instance = dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstanceBase();
			instance.removeMappings(mappings);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			41, 102, 103})]
		public static void addMappingsStatic(java.util.Properties mappings)
		{
			dramevel.ip.bi.@base.service.objectfactory.IObjectFactoryBase instance = dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstanceBase();
			instance.addMappings(mappings);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			56, 165, 102, 102, 112, 117, 144, 126, 134})]
		public override void start()
		{
			// MemoryCheck.setOff is called on both start and stop.
			dramevel.ip.bi.util.memory.MemoryCheck.setOff();
			dramevel.ip.bi.@base.service.logging.ILogging logging = dramevel.ip.bi.@base.service.logging.LoggingService.getInstance();
			// If the logging service is missing, the static fields keep whatever values they
			// already had, and loggingInitialized is not changed here.
			if (logging != null)
			{
				category = logging.getCategory(dramevel.ip.bi.@base.exception.BIBaseRuntimeException.CATEGORY_BASE_APPLICATION_BI
					);
				// The location is tied to this Activator class, and localization uses the logging
				// service's locale.
				location = logging.getLocation(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bundle.@base.Activator).TypeHandle));
				localization = dramevel.ip.bi.@base.service.localization.LocalizationService.getInstance(logging.getLocale(
					));
			}
			// All three must be non-null, since log and isLogActive dereference them without
			// further checks.
			if (category != null && location != null && localization != null)
			{
				loggingInitialized = true;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			73, 165, 102, 102, 102, 102})]
		public override void stop()
		{
			// Clearing the statics here turns off logging for every instance until the next
			// start().
			dramevel.ip.bi.util.memory.MemoryCheck.setOff();
			category = null;
			location = null;
			localization = null;
			loggingInitialized = false;
		}

		// Left empty: the base activator is always this instance, as getBaseActivator shows.
		public override void setBaseActivator(dramevel.ip.bi.@base.bundle.IRegistrationActivator service)
		{
		}

		public override dramevel.ip.bi.@base.bundle.IRegistrationActivator getBaseActivator()
		{
			return this;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			93, 110})]
		public virtual void addBundle(string key, dramevel.ip.bi.@base.bundle.IActivatorBase bundleActivator)
		{
			// put replaces any activator already stored under the same key. With a TreeMap, a null
			// key throws under natural ordering.
			registeredBundles.put((object) key, (object) bundleActivator);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			101, 108, 146})]
		public virtual dramevel.ip.bi.@base.bundle.IActivatorBase getBundle(string key)
		{
			// The hasBundle check returns null for an absent key; a key that is present but mapped
			// to null also gives null.
			if (hasBundle(key))
			{
				return (dramevel.ip.bi.@base.bundle.IActivatorBase) registeredBundles.get((object) key);
			}
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			108, 114, 102, 130})]
		public virtual bool removeBundle(string key)
		{
			// Returns true only when a non-null activator was removed; an absent key, or a key
			// mapped to null, both give false, although the latter is still removed.
			dramevel.ip.bi.@base.bundle.IActivatorBase value = (dramevel.ip.bi.@base.bundle.IActivatorBase) registeredBundles.remove((object) key);
			if (value != null)
			{
				return true;
			}
			return false;
		}

		[IKVM.Attributes.Signature("()Ljava/util/TreeMap<Ljava/lang/String;Lcom/sap/ip/bi/base/bundle/IActivatorBase;>;")]
		public virtual java.util.TreeMap getRegisteredBundles()
		{
			// Returns the live map, not a copy, so callers' changes alter this registry directly.
			return registeredBundles;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			120, 106, 161, 117, 127, 5, 145})]
		public void log(dramevel.ip.bi.@base.service.logging.Severity severity, string text)
		{
			// Calls made before start() or after stop() are dropped silently.
			if (!loggingInitialized)
			{
				return;
			}
			// The severity check comes first, so no localized text is built for messages that
			// would not be logged.
			if (location.isActivated(severity, category))
			{
				// The raw text becomes the single argument of the "EmptyText" entry looked up
				// against the Constant class.
				dramevel.ip.bi.@base.service.localization.ILocalizableText msg = localization.getLocalizableText(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.constants.Constant).TypeHandle)
					, "EmptyText", new object[] {
					text});
				location.log(severity, category, msg);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			160, 67, 106, 193, 113})]
		public void log(dramevel.ip.bi.@base.service.logging.Severity severity, java.lang.Exception throwable)
		{
			if (!loggingInitialized)
			{
				return;
			}
			// Exceptions are handed to the location's catching method without a severity check
			// here.
			location.catching(severity, category, throwable);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			160, 76, 106, 162})]
		public virtual bool isLogActive(dramevel.ip.bi.@base.service.logging.Severity severity)
		{
			// False before start() or after stop(), whatever the severity.
			if (!loggingInitialized)
			{
				return false;
			}
			// This asks the category, passing the location, whereas log(Severity, string) asks the
			// location, passing the category.
			return category.isActivated(severity, location);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			160, 85, 109})]
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/base/rsadmin/RSAdminParameter;>;)V")]
		public virtual void registerRsAdmins(java.util.List rsAdmins)
		{
			// Duplicates already in the set are ignored by the HashSet.
			registeredRsAdmins.addAll((java.util.Collection) rsAdmins);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
			160, 90, 109})]
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/base/rsadmin/RSAdminParameter;>;)V")]
		public virtual void unregisterRsAdmins(java.util.List rsAdmins)
		{
			// Removes every element of the list that is equal to one in the set; entries not
			// present are ignored.
			registeredRsAdmins.removeAll((java.util.Collection) rsAdmins);
		}

		[IKVM.Attributes.Signature("()Ljava/util/Collection<+Lcom/sap/ip/bi/base/rsadmin/RSAdminParameter;>;")]
		public virtual java.util.Collection getRegisteredRsAdmins()
		{
			// Returns the live set, so later register and unregister calls show through it.
			return registeredRsAdmins;
		}
	}
}
