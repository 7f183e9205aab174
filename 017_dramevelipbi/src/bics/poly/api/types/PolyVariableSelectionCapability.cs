/*
 * Defines a Java-style enumeration with five fixed instances: SINGLE_VALUE, MULTIPLE,
 * NODE_SELECTION, INTERVAL and RANGE. The static constructor creates each instance once with its
 * name and ordinal and stores all five in a cached array. The public properties return those
 * instances, values() hands out a copy of the cache, and valueOf finds an instance by name through
 * java.lang.Enum. The constructor is private and the class sealed, so only these five instances
 * are created in this code and can be compared by reference.
 */
namespace dramevel.ip.bi.bics.poly.api.types
{
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	[global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolyVariableSelectionCapability;>;")]
	public sealed class PolyVariableSelectionCapability : global::java.lang.Enum
	{
		/// <summary>
		/// Backing fields for the public properties, assigned once in the static constructor; the
		/// order they are declared in does not set the ordinals.
		/// </summary>
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability multiple;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability singleValue;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability nodeSelection;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability interval;
		internal static global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability range;
		/// <summary>
		/// All five instances in ordinal order; values() only ever returns copies of it.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability[] __enumValuesCache;

		/// <summary>
		/// Supplies the constant names in ordinal order. Each member's ToString text becomes an
		/// instance's name, so renaming a member here changes that name and the text valueOf
		/// accepts.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public enum __Enum
		{
			SINGLE_VALUE,
			MULTIPLE,
			NODE_SELECTION,
			INTERVAL,
			RANGE,
		}

		/// <summary>
		/// Each property returns the instance made in the static constructor, so repeated reads
		/// give the same object.
		/// </summary>
		public static global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability MULTIPLE
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return multiple;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability SINGLE_VALUE
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return singleValue;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability NODE_SELECTION
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return nodeSelection;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability INTERVAL
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return interval;
			}
		}

		public static global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability RANGE
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return range;
			}
		}

		/// <summary>
		/// Passes the name and the ordinal on to java.lang.Enum.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(3)]
		private PolyVariableSelectionCapability(string s, int i)
			: base(s, i)
		{
			global::System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Builds a new array on every call and copies the cache into it, so a caller can change
		/// the result without affecting the cache or later calls.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		public static global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability[] values()
		{
			global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability[] val;
			int length = (val = __enumValuesCache).Length;
			global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability[] array = new global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability[length];
			global::java.lang.System2.arraycopy(val, 0, array, 0, length);
			return array;
		}

		/// <summary>
		/// Looks up a constant by its exact name through java.lang.Enum.valueOf for this class;
		/// "INTERVAL", for example, gives INTERVAL. A name that matches no constant makes
		/// Enum.valueOf throw IllegalArgumentException.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		public static global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability valueOf(string s)
		{
			return (global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability).TypeHandle), s);
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
			159, 146, 112, 112, 112, 112, 240, 59
		})]
		static PolyVariableSelectionCapability()
		{
			// Ordinals follow this creation order: SINGLE_VALUE 0, MULTIPLE 1, NODE_SELECTION 2,
			// INTERVAL 3, RANGE 4, the same order as __Enum.
			singleValue = new global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability(__Enum.SINGLE_VALUE.ToString(), 0);
			multiple = new global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability(__Enum.MULTIPLE.ToString(), 1);
			nodeSelection = new global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability(__Enum.NODE_SELECTION.ToString(), 2);
			interval = new global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability(__Enum.INTERVAL.ToString(), 3);
			range = new global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability(__Enum.RANGE.ToString(), 4);
			// Built only after all five fields are set, since the properties it reads would
			// otherwise put null entries into the cache.
			__enumValuesCache = new global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability[]
			{
				SINGLE_VALUE,
				MULTIPLE,
				NODE_SELECTION,
				INTERVAL,
				RANGE
			};
		}
	}
}
