/*
 * Describes, as a fixed set of answers, which features one data-source connection type supports,
 * through the single constant of a java.lang.Enum that implements IPolyCapabilitiesStatic. The
 * static constructor creates that constant and the array behind values() and valueOf(). The plain
 * feature flags return fixed true or false values. Some getters return shared singleton capability
 * objects. Others build a new wrapper around this constant on every call.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using global::dramevel.ip.bi.bics.poly.api.capabilities.connectionType;
using global::java.lang;

namespace dramevel.ip.bi.bics.poly.impl.bw.capabilities
{
	[global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/bw/capabilities/BwlyCapabilitiesStatic;>;Lcom/sap/ip/bi/bics/poly/api/capabilities/connectionType/IPolyCapabilitiesStatic;")]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStatic"
	})]
	public sealed class BwlyCapabilitiesStatic : global::java.lang.Enum, IPolyCapabilitiesStatic
	{
		[Serializable]
		[global::IKVM.Attributes.HideFromJava]
		public enum __Enum
		{
			INSTANCE
		}

		// Assigned once in the static constructor; the INSTANCE property reads it.
		internal static BwlyCapabilitiesStatic instance;

		[global::IKVM.Attributes.Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static BwlyCapabilitiesStatic[] allValues;

		public static BwlyCapabilitiesStatic INSTANCE
		{
			[global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::dramevel.ip.bi.bics.poly.impl.bw.capabilities.BwlyCapabilitiesStatic.instance;
			}
		}

		[LineNumberTable(24)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private BwlyCapabilitiesStatic(string text, int num) : base(text, num)
		{
			GC.KeepAlive(this);
		}

		[LineNumberTable(30)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IPolyCapabilitiesStaticVariable getVariableCapabilities()
		{
			// A new wrapper holding this constant is built on each call, so two calls give two
			// distinct objects. The selection and read-mode getters instead return shared
			// instances.
			return new BwlyCapabilitiesStaticVariable(this);
		}

		[LineNumberTable(47)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IPolyCapabilitiesStaticCondition getConditionCapabilities()
		{
			return new BwlyCapabilitiesStatic_IPolyCapabilitiesStaticCondition(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(108)]
		public IPolyCapabilitiesStaticExceptionAggregation getExceptionAggregationCapabilities()
		{
			return new BwlyCapabilitiesStatic_IPolyCapabilitiesStaticExceptionAggregation(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(125)]
		public IPolyCapabilitiesStaticSelection getSelectionCapabilities()
		{
			return BwlyCapabilitiesStaticSelection.INSTANCE;
		}

		[LineNumberTable(130)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IPolyCapabilitiesStaticReadMode getReadModeCapabilities()
		{
			return BwlyCapabilitiesStaticReadMode.INSTANCE;
		}

		public bool supportsMemberSizeLimit()
		{
			return true;
		}

		[LineNumberTable(140)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IPolyCapabilitiesStaticFormula getFormulaCapabilities()
		{
			// Formula capabilities come from a singleton in the ina base package rather than from
			// a type in this package.
			return dramevel.ip.bi.bics.poly.ina.@base.impl.capabilities.InaCapabilitiesStaticFormula.INSTANCE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(145)]
		public IPolyCapabilitiesStaticNodeId getNodeIdCapabilites()
		{
			return BwlyCapabilitiesStaticNodeId.INSTANCE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(150)]
		public IPolyCapabilitiesStaticDataCellSorting getDataCellSortingCapabilities()
		{
			// Like the variable and condition getters, this builds a new object on every call.
			return new DataCellSortingCapabilities(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(166)]
		public IPolyCapabilitiesStaticMemberSorting getMemberSortingCapabilities()
		{
			return new BwlyMemberSortingCapabilities(this);
		}

		public bool supportsResultAlignment()
		{
			return true;
		}

		public bool supportsRestrictions()
		{
			return true;
		}

		public bool supportsDefaultDecimalPlaces()
		{
			return false;
		}

		public bool supportsLazyHierarchyRetrieval()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(198)]
		public IPolyCapabilitiesStaticRequestObjectHierarchy getHierarchyMemberRequestCapabilites()
		{
			return BwlyCapabilitiesStaticRequestObjectHierarchy.INSTANCE;
		}

		public bool providesOwnDisplayKey()
		{
			return true;
		}

		public bool supportsNativeExtendedResultAggregations()
		{
			return false;
		}

		public bool supportsSelectionSorting()
		{
			return true;
		}

		public bool supportsLazyLevelRetrieval()
		{
			return false;
		}

		[LineNumberTable(223)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IPolyCapabilitiesStaticRequestObjectLevels getHierarchyLevelRequestCapabilites()
		{
			// Throws UnsupportedOperationException on every call. supportsLazyLevelRetrieval above
			// returns false.
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[global::IKVM.Attributes.LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BwlyCapabilitiesStatic[] values()
		{
			BwlyCapabilitiesStatic[] array = allValues;
			// The copy keeps callers from changing allValues. Each call returns a fresh
			// one-element array.
			BwlyCapabilitiesStatic[] result = new BwlyCapabilitiesStatic[array.Length];
			global::java.lang.System2.arraycopy(array, 0, result, 0, array.Length);
			return result;
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BwlyCapabilitiesStatic valueOf(string text)
		{
			// Only "INSTANCE" resolves, to the single constant. Any other name makes Enum.valueOf
			// throw IllegalArgumentException.
			return (BwlyCapabilitiesStatic)(object)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(BwlyCapabilitiesStatic).TypeHandle), text);
		}

		[LineNumberTable(new byte[]
		{
			159,
			168,
			16
		})]
		static BwlyCapabilitiesStatic()
		{
			// instance must be assigned first, because the array initializer reads the INSTANCE
			// property, which returns this field. If the two assignments were swapped, allValues
			// would hold null.
			global::dramevel.ip.bi.bics.poly.impl.bw.capabilities.BwlyCapabilitiesStatic.instance = new BwlyCapabilitiesStatic("INSTANCE", 0);
			global::dramevel.ip.bi.bics.poly.impl.bw.capabilities.BwlyCapabilitiesStatic.allValues = new BwlyCapabilitiesStatic[]
			{
				global::dramevel.ip.bi.bics.poly.impl.bw.capabilities.BwlyCapabilitiesStatic.INSTANCE
			};
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void triggerStaticInit()
		{
		}
	}
}
