/*
 * Holds one process-wide IJsonService inside a single-constant enum and exposes static factories
 * for JSON objects and arrays that delegate to it. setJsonService has to run before any
 * newJsonObject or newJsonArray call. Until then, each factory throws IllegalStateException from
 * checkServiceImplAvailable. The service is static state shared by all callers, so a later
 * setJsonService replaces it for every call after it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using java.lang;
using dramevel.ip.bi.bics.json.api;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.boc.sac.impl.conn
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/boc/sac/impl/conn/SacConnectionJsonServiceFactory;>;")]
	public sealed class SacConnectionJsonServiceFactory : java.lang.Enum
	{
		/// <summary>
		/// The enum's only constant, created in the static constructor.
		/// </summary>
		internal static SacConnectionJsonServiceFactory instanceValue;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static SacConnectionJsonServiceFactory[] valuesArray;

		/// <summary>
		/// Null until setJsonService stores an implementation. Every factory method reads it after
		/// checkServiceImplAvailable.
		/// </summary>
		private static IJsonService json;

		[SpecialName]
		private static object classLock;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ensureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 164, 101 })]
		public static IJsonObject newJsonObject(string value)
		{
			checkServiceImplAvailable();
			return json.newJsonObject(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 159, 101 })]
		public static IJsonObject newJsonObject()
		{
			checkServiceImplAvailable();
			return json.newJsonObject();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(7)]
		private SacConnectionJsonServiceFactory(string name, int ordinal)
			: base(name, ordinal)
		{
			GC.KeepAlive(this);
		}

		public static SacConnectionJsonServiceFactory INSTANCE
		{
			[IKVM.Attributes.HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return instanceValue;
			}
		}

		/// <summary>
		/// Guard called at the start of each factory method. It turns a missing service into an
		/// IllegalStateException with a message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 179, 106, 144 })]
		private static void checkServiceImplAvailable()
		{
			if (json == null)
			{
				throw java.lang.Throwable.__unmap(new IllegalStateException("No implementation for IJsonService was loaded"));
			}
		}

		[LineNumberTable(new byte[] { 159, 150, 159, 4 })]
		static SacConnectionJsonServiceFactory()
		{
			// INSTANCE is created before valuesArray so that the array holds the real constant.
			instanceValue = new SacConnectionJsonServiceFactory("INSTANCE", 0);
			valuesArray = new SacConnectionJsonServiceFactory[1] { INSTANCE };
		}

		/// <summary>
		/// Stores the service while holding the lock of the class object, which is looked up on the
		/// first call and cached in classLock. Passing null makes later factory calls throw again.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		public static void setJsonService(IJsonService json)
		{
			if (classLock == null)
			{
				classLock = Util.getClassFromTypeHandle(typeof(SacConnectionJsonServiceFactory).TypeHandle);
			}
			object lockObject;
			Monitor.Enter(lockObject = classLock);
			try
			{
				SacConnectionJsonServiceFactory.json = json;
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 169, 101 })]
		public static IJsonArray newJsonArray()
		{
			checkServiceImplAvailable();
			return json.newJsonArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 174, 101 })]
		public static IJsonArray newJsonArray(string source)
		{
			checkServiceImplAvailable();
			return json.newJsonArray(source);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static SacConnectionJsonServiceFactory[] values()
		{
			// Returns a copy, so callers who change the result cannot change the enum's own list.
			SacConnectionJsonServiceFactory[] array = SacConnectionJsonServiceFactory.valuesArray;
			SacConnectionJsonServiceFactory[] copy = new SacConnectionJsonServiceFactory[array.Length];
			java.lang.System2.arraycopy(array, 0, copy, 0, array.Length);
			return copy;
		}

		/// <summary>
		/// Only the name "INSTANCE" resolves. Any other name makes Enum.valueOf throw
		/// IllegalArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static SacConnectionJsonServiceFactory valueOf(string s)
		{
			return (SacConnectionJsonServiceFactory)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(SacConnectionJsonServiceFactory).TypeHandle), s);
		}

		[Serializable]
		[IKVM.Attributes.HideFromJava]
		public enum __Enum
		{
			INSTANCE = 0
		}
	}
}
