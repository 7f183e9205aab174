/*
 * Defines a fixed set of named calculation capability constants and a registry that maps each
 * constant's string name to its single instance. Every instance registers itself in the shared
 * sorted map while it is being constructed. The static constructor creates all six constants, so
 * the map is filled as soon as the class is initialized. Callers reach a constant either through
 * the read-only static properties or by name through get.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public sealed class ProviderQvDataCellListCalculationCapabilities : dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase
	{
		internal static ProviderQvDataCellListCalculationCapabilities detailCalculation;
		internal static ProviderQvDataCellListCalculationCapabilities detailCalculationDirection;
		internal static ProviderQvDataCellListCalculationCapabilities resultCalculation;
		internal static ProviderQvDataCellListCalculationCapabilities applyDetailCalculationToResults;
		internal static ProviderQvDataCellListCalculationCapabilities cumulation;
		internal static ProviderQvDataCellListCalculationCapabilities resultCalculationBasedOnCalculatedValues;
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/ProviderQvDataCellListCalculationCapabilities;>;")]
		private static java.util.Map instances;

		/// <summary>
		/// Each of these properties returns the instance created in the static constructor, so
		/// repeated reads give the same object and reference comparison works.
		/// </summary>
		public static ProviderQvDataCellListCalculationCapabilities DETAIL_CALCULATION
		{
			[HideFromJava]
			get
			{
				return ProviderQvDataCellListCalculationCapabilities.detailCalculation;
			}
		}

		public static ProviderQvDataCellListCalculationCapabilities DETAIL_CALCULATION_DIRECTION
		{
			[HideFromJava]
			get
			{
				return ProviderQvDataCellListCalculationCapabilities.detailCalculationDirection;
			}
		}

		public static ProviderQvDataCellListCalculationCapabilities RESULT_CALCULATION
		{
			[HideFromJava]
			get
			{
				return ProviderQvDataCellListCalculationCapabilities.resultCalculation;
			}
		}

		public static ProviderQvDataCellListCalculationCapabilities APPLY_DETAIL_CALCULATION_TO_RESULTS
		{
			[HideFromJava]
			get
			{
				return ProviderQvDataCellListCalculationCapabilities.applyDetailCalculationToResults;
			}
		}

		public static ProviderQvDataCellListCalculationCapabilities CUMULATION
		{
			[HideFromJava]
			get
			{
				return ProviderQvDataCellListCalculationCapabilities.cumulation;
			}
		}

		public static ProviderQvDataCellListCalculationCapabilities RESULT_CALCULATION_BASED_ON_CALCULATED_VALUES
		{
			[HideFromJava]
			get
			{
				return ProviderQvDataCellListCalculationCapabilities.resultCalculationBasedOnCalculatedValues;
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 181, 105, 106, 159, 3, 109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal ProviderQvDataCellListCalculationCapabilities(string constant) : base(constant)
		{
			// The registry is created on the first construction, so the first constant built by
			// the static constructor also creates the map that the later constants share.
			if (ProviderQvDataCellListCalculationCapabilities.instances == null)
			{
				object created = new java.util.TreeMap();
				// A new TreeMap is always a Map, so this cast succeeds, and keys are kept in
				// natural string order.
				ProviderQvDataCellListCalculationCapabilities.instances = (java.util.Map)((created is java.util.Map || created == null) ? created : throw new java.lang.IncompatibleClassChangeError("java.util.Map"));
			}
			// A second instance with the same name would replace the earlier map entry, while any
			// field still holding the earlier instance keeps it.
			ProviderQvDataCellListCalculationCapabilities.instances.put(constant, this);
		}

		[LineNumberTable(new byte[]
		{
			159, 156, 175, 175, 175, 175, 175, 143
		})]
		static ProviderQvDataCellListCalculationCapabilities()
		{
			// Each construction below registers the constant under the same string as its property
			// name, e.g. get("CUMULATION") returns the instance behind CUMULATION.
			ProviderQvDataCellListCalculationCapabilities.detailCalculation = new ProviderQvDataCellListCalculationCapabilities("DETAIL_CALCULATION");
			ProviderQvDataCellListCalculationCapabilities.resultCalculation = new ProviderQvDataCellListCalculationCapabilities("RESULT_CALCULATION");
			ProviderQvDataCellListCalculationCapabilities.detailCalculationDirection = new ProviderQvDataCellListCalculationCapabilities("DETAIL_CALCULATION_DIRECTION");
			ProviderQvDataCellListCalculationCapabilities.applyDetailCalculationToResults = new ProviderQvDataCellListCalculationCapabilities("APPLY_DETAIL_CALCULATION_TO_RESULTS");
			ProviderQvDataCellListCalculationCapabilities.resultCalculationBasedOnCalculatedValues = new ProviderQvDataCellListCalculationCapabilities("RESULT_CALCULATION_BASED_ON_CALCULATED_VALUES");
			ProviderQvDataCellListCalculationCapabilities.cumulation = new ProviderQvDataCellListCalculationCapabilities("CUMULATION");
		}

		[LineNumberTable(53)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ProviderQvDataCellListCalculationCapabilities get(string name)
		{
			// Returns null for a name that was never registered, and a null name throws from the
			// TreeMap because natural ordering cannot compare null.
			return (ProviderQvDataCellListCalculationCapabilities)ProviderQvDataCellListCalculationCapabilities.instances.get(name);
		}
	}
}
