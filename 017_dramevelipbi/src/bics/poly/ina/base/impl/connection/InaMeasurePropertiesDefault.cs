/*
 * Java-style enum with one constant, INSTANCE, that gives fixed default properties for a measure.
 * Values are doubles with two decimal places and no scaling, belong to an account dimension, and
 * count as currency but not as percent. The semantic type and internal id getters return null, so
 * callers must cope with null there. Every getter returns a constant and none reads any state.
 */
namespace dramevel.ip.bi.bics.poly.ina.@base.impl.connection
{
	using System;
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using ikvm.runtime;
	using java;

	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Implements(new string[] {
		"dramevel.ip.bi.bics.poly.ina.res.api.IInaMeasureProperties"
	})]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/base/impl/connection/InaMeasurePropertiesDefault;>;Lcom/sap/ip/bi/bics/poly/ina/res/api/IInaMeasureProperties;")]
	public sealed class InaMeasurePropertiesDefault : java.lang.Enum, dramevel.ip.bi.bics.poly.ina.res.api.IInaMeasureProperties
	{
		internal static InaMeasurePropertiesDefault instance;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static InaMeasurePropertiesDefault[] allValues;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ensureInitialized()
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)7)]
		private InaMeasurePropertiesDefault(string name, int ordinal) : base(name, ordinal)
		{
            global::System.GC.KeepAlive(this);
		}

		public static InaMeasurePropertiesDefault INSTANCE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return instance;
			}
		}

        [LineNumberTable(new byte[] { 159, 150, 48 })]
		static InaMeasurePropertiesDefault()
		{
			// The constant is created before the values array, which reads it through INSTANCE; if
			// the two lines were swapped, the array would hold null.
			instance = new InaMeasurePropertiesDefault("INSTANCE", 0);
			allValues = new InaMeasurePropertiesDefault[] {
				INSTANCE
			};
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)12)]
		public dramevel.ip.bi.bics.poly.api.types.PolyValueType getValueType()
		{
			return dramevel.ip.bi.bics.poly.api.types.PolyValueType.DOUBLE;
		}

		public string getSemanticType()
		{
			return null;
		}

		public int getScalingFactor()
		{
			return 0;
		}

		public int getDecimalPlaces()
		{
			return 2;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)32)]
		public dramevel.ip.bi.bics.poly.ina.res.api.InaDimensionType getDimensionType()
		{
			return dramevel.ip.bi.bics.poly.ina.res.api.InaDimensionType.ACCOUNT;
		}

		public string getInternalId()
		{
			return null;
		}

		// Reported as currency while isPercent is false, so the two flags are never both true for
		// this default.
		public bool isCurrency()
		{
			return true;
		}

		public bool isPercent()
		{
			return false;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)1)]
		public static InaMeasurePropertiesDefault[] values()
		{
			// Returns a copy, so callers cannot alter the shared array.
			InaMeasurePropertiesDefault[] result = new InaMeasurePropertiesDefault[allValues.Length];
			Array.Copy(allValues, 0, result, 0, allValues.Length);
			return result;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)1)]
		public static InaMeasurePropertiesDefault valueOf(string s)
		{
			// Name lookup is exact and throws IllegalArgumentException for anything other than
			// "INSTANCE".
			return (InaMeasurePropertiesDefault) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaMeasurePropertiesDefault).TypeHandle), s);
		}

		[Serializable]
		[HideFromJava]
		public enum __Enum {
			INSTANCE = 0,
		}
	}
}
