/*
 * Holds the process-wide IPlatform implementation in one static ServiceSingleton keyed by the
 * IPlatform class, and defines the abstract platform queries an implementation must answer.
 * Concrete subclasses register an instance through the protected setters, while other code reads
 * it with getInstance or obtains one through grantInstance by passing a factory; release is
 * forwarded to the same holder. All static methods forward to that holder and cast its result to
 * IPlatform, and the lock object used to coordinate access also comes from the holder.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;
using dramevel.ip.bi.@base.service.impl;

namespace dramevel.ip.bi.@base.service.platform
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.service.platform.IPlatform"
	})]
	public abstract class PlatformService : CoreService, IPlatform, ICoreService
	{
		[Signature("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton<Lcom/sap/ip/bi/base/service/platform/IPlatform;>;"), Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static ServiceSingleton SINGLETON;

		[LineNumberTable(new byte[]
		{
			159, 166, 244, 109
		})]
		static PlatformService()
		{
			// The holder is created first because the next statement asks it for its monitor lock;
			// in the reverse order that call would run on a null field.
			PlatformService.SINGLETON = new ServiceSingleton(Util.getClassFromTypeHandle(typeof(IPlatform).TypeHandle));
			PlatformService.monitorLock = PlatformService.SINGLETON.getMonitorLock();
		}

		internal static object monitorLock;

		// Exposes the same object as monitorLock, so locking on either one locks the holder's
		// lock.
		[Obsolete]
		public static object MONITOR_LOCK
		{
			[HideFromJava]
			get
			{
				return PlatformService.monitorLock;
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 158, 134
		}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal PlatformService()
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 172, 107
		}), MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Static | Modifiers.Protected | Modifiers.Final)]
		protected internal static void setInstance(IPlatform instance)
		{
			PlatformService.SINGLETON.setInstance(instance);
		}

		[LineNumberTable(40), MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Static | Modifiers.Protected | Modifiers.Final)]
		protected internal static IPlatform setInstanceIfNotSet(IPlatform instance)
		{
			// The holder's result is cast to IPlatform, so the holder must only ever hold
			// IPlatform values or the cast throws.
			return (IPlatform)PlatformService.SINGLETON.setInstanceIfNotSet(instance);
		}

		[LineNumberTable(new byte[]
		{
			4, 106
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public static void release()
		{
			PlatformService.SINGLETON.release();
		}

		[LineNumberTable(64), MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/service/platform/IPlatform;>;)Lcom/sap/ip/bi/base/service/platform/IPlatform;")]
		public static IPlatform grantInstance(ServiceSingleton.Factory factory)
		{
			return (IPlatform)PlatformService.SINGLETON.grantInstance(factory);
		}

		[LineNumberTable(47), MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Static | Modifiers.Public | Modifiers.Final)]
		public static IPlatform getInstance()
		{
			return (IPlatform)PlatformService.SINGLETON.getInstance();
		}

		[HideFromReflection]
		public abstract string getPlatform();

		[HideFromReflection]
		public abstract string getLocalizationKeySuffix();

		[HideFromReflection]
		public abstract IExceptionHelper getExceptionHelper();

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void staticInit()
		{
		}
	}
}
