/*
 * Creates the shared parameter groups once, in the static constructor, and exposes each one
 * through a read-only static property. Each instance is built through the private constructor with
 * Localization as its localization class, and the base constructor registers it by name. Class
 * initialization therefore adds these eleven names to the group map. Callers that only need the
 * registry filled can call ensureInitialized, which makes that static constructor run.
 */
using IKVM.Attributes;
using dramevel.ip.bi.web.metadata.impl;

namespace dramevel.ip.bi.web.metadata.v070
{
	public class SharedMetadataParameterGroup : MetadataParameterGroup
	{
		[LineNumberTable(new byte[] {
    159, 138, 69, 96, 245, 71, 96, 246, 71, 96, 
    246, 71, 96, 246, 71, 96, 246, 71, 96, 246, 
    71, 96, 246, 71, 96, 246, 71, 96, 246, 71, 
    96, 246, 71, 96, 150
})]
		static SharedMetadataParameterGroup()
		{
			// Parent initialization runs first so that the registry map exists before the first
			// constructor below writes into it.
			MetadataParameterGroup.ensureInitialized();
			// Positions do not have to be unique, and localization names may repeat.
			// PGR_COMMAND_TARGET and PGR_ITEM_APPEARANCE share one localization name, and
			// PGR_ITEM_DATABINDING and PGR_ITEM_INNER_APPEARANCE both use position 20.
			SharedMetadataParameterGroup.s_commandTarget = new SharedMetadataParameterGroup("PGR_COMMAND_TARGET", "0229_pgr_item_appearance", 0);
			SharedMetadataParameterGroup.s_itemAppearance = new SharedMetadataParameterGroup("PGR_ITEM_APPEARANCE", "0229_pgr_item_appearance", 10);
			SharedMetadataParameterGroup.s_itemBehaviour = new SharedMetadataParameterGroup("PGR_ITEM_BEHAVIOUR", "0268_pgr_item_behaviour", 12);
			SharedMetadataParameterGroup.s_itemItemBinding = new SharedMetadataParameterGroup("PGR_ITEM_ITEMBINDING", "0255_pgr_item_itembinding", 15);
			SharedMetadataParameterGroup.s_itemDialogBinding = new SharedMetadataParameterGroup("PGR_ITEM_DIALOGBINDING", "0323_pgr_dialog_binding", 17);
			SharedMetadataParameterGroup.s_itemDataBinding = new SharedMetadataParameterGroup("PGR_ITEM_DATABINDING", "0230_pgr_item_databinding", 20);
			SharedMetadataParameterGroup.s_itemPaging = new SharedMetadataParameterGroup("PGR_ITEM_PAGING", "0253_pgr_item_block", 50);
			SharedMetadataParameterGroup.s_itemTabstrip = new SharedMetadataParameterGroup("PGR_ITEM_TABSTRIP", "0303_pgr_tabstrip", 90);
			// Registered under PGR_CHART_TEXTS, while its property is named PGR_ITEM_CHART_TEXTS,
			// so a lookup in the group map must use the shorter name.
			SharedMetadataParameterGroup.s_itemChartTexts = new SharedMetadataParameterGroup("PGR_CHART_TEXTS", "0309_pgr_chart_texts", 100);
			SharedMetadataParameterGroup.s_itemInnerAppearance = new SharedMetadataParameterGroup("PGR_ITEM_INNER_APPEARANCE", "pgr_item_inner_appearance", 20);
			SharedMetadataParameterGroup.s_itemCellContent = new SharedMetadataParameterGroup("PGR_ITEM_CELL_CONTENT", "pgr_item_cell_content", 120);
		}

		public static new void ensureInitialized()
		{
		}

		/// <summary>
		/// Each property returns its static field; the first access to any of them runs the static
		/// constructor, so the field is set by then.
		/// </summary>
		public static IMetadataParameterGroup PGR_COMMAND_TARGET
		{
			[HideFromJava]
			get{ return SharedMetadataParameterGroup.s_commandTarget; }
		}
		
		public static IMetadataParameterGroup PGR_ITEM_APPEARANCE
		{
			[HideFromJava]
			get{ return SharedMetadataParameterGroup.s_itemAppearance; }
		}
		
		public static IMetadataParameterGroup PGR_ITEM_BEHAVIOUR
		{
			[HideFromJava]
			get{ return SharedMetadataParameterGroup.s_itemBehaviour; }
		}
		
		public static IMetadataParameterGroup PGR_ITEM_ITEMBINDING
		{
			[HideFromJava]
			get{ return SharedMetadataParameterGroup.s_itemItemBinding; }
		}
		
		public static IMetadataParameterGroup PGR_ITEM_DIALOGBINDING
		{
			[HideFromJava]
			get{ return SharedMetadataParameterGroup.s_itemDialogBinding; }
		}
		
		public static IMetadataParameterGroup PGR_ITEM_DATABINDING
		{
			[HideFromJava]
			get{ return SharedMetadataParameterGroup.s_itemDataBinding; }
		}
		
		public static IMetadataParameterGroup PGR_ITEM_PAGING
		{
			[HideFromJava]
			get{ return SharedMetadataParameterGroup.s_itemPaging; }
		}
		
		public static IMetadataParameterGroup PGR_ITEM_TABSTRIP
		{
			[HideFromJava]
			get{ return SharedMetadataParameterGroup.s_itemTabstrip; }
		}
		
		public static IMetadataParameterGroup PGR_ITEM_CHART_TEXTS
		{
			[HideFromJava]
			get{ return SharedMetadataParameterGroup.s_itemChartTexts; }
		}
		
		public static IMetadataParameterGroup PGR_ITEM_INNER_APPEARANCE
		{
			[HideFromJava]
			get{ return SharedMetadataParameterGroup.s_itemInnerAppearance; }
		}
		
		public static IMetadataParameterGroup PGR_ITEM_CELL_CONTENT
		{
			[HideFromJava]
			get{ return SharedMetadataParameterGroup.s_itemCellContent; }
		}

		/// <summary>
		/// Private, so only the static constructor above creates instances; it fixes the
		/// localization class to Localization.
		/// </summary>
		[LineNumberTable(new byte[] {
    62, 97, 97, 106, 97, 102
})]
		private SharedMetadataParameterGroup(string name, string localizationName, int position) : base(name, ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), localizationName, position)
		{
		}

		/// <summary>
		/// Internal and not readonly. Assigning one of these later changes what its property
		/// returns, but the registry map keeps the instance created at class initialization.
		/// </summary>
		internal static IMetadataParameterGroup s_itemBehaviour;
		
		internal static IMetadataParameterGroup s_itemDataBinding;
		
		internal static IMetadataParameterGroup s_itemAppearance;
		
		internal static IMetadataParameterGroup s_itemInnerAppearance;
		
		internal static IMetadataParameterGroup s_itemDialogBinding;
		
		internal static IMetadataParameterGroup s_commandTarget;
		
		internal static IMetadataParameterGroup s_itemItemBinding;
		
		internal static IMetadataParameterGroup s_itemPaging;
		
		internal static IMetadataParameterGroup s_itemCellContent;
		
		internal static IMetadataParameterGroup s_itemChartTexts;
		
		internal static IMetadataParameterGroup s_itemTabstrip;
    }
}
