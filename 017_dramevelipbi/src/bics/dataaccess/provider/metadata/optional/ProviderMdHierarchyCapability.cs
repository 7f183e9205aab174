/*
 * Defines named hierarchy capabilities as shared instances and keeps a registry from each name to
 * its instance. Every construction registers the new object in a sorted map keyed by its name, and
 * get looks a capability up in that map. The static constructor creates seven built-in
 * capabilities, so they are present before get or any property is used.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;

namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional
{
	public class ProviderMdHierarchyCapability : CapabilityBase
	{
		internal static ProviderMdHierarchyCapability isTimeDependent;

		internal static ProviderMdHierarchyCapability noneUniqueLeaves;

		internal static ProviderMdHierarchyCapability hasValidityTimeSpan;

		internal static ProviderMdHierarchyCapability isAdhocHierarchy;

		internal static ProviderMdHierarchyCapability maintainsHierarchyLevelCache;

		internal static ProviderMdHierarchyCapability nodeAlignmentTop;

		internal static ProviderMdHierarchyCapability nodeAlignmentBottom;

		/// <summary>
		/// Registry from capability name to instance, sorted by name; it stays null until the first
		/// constructor call creates it.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/ProviderMdHierarchyCapability;>;")]
		private static java.util.Map instances;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void staticInit()
		{
		}

		public static ProviderMdHierarchyCapability IS_TIME_DEPENDENT
		{
			[HideFromJava]
			get
			{
				return isTimeDependent;
			}
		}

		public static ProviderMdHierarchyCapability NONE_UNIQUE_LEAVES
		{
			[HideFromJava]
			get
			{
				return noneUniqueLeaves;
			}
		}

		public static ProviderMdHierarchyCapability HAS_VALIDITY_TIME_SPAN
		{
			[HideFromJava]
			get
			{
				return hasValidityTimeSpan;
			}
		}

		public static ProviderMdHierarchyCapability IS_ADHOC_HIERARCHY
		{
			[HideFromJava]
			get
			{
				return isAdhocHierarchy;
			}
		}

		public static ProviderMdHierarchyCapability MAINTAINS_HIERARCHY_LEVEL_CACHE
		{
			[HideFromJava]
			get
			{
				return maintainsHierarchyLevelCache;
			}
		}

		public static ProviderMdHierarchyCapability NODE_ALIGNMENT_TOP
		{
			[HideFromJava]
			get
			{
				return nodeAlignmentTop;
			}
		}

		public static ProviderMdHierarchyCapability NODE_ALIGNMENT_BOTTOM
		{
			[HideFromJava]
			get
			{
				return nodeAlignmentBottom;
			}
		}

		/// <summary>
		/// Protected internal, so subclasses can add capabilities, and these register themselves
		/// too. A second instance with a name already present replaces the earlier map entry, so
		/// get then returns the newer object while any existing reference keeps the earlier one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 6, 105, 106, 159, 3, 109 })]
		protected internal ProviderMdHierarchyCapability(string constant)
			: base(constant)
		{
			ProviderMdHierarchyCapability providerMdHierarchyCapability = this;
			if (instances == null)
			{
				object created;
				instances = (created = new java.util.TreeMap()) as java.util.Map;
				if (!(created is java.util.Map) && created != null)
				{
					throw new global::java.lang.IncompatibleClassChangeError("java.util.Map");
				}
			}
			instances.put((object)constant, (object)this);
		}

		[LineNumberTable(new byte[]
		{
			159, 158, 239, 69, 239, 69, 239, 69, 239, 69, 239, 69, 239, 69, 143
		})]
		static ProviderMdHierarchyCapability()
		{
			// Creation order does not matter for lookups, since the map sorts by name; each call
			// also registers its instance.
			noneUniqueLeaves = new ProviderMdHierarchyCapability("NONE_UNIQUE_LEAVES");
			isTimeDependent = new ProviderMdHierarchyCapability("IS_TIME_DEPENDENT");
			hasValidityTimeSpan = new ProviderMdHierarchyCapability("HAS_VALIDITY_TIME_SPAN");
			nodeAlignmentTop = new ProviderMdHierarchyCapability("NODE_ALIGNMENT_TOP");
			nodeAlignmentBottom = new ProviderMdHierarchyCapability("NODE_ALIGNMENT_BOTTOM");
			isAdhocHierarchy = new ProviderMdHierarchyCapability("IS_ADHOC_HIERARCHY");
			maintainsHierarchyLevelCache = new ProviderMdHierarchyCapability("MAINTAINS_HIERARCHY_LEVEL_CACHE");
		}

		/// <summary>
		/// Returns null when no capability has the given name; for example,
		/// get("IS_TIME_DEPENDENT") returns IS_TIME_DEPENDENT, but get("is_time_dependent") returns
		/// null because keys match case-sensitively. A null name makes the TreeMap throw rather
		/// than return null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(70)]
		public static ProviderMdHierarchyCapability get(string name)
		{
			return (ProviderMdHierarchyCapability)instances.get((object)name);
		}
	}
}
