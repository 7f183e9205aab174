namespace dramevel.ip.bi.web.metadata.v070
{
	using System.Runtime.CompilerServices;

	using MetadataItemGroup = dramevel.ip.bi.web.metadata.impl.MetadataItemGroup;

	/// <summary>
	/// Shared MetadataItemGroups.
	/// </summary>
	public class SharedMetadataItemGroup : MetadataItemGroup
	{
		/// <summary>
		/// Standard item group. Items from this group are positioned on top of the item lists. There should be as few 
		/// items as possible assigned to this group. 
		/// </summary>
		public static readonly IMetadataItemGroup IGR_STANDARD_ITEMS = new SharedMetadataItemGroup("IGR_STANDARD_ITEMS", "0305_igr_standard", 10);

		/// <summary>
		/// All items related to data provider setting are assigned to this group. 
		/// </summary>
		public static readonly IMetadataItemGroup IGR_DATAPROVIDER = new SharedMetadataItemGroup("IGR_DATA_PROVIDER", "0299_dataprovider_group", 20);

		/// <summary>
		/// All items related to console layout properties are assigned to this item group. 
		/// </summary>
		public static readonly IMetadataItemGroup IGR_LAYOUT_ITEMS = new SharedMetadataItemGroup("IGR_LAYOUT_ITEMS", "0304_igr_layout", 30);

		/// <summary>
		/// All items that we think to be advanced items are assigned to this group. 
		/// </summary>
		public static readonly IMetadataItemGroup IGR_ADVANCED_ITEMS = new SharedMetadataItemGroup("IGR_ADVANCED_ITEMS", "0301_advanced_item_group", 40);


		/// <summary>
		/// A "rag bag" item group to organise all those items not fitting into any other classification. 
		/// </summary>
		public static readonly IMetadataItemGroup IGR_MISC_ITEMS = new SharedMetadataItemGroup("IGR_MISC_ITEMS", "0340_misc_item_group", 90);

		/// <summary>
		/// The hidden item group is a "secret" group containing items that should not be shown 
		/// in the backbone. This may either be because they can only be used in a specific context, e.g. dynamically 
		/// depending on a certain association, or because they should only be shown to system administrator. 
		/// </summary>
		public static readonly IMetadataItemGroup IGR_HIDDEN_ITEMS = new SharedMetadataItemGroup("IGR_HIDDEN_ITEMS", "0302_hidden_item_group", 1000);

        /// <summary>
        /// Private so that only the shared groups declared above exist; the labels resolve from the
        /// Localization class, and the sort order places standard items first at 10 and hidden
        /// items last at 1000.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SharedMetadataItemGroup(string key, string labelKey, int sortOrder)
            : base(key, ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), labelKey, sortOrder)
        {
        }
    }

}
