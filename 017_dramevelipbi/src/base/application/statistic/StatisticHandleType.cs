/*
 * Keeps a registry of named statistic handle types, each carrying an event id range from
 * eventIdFrom to eventIdTo. Every constructor call registers the new instance in a shared map
 * keyed by name. Both create and createRemoteHandleType look in that map first, so a name already
 * present returns the registered instance rather than a new one. The static constructor registers
 * eight predefined types, which the upper-case properties expose. Each instance gets a sequence
 * number as its hash code, and equality is identity.
 */
using System;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.constants;

namespace dramevel.ip.bi.@base.application.statistic
{
	public sealed class StatisticHandleType : Constant
	{
		internal static StatisticHandleType rfc;

		internal static StatisticHandleType dataProvider;

		internal static StatisticHandleType parallelExecution;

		internal static StatisticHandleType application;

		internal static StatisticHandleType javaProfiling;

		internal static StatisticHandleType item;

		internal static StatisticHandleType dialog;

		internal static StatisticHandleType command;

		/// <summary>
		/// Start of the event id range. A value of 0 marks a remote type (see isRemoteHandleType),
		/// and JAVA_PROFILING uses -1.
		/// </summary>
		internal int eventIdFrom;

		internal int eventIdTo;

		/// <summary>
		/// Name-to-instance registry. It is a TreeMap created lazily by get or by the constructor,
		/// whichever runs first; as a TreeMap it orders entries by name and rejects a null name
		/// with NullPointerException.
		/// </summary>
		private static Map instances;

		/// <summary>
		/// Count of instances built so far. The first registered type, JAVA_PROFILING, gets hash
		/// code 1, and PARL gets 8.
		/// </summary>
		private static int hashCodeCounter;

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private int hashCodeValue;

		public static StatisticHandleType RFC
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return rfc;
			}
		}

		public static StatisticHandleType DATA_PROVIDER
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return dataProvider;
			}
		}

		public static StatisticHandleType PARALLEL_EXECUTION
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return parallelExecution;
			}
		}

		public static StatisticHandleType APPLICATION
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return application;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			46, 106, 159, 3
		})]
		public static StatisticHandleType get(string name)
		{
			if (instances == null)
			{
				object newMap = new java.util.TreeMap();
				java.util.Map map = newMap as java.util.Map;
				if (!(newMap is java.util.Map) && newMap != null)
				{
					throw new java.lang.IncompatibleClassChangeError("java.util.Map");
				}
				instances = map;
			}
			// Returns null when no type of that name has been registered.
			return (StatisticHandleType) instances.get(name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			79, 167, 102, 194
		})]
		public static StatisticHandleType createRemoteHandleType(string name)
		{
			StatisticHandleType existing = get(name);
			if (existing != null) {
				return existing;
			}
			// The range 0 to 0 makes the new type report itself as remote.
			return new StatisticHandleType(name, 0, 0);
		}

		public static StatisticHandleType JAVA_PROFILING
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return javaProfiling;
			}
		}

		public override int hashCode()
		{
			return hashCodeValue;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			61, 167, 102, 194
		})]
		public static StatisticHandleType create(string name, int eventIdFrom, int eventIdTo)
		{
			// A repeated name keeps the first registration. For example, create("DP", 1, 2) after
			// startup returns the existing DP type with range 13000 to 13999, not the new numbers.
			StatisticHandleType existing = get(name);
			if (existing != null) {
				return existing;
			}
			return new StatisticHandleType(name, eventIdFrom, eventIdTo);
		}

		public static StatisticHandleType ITEM
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return item;
			}
		}

		public static StatisticHandleType DIALOG
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return dialog;
			}
		}

		public static StatisticHandleType COMMAND
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return command;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			28, 105, 103, 103, 106, 159, 3, 109,
			108, 107
		})]
		private StatisticHandleType(string name, int from, int to)
			: base(name)
		{
			eventIdFrom = from;
			eventIdTo = to;
			if (instances == null) {
				object newMap = new java.util.TreeMap();
				Map map = newMap as Map;
				if (!(newMap is Map) && newMap != null) {
					throw new IncompatibleClassChangeError("java.util.Map");
				}
				instances = map;
			}
			// Registration happens inside the constructor, so every instance can be found by get
			// from here on. A put with the same name would replace the earlier entry, but both
			// factories avoid that by checking get first.
			instances.put(name, this);
			hashCodeCounter++;
			hashCodeValue = hashCodeCounter;
		}

		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 162, 241, 69, 249, 69, 249, 69, 249, 69, 249, 69, 249, 69,
			249, 69, 249, 78
		})]
		static StatisticHandleType()
		{
			// These run before any static member or instance of the class is first used, so the
			// predefined types are already registered when outside code first calls get.
			javaProfiling = create("JAVA_PROFILING", -1, -1);
			rfc = create("BRFC", 10000, 10099);
			application = create("APPL", 12500, 12999);
			dataProvider = create("DP", 13000, 13999);
			item = create("ITEM", 14000, 14499);
			dialog = create("DIAL", 14500, 14599);
			command = create("CMD", 12500, 12999);
			parallelExecution = create("PARL", 21000, 21499);
		}

		public bool isRemoteHandleType()
		{
			// Only the start of the range is tested, so any type created with eventIdFrom 0 counts
			// as remote, not just those made by createRemoteHandleType.
			if (eventIdFrom == 0) {
				return true;
			}
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(154)]
		[IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Formats the name, a colon, then the range, for example "BRFC: 10000 to 10099" when
			// getName gives the registered name.
			return new java.lang.StringBuilder(java.lang.String.valueOf(getName())).append(": ").append(eventIdFrom).append(" to ").append(eventIdTo).ToString();
		}

		public override bool equals(object obj)
		{
			// Compares by identity only. This agrees with hashCode, since no two instances share a
			// sequence number and the registry keeps one instance per name.
			if ((object) this == obj) {
				return true;
			}
			return false;
		}
	}
}
