/*
 * Defines five fixed unit-type constants as a Java-style enum, each pairing an integer key with a
 * PolyUnitType. The static constructor builds the five instances and then the allValues array in
 * ordinal order. values() hands out copies of that array, and of() scans such a copy to turn an
 * integer key back into its constant. The mapping to PolyUnitType is many-to-one: CURRENCY, UNIT
 * and CURRENCY_AND_UNIT all map to FREE_FORM, so getPolyType alone cannot tell those three apart.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.impl.type
{
    
    
    [global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/type/InaUnitType;>;")]
    [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
    public sealed class InaUnitType : global::java.lang.Enum
    {
		/// <summary>
		/// These fields hold the five singleton instances. They are assigned only in the static
		/// constructor and are read through the uppercase properties further down.
		/// </summary>
		internal static InaUnitType currencyValue;
		internal static InaUnitType currencyAndUnitValue;
		internal static InaUnitType mixedValue;
		internal static InaUnitType noneValue;
		internal static InaUnitType unitValue;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static InaUnitType[] allValues;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bics.poly.api.types.PolyUnitType polyType;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int key;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void InitializeClass()
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
				159, 173, 116, 108, 2, 232, 69
			})]
		public static InaUnitType of(int key)
		{
			{
				// Performs a linear search over a fresh copy from values(), so each call allocates
				// a five-element array. For example, of(2) passes MIXED (-1), NONE (0) and
				// CURRENCY (1), then returns UNIT.
				global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType[] types = global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType.values();
				int count = types.Length;
				int index = 0;
				for (; index < count; index++)
				{
					global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType type = types[index];
					if (type.key == key)
					{
						return type;
					}
				}
			}
			// Any key outside -1 to 3, such as 4, matches no constant and throws
			// UnsupportedOperationException instead of returning null.
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
		}
		
		public global::dramevel.ip.bi.bics.poly.api.types.PolyUnitType getPolyType()
		{
			return this.polyType;
		}
		
		public static InaUnitType CURRENCY
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType.currencyValue; }
		}
		
		public static InaUnitType CURRENCY_AND_UNIT
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType.currencyAndUnitValue; }
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
				159, 159, 106, 103, 104
			})]
		private InaUnitType(string name, int ordinal, global::dramevel.ip.bi.bics.poly.api.types.PolyUnitType polyType, int key)
			: base(name, ordinal)
		{
			// Both fields are written only here, so every constant's key and polyType stay fixed
			// for its lifetime.
			this.polyType = polyType;
			this.key = key;
			global::System.GC.KeepAlive (this);
		}
		
		public static InaUnitType MIXED
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType.mixedValue; }
		}
		
		public static InaUnitType NONE
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType.noneValue; }
		}
		
		public static InaUnitType UNIT
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType.unitValue; }
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType[] values()
		{
			// Copies the backing array with arraycopy, so changes a caller makes to the returned
			// array never reach allValues or later calls.
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType[] source = global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType.allValues;
			int length = source.Length;
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType[] copy = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType[length];
			global::java.lang.System2.arraycopy(source, 0, copy, 0, length);
			return copy;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
				159, 149, 118, 118, 118, 118, 246, 58
			})]
		static InaUnitType()
		{
			// The ordinals passed here, 0 to 4, must match the positions in allValues and the
			// order of __Enum so that ordinal-based lookups agree.
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType.mixedValue = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType("MIXED", 0, dramevel.ip.bi.bics.poly.api.types.PolyUnitType.MIXED, -1);
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType.noneValue = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType("NONE", 1, dramevel.ip.bi.bics.poly.api.types.PolyUnitType.NONE, 0);
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType.currencyValue = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType("CURRENCY", 2, dramevel.ip.bi.bics.poly.api.types.PolyUnitType.FREE_FORM, 1);
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType.unitValue = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType("UNIT", 3, dramevel.ip.bi.bics.poly.api.types.PolyUnitType.FREE_FORM, 2);
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType.currencyAndUnitValue = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType("CURRENCY_AND_UNIT", 4, dramevel.ip.bi.bics.poly.api.types.PolyUnitType.FREE_FORM, 3);
			// This must run after the five assignments above. The properties it reads return the
			// static fields, and if it ran earlier the array would hold nulls and of() would fail
			// on them.
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType.allValues = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType[] {
				dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType.MIXED,
				dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType.NONE,
				dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType.CURRENCY,
				dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType.UNIT,
				dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType.CURRENCY_AND_UNIT
			};
		}
		
		public int getKey()
		{
			return this.key;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType valueOf(string s)
		{
			// Looks up by the exact name string given to the constructor, such as
			// "CURRENCY_AND_UNIT", not by key. Through java.lang.Enum.valueOf, an unknown name
			// raises IllegalArgumentException.
			return (global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType)(object)global::java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaUnitType).TypeHandle), s);
		}

        [global::System.Serializable]
        [global::IKVM.Attributes.HideFromJavaAttribute]
        public enum __Enum
        {
            /// <summary>
            /// These members follow the same order as the constants, so their implicit numeric
            /// values 0 to 4 equal the ordinals, not the keys. For example, __Enum.MIXED is 0 while
            /// MIXED.getKey() is -1.
            /// </summary>
            MIXED,
            NONE,
            CURRENCY,
            UNIT,
            CURRENCY_AND_UNIT,
        }
    }
}
