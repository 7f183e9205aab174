/*
 * Holds one process-wide IVersion in a static ServiceSingleton and exposes its operations as
 * static methods that forward straight to it. Subclasses install an implementation through the
 * protected setters or through grantInstance with a factory. Callers read it with getInstance and
 * clear it with release. What happens on a repeated set or a missing instance is decided by
 * ServiceSingleton.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.@base.application.service.version;
using dramevel.ip.bi.@base.service.impl;
using IKVM.Attributes;
using ikvm.runtime;
namespace dramevel.ip.bi.@base.application.service.version
{
	public class VersionService : java.lang.Object
	{
		[Signature("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton<Lcom/sap/ip/bi/base/application/service/version/IVersion;>;")]
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Private)]
		private static ServiceSingleton SINGLETON;

		[SpecialName]
		public static void cvd()
		{
		}

		[LineNumberTable(23)]
		static VersionService()
		{
			// The singleton is keyed by the IVersion type and is created once, when the class is
			// initialized, so every static method below works on the same instance.
			SINGLETON = new ServiceSingleton(Util.getClassFromTypeHandle(typeof(IVersion).TypeHandle));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 157, 134 })]
		protected internal VersionService()
		{
		}

		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		[LineNumberTable(new byte[] { 159, 171, 107 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static void setInstance(IVersion instance)
		{
			SINGLETON.setInstance(instance);
		}

		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(39)]
		protected internal static IVersion setInstanceIfNotSet(IVersion instance)
		{
			return (IVersion)SINGLETON.setInstanceIfNotSet(instance);
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		[LineNumberTable(46)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IVersion getInstance()
		{
			return (IVersion)SINGLETON.getInstance();
		}

		[LineNumberTable(new byte[] { 3, 106 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void release()
		{
			SINGLETON.release();
		}

		[LineNumberTable(63)]
		[Signature("(Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/application/service/version/IVersion;>;)Lcom/sap/ip/bi/base/application/service/version/IVersion;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IVersion grantInstance(ServiceSingleton.Factory factory)
		{
			return (IVersion)SINGLETON.grantInstance(factory);
		}
	}
}
