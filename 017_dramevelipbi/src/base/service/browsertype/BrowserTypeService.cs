/*
 * Holds the process-wide IBrowserType implementation in one static ServiceSingleton and exposes
 * static methods that forward to it. Subclasses install an implementation through the protected
 * setters. Any caller can read or release it, or request one through a factory, and each result is
 * cast back to IBrowserType. The lock object published for synchronisation is the singleton's own
 * monitor lock.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.service.impl;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.service.browsertype
{
	public abstract class BrowserTypeService : CoreService
	{
		[Signature("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton<Lcom/sap/ip/bi/base/service/browsertype/IBrowserType;>;"), Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static ServiceSingleton SINGLETON;

		[LineNumberTable(new byte[]
		{
			159,
			167,
			244,
			109
		})]
		static BrowserTypeService()
		{
			// The singleton is created first because the next line asks it for its lock; swapping
			// the two lines would call into a null field.
			SINGLETON = new ServiceSingleton(Util.getClassFromTypeHandle(typeof(IBrowserType).TypeHandle));
			BrowserTypeService.s_monitorLock = SINGLETON.getMonitorLock();
		}

		internal static object s_monitorLock;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void fnt()
		{
		}

		/// <summary>
		/// Marked obsolete; it returns the lock object captured from the singleton when the type
		/// was initialised.
		/// </summary>
		[Obsolete]
		public static object MONITOR_LOCK
		{
			[HideFromJava]
			get
			{
				return BrowserTypeService.s_monitorLock;
			}
		}

		/// <summary>
		/// Protected, and the class is abstract, so only subclasses create instances.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			159,
			134
		}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal BrowserTypeService()
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			173,
			107
		}), MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected internal static void setInstance(IBrowserType instance)
		{
			BrowserTypeService.SINGLETON.setInstance(instance);
		}

		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		[LineNumberTable(41), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static IBrowserType setInstanceIfNotSet(IBrowserType instance)
		{
			// The cast throws InvalidCastException if the singleton hands back an object that is
			// not an IBrowserType; a null result passes through unchanged.
			return (IBrowserType)BrowserTypeService.SINGLETON.setInstanceIfNotSet(instance);
		}

		[LineNumberTable(48), MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static IBrowserType getInstance()
		{
			return (IBrowserType)BrowserTypeService.SINGLETON.getInstance();
		}

		[LineNumberTable(new byte[]
		{
			5,
			106
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public static void release()
		{
			BrowserTypeService.SINGLETON.release();
		}

		/// <summary>
		/// The factory goes to the singleton unchanged, and the singleton decides which instance
		/// comes back.
		/// </summary>
		[Signature("(Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/service/browsertype/IBrowserType;>;)Lcom/sap/ip/bi/base/service/browsertype/IBrowserType;"), LineNumberTable(65), MethodImpl(MethodImplOptions.NoInlining)]
		public static IBrowserType grantInstance(ServiceSingleton.Factory factory)
		{
			return (IBrowserType)BrowserTypeService.SINGLETON.grantInstance(factory);
		}
	}
}
