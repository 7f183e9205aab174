/*
 * Defines five fixed cell property kinds in the style of a Java enum. Each has a constant name, an
 * ordinal from 0 to 4, and a mixed-case key returned by getKey; for example, DECIMALS has ordinal
 * 1 and key "Decimals". The static constructor first creates the five objects and then fills the
 * array behind values, and the nested __Enum lists the same names in the same ordinal order.
 * values hands out copies of that array, and valueOf resolves a constant name through the Java
 * enum lookup, so it matches the constant name, not the key.
 */
using System;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.type
{
	
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/type/InaQueryDataCell" +
		"PropertyType;>;")]
	public sealed class InaQueryDataCellPropertyType : global::java.lang.Enum
	{
		
		/// <summary>
		/// Backing fields read by the five public properties. Each is assigned once in the static
		/// constructor.
		/// </summary>
		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType scalingFactor;
		
		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType decimals;
		
		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType cellValueType;
		
		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType summable;
		
		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType dimensionMemberReferences;

        /// <summary>
        /// The order here must stay in step with the ordinals passed in the static constructor,
        /// from SCALING_FACTOR at 0 through DIMENSION_MEMBER_REFERENCES at 4.
        /// </summary>
        [Serializable()]
        [global::IKVM.Attributes.HideFromJava()]
		public enum __Enum
		{
			SCALING_FACTOR,
			DECIMALS,
			CELL_VALUE_TYPE,
			SUMMABLE,
			DIMENSION_MEMBER_REFERENCES,
		}



        /// <summary>
        /// Shared array in declaration order. It is never handed out directly; values returns a
        /// copy.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType[] allValues;

	  
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void initializeStatics()
		{
		}

		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
				159, 154, 106, 103})]
		private InaQueryDataCellPropertyType(string name, int ordinal, string key)
		: 		base(name, ordinal)
		{
			// The key is kept apart from the name given to the base. Name and ordinal identify the
			// constant for the Java enum lookup, while the key is what getKey returns, such as
			// "CellValueType" for CELL_VALUE_TYPE.
			this.key = key;
			System.GC.KeepAlive(this);
		}
		
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType SCALING_FACTOR
		{
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		[global::IKVM.Attributes.HideFromJava()]
		get
			{
				return dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType.scalingFactor;
			}
		}
		
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType DECIMALS
		{
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		[global::IKVM.Attributes.HideFromJava()]
		get
			{
				return dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType.decimals;
			}
		}
		
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType CELL_VALUE_TYPE
		{
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		[global::IKVM.Attributes.HideFromJava()]
		get
			{
				return dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType.cellValueType;
			}
		}
		
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType SUMMABLE
		{
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		[global::IKVM.Attributes.HideFromJava()]
		get
			{
				return dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType.summable;
			}
		}
		
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType DIMENSION_MEMBER_REFERENCES
		{
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		[global::IKVM.Attributes.HideFromJava()]
		get
			{
				return dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType.dimensionMemberReferences;
			}
		}
		
		/// <summary>
		/// Mixed-case key for each constant, set once in the constructor.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string key;
		
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
				159, 146, 117, 117, 117, 117, 245, 59})]
		static InaQueryDataCellPropertyType()
		{
			// These ordinals must match the positions in allValues and in __Enum. Reordering one
			// without the others would make a constant's ordinal disagree with its array index.
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType.scalingFactor = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType("SCALING_FACTOR", 0, "ScalingFactor");
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType.decimals = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType("DECIMALS", 1, "Decimals");
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType.cellValueType = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType("CELL_VALUE_TYPE", 2, "CellValueType");
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType.summable = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType("SUMMABLE", 3, "Summable");
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType.dimensionMemberReferences = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType("DIMENSION_MEMBER_REFERENCES", 4, "DimensionMemberReferences");
			// Built last because it reads the constants through the properties, which return the
			// backing fields. If it were built earlier, the array would hold nulls.
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType.allValues = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType[] {
				global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType.SCALING_FACTOR,global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType.DECIMALS,global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType.CELL_VALUE_TYPE,global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType.SUMMABLE,global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType.DIMENSION_MEMBER_REFERENCES};
		}
		
		public string getKey()
		{
			// Returns the key, for example "Summable" for SUMMABLE. Nothing in this type maps a
			// key back to its constant.
			return key;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType[] values()
		{
			// Copies the shared array so that a caller writing into the result cannot change what
			// later calls see. Each call allocates a new five-element array.
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType[] source = dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType.allValues;
			int length = source.Length;
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType[] copy = new global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType[length];
			global::java.lang.System2.arraycopy((object) source,0,(object) copy,0,length);
			return copy;
		}
		
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType valueOf(string s)
		{
			// Delegates to the Java Enum lookup by constant name, so "SUMMABLE" resolves but the
			// key "Summable" does not. A name with no matching constant makes that lookup throw
			// IllegalArgumentException.
			return (global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType) global::java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaQueryDataCellPropertyType).TypeHandle),s);
		}
	}
}
