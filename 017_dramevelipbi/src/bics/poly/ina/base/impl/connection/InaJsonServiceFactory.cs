/*
 * Keeps one process-wide IJsonService in a static field and hands out new JSON objects and arrays
 * through it. setService must run before any factory method. Each factory method first checks the
 * field and throws IllegalStateException while it is null, including after setService(null).
 */
using java.lang;
using dramevel.ip.bi.bics.json.api;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.ina.@base.impl.connection
{
	public class InaJsonServiceFactory : Object
	{
		private static IJsonService service;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		public static void setService(IJsonService service)
		{
			// Because the field is static, a later call replaces the service for every caller.
			lock (typeof(InaJsonServiceFactory))
			{
				InaJsonServiceFactory.service = service;
			}
		}

		[LineNumberTable(new byte[]
		{
			159,
			163,
			101
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IJsonObject newJsonObject(string value)
		{
			InaJsonServiceFactory.checkServiceImplAvailable();
			// The string is passed through unchanged, and how it is interpreted is up to the
			// loaded service.
			return InaJsonServiceFactory.service.newJsonObject(value);
		}

		[LineNumberTable(new byte[]
		{
			159,
			173,
			106,
			144
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void checkServiceImplAvailable()
		{
			if (InaJsonServiceFactory.service == null)
			{
				throw Throwable.__unmap(new IllegalStateException("No implementation for IJsonService was loaded"));
			}
		}

		[LineNumberTable(7)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public InaJsonServiceFactory()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			158,
			101
		})]
		public static IJsonObject newJsonObject()
		{
			InaJsonServiceFactory.checkServiceImplAvailable();
			return InaJsonServiceFactory.service.newJsonObject();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			168,
			101
		})]
		public static IJsonArray newJsonArray()
		{
			InaJsonServiceFactory.checkServiceImplAvailable();
			return InaJsonServiceFactory.service.newJsonArray();
		}
	}
}
