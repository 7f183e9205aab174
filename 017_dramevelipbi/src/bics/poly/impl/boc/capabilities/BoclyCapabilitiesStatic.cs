/*
 * Describes the fixed capabilities of one connection type as an enum with a single constant, built
 * on java.lang.Enum. Its INSTANCE answers capability questions either with constant flags or by
 * handing out capability objects for variables, conditions, selection, sorting, formulas, node ids
 * and hierarchy levels. All of these objects are shared singletons except the variable
 * capabilities, which are a new small object on each call. The static constructor creates INSTANCE
 * before the values array, and values() and valueOf follow the usual enum contract.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.impl.boc.capabilities
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStatic"
	})]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/boc/capabilities/BoclyCapabilitiesStatic;>;Lcom/sap/ip/bi/bics/poly/api/capabilities/connectionType/IPolyCapabilitiesStatic;")]
	public sealed class BoclyCapabilitiesStatic : java.lang.Enum, dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStatic
	{
		// The only constant, set once by the static constructor and read through INSTANCE.
		internal static BoclyCapabilitiesStatic instanceValue;
		
		// Array behind values(); it holds exactly one element, INSTANCE.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static BoclyCapabilitiesStatic[] allValues;
		
		// Has no body. The class has an explicit static constructor, so calling any static member
		// such as this one runs that constructor first if it has not yet run.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureClassInitialized()
		{
		}
		
		// Private, so the static constructor is the only place an instance is made.
		[LineNumberTable(17)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private BoclyCapabilitiesStatic(string name, int ordinal) : 
			base(name, ordinal)
		{
			GC.KeepAlive(this);
		}
		
		public static BoclyCapabilitiesStatic INSTANCE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return instanceValue;
			}
		}
		
		// Order matters: instanceValue is assigned first, because the array reads it through
		// INSTANCE. Swapped, the array would hold null.
		[LineNumberTable(new byte[]
		{
			159,
			161,
			16
		})]
		static BoclyCapabilitiesStatic()
		{
			global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStatic.instanceValue = new global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStatic("INSTANCE", 0);
			global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStatic.allValues = new global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStatic[]
			{
				global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStatic.INSTANCE
			};
		}
		
		// A new object on each call; both of its flags answer false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(23)]
		public dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticVariable getVariableCapabilities()
		{
			return new AnonymousClassIPolyCapabilitiesStaticVariable(this);
		}
		
		// The condition, exception aggregation, selection and read mode getters below each return
		// a shared singleton from this family of capability classes.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(40)]
		public dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticCondition getConditionCapabilities()
		{
			return global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticCondition.INSTANCE;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(45)]
		public dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticExceptionAggregation getExceptionAggregationCapabilities()
		{
			return global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticExceptionAggregation.INSTANCE;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(50)]
		public dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticSelection getSelectionCapabilities()
		{
			return global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticSelection.INSTANCE;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(55)]
		public dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticReadMode getReadModeCapabilities()
		{
			return global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticReadMode.INSTANCE;
		}
		
		// Constant flags: member size limit, result alignment, restrictions, default decimal
		// places and lazy level retrieval are reported as supported.
		public bool supportsMemberSizeLimit()
		{
			return true;
		}
		
		// Formula capabilities come from a shared INA class instead of one of this connection
		// type's own classes.
		[LineNumberTable(65)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticFormula getFormulaCapabilities()
		{
			return dramevel.ip.bi.bics.poly.ina.@base.impl.capabilities.InaCapabilitiesStaticFormula.INSTANCE;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(70)]
		public dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticDataCellSorting getDataCellSortingCapabilities()
		{
			return global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticDataCellSorting.INSTANCE;
		}
		
		[LineNumberTable(75)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticMemberSorting getMemberSortingCapabilities()
		{
			return global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticMemberSorting.INSTANCE;
		}
		
		[LineNumberTable(80)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticNodeId getNodeIdCapabilites()
		{
			return global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticNodeId.INSTANCE;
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
			return true;
		}
		
		// Constant flags: lazy hierarchy retrieval, own display key, native extended result
		// aggregations and selection sorting are reported as not supported.
		public bool supportsLazyHierarchyRetrieval()
		{
			return false;
		}
		
		// No hierarchy member request capabilities exist for this connection type; every call
		// throws UnsupportedOperationException.
		[LineNumberTable(105)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticRequestObjectHierarchy getHierarchyMemberRequestCapabilites()
		{
			throw new java.lang.UnsupportedOperationException();
		}
		
		
		public bool providesOwnDisplayKey()
		{
			return false;
		}
		
		
		public bool supportsNativeExtendedResultAggregations()
		{
			return false;
		}
		
		
		public bool supportsSelectionSorting()
		{
			return false;
		}
		
		
		public bool supportsLazyLevelRetrieval()
		{
			return true;
		}
		
		// Level requests are described by a shared singleton, matching supportsLazyLevelRetrieval
		// answering true.
		[LineNumberTable(130)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticRequestObjectLevels getHierarchyLevelRequestCapabilites()
		{
			return global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStaticRequestObjectLevels.INSTANCE;
		}
		
		
		// Returns a copy each time, so a caller changing the array cannot alter allValues.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static BoclyCapabilitiesStatic[] values()
		{
			int count = allValues.Length;
			BoclyCapabilitiesStatic[] copy = new global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStatic[count];
			global::java.lang.System2.arraycopy(allValues, 0, copy, 0, count);
			return copy;
		}
		
		
		// Resolves the constant by name through java.lang.Enum.valueOf; any name other than
		// "INSTANCE" throws IllegalArgumentException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static BoclyCapabilitiesStatic valueOf(string s)
		{
			return (global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStatic)(object)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.BoclyCapabilitiesStatic).TypeHandle), s);
		}
	
		// Mirrors the single constant as a plain .NET enum.
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			INSTANCE
		}

		// Variable capabilities: submitting variables is reported as not resetting the query, and
		// member values are not validated.
		internal sealed class AnonymousClassIPolyCapabilitiesStaticVariable : java.lang.Object, dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticVariable
		{
			public bool isSubmissionResettingQuery()
			{
				return false;
			}

			public bool validateMemberValues()
			{
				return false;
			}

			internal AnonymousClassIPolyCapabilitiesStaticVariable(BoclyCapabilitiesStatic enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}

			internal BoclyCapabilitiesStatic enclosingInstance;
		}
	}
}
