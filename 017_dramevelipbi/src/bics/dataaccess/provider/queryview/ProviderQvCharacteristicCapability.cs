/*
 * Declares the named capabilities a provider may report for a query-view characteristic and keeps
 * them in a name-keyed registry. The static constructor creates five instances. Each constructor
 * call passes its constant string to the base class and stores itself in a shared TreeMap under
 * that string, creating the map on first use. The static properties return the stored fields, and
 * get looks instances up by string.
 */
using System;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview
{
	public class ProviderQvCharacteristicCapability : dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase
	{
		/// <summary>
		/// Set once by the static constructor. Because the constructor is protected, subclasses can
		/// add further entries to the same registry.
		/// </summary>
		internal static ProviderQvCharacteristicCapability drillDown;
		internal static ProviderQvCharacteristicCapability aggregation;
		internal static ProviderQvCharacteristicCapability resultSetSorting;
		internal static ProviderQvCharacteristicCapability planningAllowNotExistingMembers;
		internal static ProviderQvCharacteristicCapability planningEnhancedFeatures;
		/// <summary>
		/// Shared by this class and any subclass instances, and keyed by the constant string in its
		/// natural sort order.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/ProviderQvCharacteristicCapability;>;")]
		private static java.util.Map instances;

		public static ProviderQvCharacteristicCapability DRILL_DOWN
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.drillDown;
			}
		}

		public static ProviderQvCharacteristicCapability AGGREGATION
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.aggregation;
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 186, 105, 106, 159, 3, 109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal ProviderQvCharacteristicCapability(string constant) : base(constant)
		{
			// The first instance creates the map and later ones reuse it. A later instance built
			// with an existing constant replaces that map entry: get then returns the new object,
			// while the static property still returns the original.
			if (dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.instances == null)
			{
				object created = new java.util.TreeMap();
				java.util.Map map = created as java.util.Map;
				if (!(created is java.util.Map) && created != null)
				{
					throw new java.lang.IncompatibleClassChangeError("java.util.Map");
				}
				dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.instances = map;
			}
			((java.util.Map)dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.instances).put((object)constant, (object)this);
		}

		public static ProviderQvCharacteristicCapability RESULT_SET_SORTING
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.resultSetSorting;
			}
		}

		public static ProviderQvCharacteristicCapability PLANNING_ALLOW_NOT_EXISTING_MEMBERS
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.planningAllowNotExistingMembers;
			}
		}

		public static ProviderQvCharacteristicCapability PLANNING_ENHANCED_FEATURES
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.planningEnhancedFeatures;
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 155, 239, 70, 239, 69, 239, 69, 
			239, 69, 143
		})]
		static ProviderQvCharacteristicCapability()
		{
			// Each call registers itself through the constructor, so after this block
			// get("DRILL_DOWN") returns the same object as DRILL_DOWN.
			dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.drillDown = new dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability("DRILL_DOWN");
			dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.aggregation = new dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability("AGGREGATION");
			dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.resultSetSorting = new dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability("RESULT_SET_SORTING");
			dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.planningAllowNotExistingMembers = new dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability("PLANNING_ALLOW_NOT_EXISTING_MEMBERS");
			dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.planningEnhancedFeatures = new dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability("PLANNING_ENHANCED_FEATURES");
		}

		[LineNumberTable(58)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ProviderQvCharacteristicCapability get(string name)
		{
			// Matches exactly and case-sensitively against the registry keys. get("DRILL_DOWN")
			// returns the constant, get("drill_down") returns null, and a null name throws from
			// TreeMap.
			return (ProviderQvCharacteristicCapability)((java.util.Map)dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.instances).get((object)name);
		}
	}
}
