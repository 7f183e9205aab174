/*
 * Static entry points that create an object from an object description by handing the work to the
 * shared ObjectFactoryService instance, always passing null as the first argument to
 * instantiateObject; the one-argument overload calls the two-argument one with graceful failure
 * turned off.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess
{
	public class ObjectFactory : java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		[LineNumberTable(40)]
		public static IObjectTypeSupport createObject(IObjectDescription objectDescription, bool gracefullFailure)
		{
			return ObjectFactoryService.getInstance().instantiateObject(null, objectDescription, gracefullFailure);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(14)]
		public ObjectFactory()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(26)]
		[Obsolete]
		public static object createObject(IObjectDescription objectDescription)
		{
			// Graceful failure is off here, so the result on failure is whatever instantiateObject
			// does when that flag is false.
			return ObjectFactory.createObject(objectDescription, false);
		}
	}
}
