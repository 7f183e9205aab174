/*
 * Describes the exception aggregations supported by one connection type as a Java-style enum with
 * the single constant INSTANCE. The static constructor creates that constant, and its constructor
 * fills an unmodifiable set of ten aggregation types. getSupportedExceptionAggregationTypes hands
 * out that set only for runtime measures outside blending and an empty set in every other case,
 * while supportsCounters always reports false. values and valueOf give the usual enum lookups over
 * the single constant.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;


namespace dramevel.ip.bi.bics.poly.impl.boc.capabilities{
	[Implements(new string[]{"dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticExceptionAggregation"})]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/boc/capabilities/BoclyCapabilitiesStaticExceptionAggregation;>;Lcom/sap/ip/bi/bics/poly/api/capabilities/connectionType/IPolyCapabilitiesStaticExceptionAggregation;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class BoclyCapabilitiesStaticExceptionAggregation :  java.lang.Enum , dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticExceptionAggregation
	{
		// Backing field for INSTANCE, assigned once in the static constructor.
		internal static BoclyCapabilitiesStaticExceptionAggregation instance;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static BoclyCapabilitiesStaticExceptionAggregation[] __Values;
		// Shared by every qualifying call; being unmodifiable, no caller can change it for the
		// others.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/api/types/PolyExceptionAggregationType;>;")]
		private java.util.Set supportedTypesForRuntimeMeasures;
		// Empty; calling it only ensures the static constructor has run.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void __Init()
		{
		}

		public static BoclyCapabilitiesStaticExceptionAggregation INSTANCE {
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return BoclyCapabilitiesStaticExceptionAggregation.instance;
			}
		}

		[LineNumberTable(new byte[] { 159, 159, 106, 104, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private BoclyCapabilitiesStaticExceptionAggregation(String name, int ordinal)
            : base(name, ordinal)
		{
            // Initial capacity 10 matches the ten types added; it is a sizing hint, not a limit.
            java.util.Set types = (java.util.Set)new java.util.HashSet(10);
		    types.add((object)dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.SUM);
		    types.add((object)dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.AVERAGE);
		    types.add((object)dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.COUNT_DISTINCT);
		    types.add((object)dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.COUNT_ALL);
		    types.add((object)dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.MIN);
		    types.add((object)dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.MAX);
		    types.add((object)dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.VARIANCE);
		    types.add((object)dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.DEVIATION);
		    types.add((object)dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.FIRST);
		    types.add((object)dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType.LAST);
		    // Wrapped read-only so the set handed to callers cannot alter what later callers see.
		    this.supportedTypesForRuntimeMeasures = java.util.Collections.unmodifiableSet(types);
            GC.KeepAlive((object)this);
		}

		[LineNumberTable(new byte[] { 159, 155, 16 })]
		static BoclyCapabilitiesStaticExceptionAggregation()
		{
			// The name "INSTANCE" and ordinal 0 match the __Enum member and the single entry of
			// __Values.
			instance = new BoclyCapabilitiesStaticExceptionAggregation("INSTANCE", 0);
		    __Values = new BoclyCapabilitiesStaticExceptionAggregation[]{ instance };
		}

		[LineNumberTable(new byte[] { 159, 134, 131, 113, 135 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/poly/api/types/PolyMeasureType;Z)Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/api/types/PolyExceptionAggregationType;>;")]
		public java.util.Set getSupportedExceptionAggregationTypes(dramevel.ip.bi.bics.poly.api.types.PolyMeasureType measureType, bool inBlending)
		{
			// Reference comparison works because measure types are enum constants. Example: a
			// runtime measure with inBlending false gets the ten-type set; the same measure in
			// blending, or any other measure type, gets an empty set.
			if ((object)measureType == (object)dramevel.ip.bi.bics.poly.api.types.PolyMeasureType.RuntimeMeasure && !inBlending)
			{
				return this.supportedTypesForRuntimeMeasures;
			}
			// Collections.emptySet is immutable, so neither possible result can be changed by the
			// caller.
			return java.util.Collections.emptySet();
		}

		public bool supportsCounters()
		{
			return false;
		}

		[LineNumberTable((ushort)1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BoclyCapabilitiesStaticExceptionAggregation[] values()
		{
		    // Returns a new copy on each call so callers cannot replace the constant in the shared
		    // array.
		    BoclyCapabilitiesStaticExceptionAggregation[] source = __Values;
		    BoclyCapabilitiesStaticExceptionAggregation[] result = new BoclyCapabilitiesStaticExceptionAggregation[source.Length];
		    java.lang.System2.arraycopy((object)source, 0, (object)result, 0, source.Length);
		    return result;
		}

		[LineNumberTable((ushort)1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BoclyCapabilitiesStaticExceptionAggregation valueOf(String name)
		{
			// Delegates to java.lang.Enum.valueOf with this type's class; only "INSTANCE" matches,
			// and any other name makes Enum.valueOf throw IllegalArgumentException.
			return (BoclyCapabilitiesStaticExceptionAggregation)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BoclyCapabilitiesStaticExceptionAggregation).TypeHandle), name);
		}

		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			INSTANCE, 
		}
	}
}
