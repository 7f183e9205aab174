/*
 * Defines five message severity levels as fixed singletons, ordered by an integer priority from
 * SUCCESS (0) up to ABEND (4). Each instance adds itself to a static map under its name as it is
 * constructed. The static constructor therefore creates the map before any level. Because every
 * name maps to exactly one instance, equality and hashing can rely on object identity.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.util;

namespace dramevel.ip.bi.@base.application.message
{
	[Signature("Ljava/lang/Object;Ljava/lang/Comparable<Lcom/sap/ip/bi/base/application/message/Level;>;")]
	[Implements(new string[]
	{
		"java.lang.Comparable"
	})]
	public sealed class Level : Object, Comparable, System.IComparable
	{
		internal static Level abendLevel;

		internal static Level errorLevel;

		internal static Level warningLevel;

		internal static Level infoLevel;

		// Name-to-instance lookup used by convertTo; filled only by the private constructor.
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/application/message/Level;>;")]
		private static global::java.util.Map levels;

		internal static Level successLevel;

		[Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
		private string value;

		[Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
		private int priority;

		public static Level ABEND
		{
			[HideFromJava]
			get
			{
				return abendLevel;
			}
		}

		public static Level ERROR
		{
			[HideFromJava]
			get
			{
				return errorLevel;
			}
		}

		public static Level WARNING
		{
			[HideFromJava]
			get
			{
				return warningLevel;
			}
		}

		public static Level INFO
		{
			[HideFromJava]
			get
			{
				return infoLevel;
			}
		}

		public static Level SUCCESS
		{
			[HideFromJava]
			get
			{
				return successLevel;
			}
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return value;
		}

		[LineNumberTable(new byte[]
		{
			42, 103, 162
		})]
		public int compareTo(Level o)
		{
			if (this == o)
			{
				return 0;
			}
			// Ordering is by priority difference: ERROR compared with WARNING gives 3 - 2 = 1, so
			// ERROR sorts after WARNING and ABEND sorts last.
			return priority - o.priority;
		}

		public override bool equals(object obj)
		{
			// Identity comparison is enough because each level exists once.
			if (this == obj)
			{
				return true;
			}
			return false;
		}

		[LineNumberTable(new byte[]
		{
			9, 104, 103, 135, 109
		})]
		private Level(string levelValue, int levelPriority)
		{
			value = levelValue;
			priority = levelPriority;
			// Self-registration is why the map must already exist when the first level is built.
			levels.put(levelValue, this);
		}

		[LineNumberTable(new byte[]
		{
			159, 160, 240, 69, 240, 69, 240, 69, 240, 69,
			240, 69
		})]
		static Level()
		{
			// Must run before the constructors below, which write into this map.
			levels = new HashMap(CollectionUtils.calculateHashMapSize(5));
			abendLevel = new Level("ABEND", 4);
			errorLevel = new Level("ERROR", 3);
			warningLevel = new Level("WARNING", 2);
			infoLevel = new Level("INFO", 1);
			successLevel = new Level("SUCCESS", 0);
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			31, 145
		})]
		public static Level convertTo(string level)
		{
			// Exact, case-sensitive key lookup: "ERROR" finds errorLevel, while "error" or an
			// unknown name gives null.
			Level level2 = (Level)levels.get(level);
			return level2;
		}

		[LineNumberTable(112)]
		public override int hashCode()
		{
			// Identity-based hash, consistent with the identity-only equals.
			return base.hashCode();
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public int compareTo(object o)
		{
			// Non-generic bridge; a non-Level argument fails the cast.
			return compareTo((Level)o);
		}

		[HideFromJava]
		int System.IComparable.CompareTo(object a)
		{
			return compareTo(a);
		}
	}
}
