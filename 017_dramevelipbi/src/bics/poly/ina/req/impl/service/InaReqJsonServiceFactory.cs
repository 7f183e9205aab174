/*
 * Gives static access to one shared IJsonService that creates JSON objects and arrays. setService
 * installs or replaces that service under a lock on the class object. Each newJson method first
 * checks that a service is set, throws IllegalStateException if not, and otherwise delegates to
 * it. The service therefore has to be set before any code builds JSON through this class.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.runtime;
using dramevel.ip.bi.bics.json.api;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.service
{
	public class InaReqJsonServiceFactory : global::java.lang.Object
	{
		/// <summary>
		/// Shared by all callers. It is null until setService runs, and null again if setService is
		/// given null.
		/// </summary>
		private static IJsonService service;

		/// <summary>
		/// Created lazily as this class's class object the first time setService runs, then used as
		/// its monitor.
		/// </summary>
		[SpecialName]
		private static object classLock;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			168,
			101
		})]
		public static IJsonArray newJsonArray()
		{
			global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.checkServiceImplAvailable();
			return global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.service.newJsonArray();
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
			global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.checkServiceImplAvailable();
			return global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.service.newJsonObject();
		}

		/// <summary>
		/// Guards every factory method, so a missing service gives a clear IllegalStateException
		/// instead of a null dereference.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			173,
			106,
			144
		})]
		private static void checkServiceImplAvailable()
        {
            if (global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.service == null)
			{
				throw global::java.lang.Throwable.__unmap(new global::java.lang.IllegalStateException("No implementation for IJsonService was loaded"));
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(7)]
		public InaReqJsonServiceFactory() : 
			base()
		{
		}

		/// <summary>
		/// Replaces the service for all later calls, and a null argument brings back the "not
		/// loaded" failure. The assignment is done while holding the class-object monitor and is
		/// released in finally, even if the assignment throws.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		public static void setService(IJsonService service)
		{
			if (global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.classLock == null)
			{
				global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.classLock = global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory).TypeHandle);
			}
			object lockObject;
			global::System.Threading.Monitor.Enter(lockObject = global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.classLock);
			try
			{
				global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.service = service;
			}
			finally
			{
				global::System.Threading.Monitor.Exit(lockObject);
			}
		}

		/// <summary>
		/// Passes the string straight to the service; how it is read into an object is up to that
		/// service.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			163,
			101
		})]
		public static IJsonObject newJsonObject(string value)
		{
			global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.checkServiceImplAvailable();
			return global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.service.newJsonObject(value);
		}
	}
}
