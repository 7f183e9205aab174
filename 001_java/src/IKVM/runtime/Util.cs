/*
 * Converts between .NET objects, type handles and types and their Java Class objects, and maps
 * exceptions through ExceptionHelper.
 */
using System;
using System.Collections.Generic;
using java.lang;
using java.util;
using Java.runtime;

namespace ikvm.runtime
{
	/// <summary>
	/// Static bridge between runtime types and java Class objects. Lookups forward to
	/// IKVM.NativeCode.ikvm.runtime.Util and cast the result to Class, so a non-Class result throws
	/// InvalidCastException.
	/// </summary>
	public class Util
	{
		private Util()
		{
			//Don't instantiate
		}

		private static System.Collections.Generic.Dictionary<object, Class> gCFO_obj  = new System.Collections.Generic.Dictionary<object, Class>();

		private static System.Collections.Generic.Dictionary<RuntimeTypeHandle, Class> gCFTH_rth = new System.Collections.Generic.Dictionary<RuntimeTypeHandle, Class>();

		private static System.Collections.Generic.Dictionary<Type, Class> gFCFT_t = new System.Collections.Generic.Dictionary<Type, Class>();

		private static System.Collections.Generic.Dictionary<Class, Type> gITFC_c = new System.Collections.Generic.Dictionary<Class, Type>();

		public static Class getClassFromObject(object obj)
		{
			Class retVal =  (Class)IKVM.NativeCode.ikvm.runtime.Util.getClassFromObject(obj);
			return retVal;
		}

		public static Class getClassFromTypeHandle(RuntimeTypeHandle rth)
		{
			Class retVal = (Class)IKVM.NativeCode.ikvm.runtime.Util.getClassFromTypeHandle(rth);
			return retVal;
		}

		public static Class getFriendlyClassFromType(Type t)
		{
			Class retVal = (Class)IKVM.NativeCode.ikvm.runtime.Util.getFriendlyClassFromType(t);
			return retVal;
		}

		/// <summary>
		/// Gives the same result as getFriendlyClassFromType, so the two names can be used
		/// interchangeably.
		/// </summary>
		public static Class getClassFromType(Type t)
		{
			return getFriendlyClassFromType(t);
		}

		public static Type getInstanceTypeFromClass(Class c)
		{
			// No cast is needed here because the native helper already returns a Type.
			Type retVal =  IKVM.NativeCode.ikvm.runtime.Util.getInstanceTypeFromClass(c);
			return retVal;
		}


		public static System.Exception mapException(System.Exception x)
		{
			// Delegates to ExceptionHelper.MapExceptionFast with its flag set to true and returns
			// the mapped exception rather than throwing it.
			return ExceptionHelper.MapExceptionFast(x, true);
		}

		public static void throwException(System.Exception e)
		{
			throw new Java.runtime.MethodNotImplementedException("ikvm.runtime.Util", "throwException(Exception)", "The method or operation is not implemented.");
		}
	}
}
