/*
 * Keeps a static registry of parameter groups keyed by name. Each constructor call registers the
 * new instance, and getAllGroupsAsMap hands out that registry. A later group with a name that is
 * already in use replaces the earlier entry.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.web.metadata.impl
{
	[Implements(new[]{"dramevel.ip.bi.web.metadata.IMetadataParameterGroup"})]
	public class MetadataParameterGroup : MetadataGroup, IMetadataParameterGroup, IMetadataGroup, dramevel.ip.bi.metadata.IMdName
	{
		[LineNumberTable(18)]
		static MetadataParameterGroup()
		{
			MetadataGroup.ensureInitialized();
			// The map is created here, before any instance can exist, because every constructor
			// writes into it.
			MetadataParameterGroup.s_allGroupMetadata = new java.util.HashMap();
		}

		[LineNumberTable(new byte[] {
    159, 171, 205, 112, 236, 73, 109
})]
		[Signature("(Ljava/lang/String;Ljava/lang/Class<Lcom/sap/ip/bi/web/metadata/v070/Localizat" +
            "ion;>;Ljava/lang/String;I)V")]
		public MetadataParameterGroup(string name, java.lang.Class localizationClass, string localizationName, int position) : base(name, localizationClass, localizationName, position)
		{
			if (MetadataParameterGroup.s_allGroupMetadata.containsKey(((object)name)))
			{
				MetadataParameterGroup.s_allGroupMetadata.remove(((object)name));
			}
			MetadataParameterGroup.s_allGroupMetadata.put(((object)name), this);
		}

		public static new void ensureInitialized()
		{
		}

		[Signature("()Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/web/metadata/impl/MetadataPar" +
            "ameterGroup;>;")]
		public static java.util.Map getAllGroupsAsMap()
		{
			// Returns the live map, not a copy, so groups built later appear in it and callers can
			// change it.
			return MetadataParameterGroup.s_allGroupMetadata;
		}

		[Signature("Ljava/util/HashMap<Ljava/lang/String;Lcom/sap/ip/bi/web/metadata/impl/MetadataP" +
            "arameterGroup;>;")]
		private static java.util.HashMap s_allGroupMetadata;
    }
}
