/*
 * Implements a Java-style enum that maps INA value-type keys to PolyValueType values. Each of the
 * eight constants is a subclass instance that fills its own set of accepted key strings through
 * initializeSet while it is being constructed. of walks the constants in ordinal order and returns
 * the first one whose set holds the key, throwing otherwise. values returns a copy of the static
 * array built at the end of the static initializer. INTEGER and LONG both map to
 * PolyValueType.LONG.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.type
{
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/type/InaValueType;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Abstract | Modifiers.Enum)]
	public abstract class InaValueType : global::java.lang.Enum
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void ensureInitialized()
		{
		}

		/// <summary>
		/// Called from the base constructor once the set exists but before any subclass constructor
		/// body has run. Overrides should therefore only add keys to the set.
		/// </summary>
		protected internal abstract void initializeSet();

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			43,
			116,
			108,
			2,
			232,
			69
		})]
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType of(string key)
		{
			// A linear search over a copy of all constants; when a key sits in several sets, the
			// earliest constant wins. For example, "Time", which TIME adds, yields TIME at index 5
			// unless one of indexes 0 to 4 also holds it.
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType[] array = global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.values();
			int count = array.Length;
			int i = 0;
			while (i < count)
			{
				global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType inaValueType = array[i];
				if (!inaValueType.contains(key))
				{
					i++;
				}
				else
				{
					return inaValueType;
				}
			}
			// Unknown keys end here. A key "foo" produces the message "foo is not a value type!",
			// and a null key produces "null is not a value type!" unless some set holds null.
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException(new global::java.lang.StringBuilder(global::java.lang.String.valueOf(key)).append(" is not a value type!").ToString()));
		}

		/// <summary>
		/// Returns the PolyValueType fixed at construction. This is LONG for both the INTEGER and
		/// LONG constants.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.poly.api.types.PolyValueType getPolyValueType()
		{
			return this.valueType;
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType BOOLEAN
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.booleanConstant;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType INTEGER
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.integerConstant;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType LONG
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.longConstant;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType DOUBLE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.doubleConstant;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType DATE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.dateConstant;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType TIME
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.timeConstant;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType DATE_AND_TIME
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.dateAndTimeConstant;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType STRING
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.stringConstant;
			}
		}

		/// <summary>
		/// Holds the accepted keys of this constant. The constructor assigns it before
		/// initializeSet, and subclasses add to it there.
		/// </summary>
		protected internal global::java.util.HashSet @set
		{
			[HideFromJava]
			[Signature("Ljava/util/HashSet<Ljava/lang/String;>;")]
			get
			{
				return this.valueSet;
			}
			internal set
			{
				this.valueSet = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType[] values()
		{
			// Copies the shared array, so callers cannot reorder or replace the constants. Each
			// call allocates a new eight-element array.
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType[] array = global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.valuesArray;
			int start = 0;
			int length = array.Length;
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType[] array2 = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType[length];
			global::java.lang.System2.arraycopy(array, start, array2, 0, length);
			return array2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(85)]
		public virtual bool contains(string key)
		{
			// An exact, case-sensitive match using HashSet.contains.
			return this.@set.contains(key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			27,
			234,
			60,
			235,
			69,
			103,
			102
		})]
		private InaValueType(string name, int ordinal, global::dramevel.ip.bi.bics.poly.api.types.PolyValueType polyValueType)
			: base(name, ordinal)
		{
			// The set must exist before initializeSet runs on the next lines, or a subclass's add
			// would dereference null.
			this.@set = new global::java.util.HashSet();
			this.valueType = polyValueType;
			this.initializeSet();
			GC.KeepAlive(this);
		}

		[LineNumberTable(new byte[]
		{
			159,
			150,
			250,
			70,
			250,
			74,
			250,
			71,
			250,
			75,
			250,
			70,
			250,
			70,
			250,
			71,
			250,
			10
		})]
		static InaValueType()
		{
			// Ordinals 0 to 7 match both the positions in valuesArray and the __Enum members.
			// INTEGER is given PolyValueType.LONG, the same as LONG, so getPolyValueType cannot
			// tell them apart.
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.booleanConstant = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType_4("BOOLEAN", 0, global::dramevel.ip.bi.bics.poly.api.types.PolyValueType.BOOLEAN);
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.integerConstant = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaIntegerValueType("INTEGER", 1, global::dramevel.ip.bi.bics.poly.api.types.PolyValueType.LONG);
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.longConstant = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.dd("LONG", 2, global::dramevel.ip.bi.bics.poly.api.types.PolyValueType.LONG);
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.doubleConstant = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaFloatingPointValueType("DOUBLE", 3, global::dramevel.ip.bi.bics.poly.api.types.PolyValueType.DOUBLE);
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.dateConstant = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueTypeTime("DATE", 4, global::dramevel.ip.bi.bics.poly.api.types.PolyValueType.DATE);
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.timeConstant = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.TimeValueType("TIME", 5, global::dramevel.ip.bi.bics.poly.api.types.PolyValueType.TIME);
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.dateAndTimeConstant = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.TimestampInaValueType("DATE_AND_TIME", 6, global::dramevel.ip.bi.bics.poly.api.types.PolyValueType.DATE_AND_TIME);
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.stringConstant = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaStringValueType("STRING", 7, global::dramevel.ip.bi.bics.poly.api.types.PolyValueType.STRING);
			// Built only after all eight constants exist, so the array holds no null entries. Its
			// order is the order in which of searches.
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.valuesArray = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType[]
			{
				global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.BOOLEAN,
				global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.INTEGER,
				global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.LONG,
				global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.DOUBLE,
				global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.DATE,
				global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.TIME,
				global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.DATE_AND_TIME,
				global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType.STRING
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType valueOf(string s)
		{
			// Resolves a constant by its name, such as "DATE_AND_TIME", not by an INA key. Java's
			// Enum.valueOf throws IllegalArgumentException for an unknown name.
			return (global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType).TypeHandle), s);
		}

		/// <summary>
		/// The trailing argument is ignored. Subclasses such as TimeValueType pass null here to
		/// reach the private constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(77)]
		[Modifiers(Modifiers.Synthetic)]
		internal InaValueType(string name, int ordinal, global::dramevel.ip.bi.bics.poly.api.types.PolyValueType polyValueType, global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType marker)
			: this(name, ordinal, polyValueType)
		{
			GC.KeepAlive(this);
		}

		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType booleanConstant;

		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType integerConstant;

		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType longConstant;

		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType doubleConstant;

		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType dateConstant;

		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType timeConstant;

		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType dateAndTimeConstant;

		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType stringConstant;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType[] valuesArray;

		/// <summary>
		/// The backing store for the set property, one set per constant.
		/// </summary>
		internal global::java.util.HashSet valueSet;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::dramevel.ip.bi.bics.poly.api.types.PolyValueType valueType;

		/// <summary>
		/// Mirrors the eight constant names in ordinal order, so it must stay in step with the
		/// static initializer.
		/// </summary>
		[HideFromJava]
		[Serializable]
		public enum __Enum : int
		{
			BOOLEAN,
			INTEGER,
			LONG,
			DOUBLE,
			DATE,
			TIME,
			DATE_AND_TIME,
			STRING
		}
	}
}
