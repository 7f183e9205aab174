/*
 * Records every MetadataItemGroup constructed in a static map keyed by name, so the map holds the
 * most recent group for each name. The static constructor calls MetadataGroup.ensureInitialized
 * before it creates the map, and getAllGroupsAsMap hands the map out.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.web.metadata.impl
{
	[Implements(new string[] { "dramevel.ip.bi.web.metadata.IMetadataItemGroup" })]
	public class MetadataItemGroup : MetadataGroup, IMetadataItemGroup, IMetadataGroup, dramevel.ip.bi.metadata.IMdName
	{
		[SignatureAttribute("Ljava/util/HashMap<Ljava/lang/String;Lcom/sap/ip/bi/web/metadata/impl/MetadataItemGroup;>;")]
		private static java.util.HashMap s_allGroupMetadata;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void dpl()
		{
		}

		[LineNumberTable(18)]
		static MetadataItemGroup()
		{
			MetadataGroup.ensureInitialized();
			MetadataItemGroup.s_allGroupMetadata = new java.util.HashMap();
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 171, 205, 112, 236, 73, 109 })]
		public MetadataItemGroup(string name, java.lang.Class localizationClass, string localizationName, int position) : base(name, localizationClass, localizationName, position)
		{
			// A name already in the map is first removed and then put again, so the newest group
			// with that name replaces the older one, which stays reachable only through its other
			// references.
			bool exists = MetadataItemGroup.s_allGroupMetadata.containsKey(name);
			if (exists)
			{
				MetadataItemGroup.s_allGroupMetadata.remove(name);
			}
			MetadataItemGroup.s_allGroupMetadata.put(name, this);
		}

		[SignatureAttribute("()Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/web/metadata/impl/MetadataItemGroup;>;")]
		public static java.util.Map getAllGroupsAsMap()
		{
			return MetadataItemGroup.s_allGroupMetadata;
		}
	}
}
