/*
 * Builds a fixed set of metadata groups once, in the static constructor, and exposes each one
 * through a read-only static property backed by an internal static field. Every group is created
 * by addNewGroup with the single shared provider instance as its first argument. Some groups take
 * a parent, which the constructor reads back through an already-assigned property, so parents must
 * be registered before their children. getMdInstance returns that same shared instance and destroy
 * does nothing, so the groups stay referenced by static fields for the life of the type.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.metadata;
using dramevel.ip.bi.web.metadata.definition;
using IKVM.Attributes;

namespace dramevel.ip.bi.md.@base
{
	/// <summary>
	/// Sealed provider whose group state is all static; instance members only return the shared
	/// instance or do nothing.
	/// </summary>
	public sealed class GroupsMetadataProvider : AbstractMetadataProvider
	{
		/// <summary>
		/// The one provider created at the top of the static constructor; it is passed to every
		/// addNewGroup call and returned by getMdInstance. The attribute marks it private static
		/// final, but the C# field is not readonly, so the language itself does not block
		/// reassignment inside the class.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static GroupsMetadataProvider instance;

		/// <summary>
		/// These fields are assigned by the static constructor in the same order they are declared.
		/// They are internal, so code in this assembly can read them directly without going through
		/// the matching property. They can also be written from there, since none is readonly.
		/// </summary>
		internal static IMdGroup ip2ItSwitch1Dp;

		internal static IMdGroup ipMediumTemplate1;

		internal static IMdGroup item;

		internal static IMdGroup jsp;

		internal static IMdGroup jspRoot;

		/// <summary>
		/// Parent of PT_INFO_CONSUMER and the five IPA groups registered last (IP_1IT_ANALYSIS_1DP
		/// through IP_T_3INC_TMPL). It must be assigned before any of them.
		/// </summary>
		internal static IMdGroup ngrFullscreenPattern;

		/// <summary>
		/// Parent of BI_BLANK only; assigned long before BI_BLANK is created.
		/// </summary>
		internal static IMdGroup ngrTemplates;

		internal static IMdGroup param;

		internal static IMdGroup pattern;

		internal static IMdGroup patternParam;

		internal static IMdGroup pgrChartTexts;

		internal static IMdGroup pgrCommand;

		internal static IMdGroup pgrCommandTarget;

		internal static IMdGroup pgrCustomCtxtMenu;

		internal static IMdGroup pgrDatabinding;

		internal static IMdGroup pgrEvents;

		internal static IMdGroup pgrItemAppearance;

		internal static IMdGroup pgrItemBehaviour;

		internal static IMdGroup pgrItemCellContent;

		internal static IMdGroup pgrItemDataDisplay;

		internal static IMdGroup pgrItemDatabinding;

		internal static IMdGroup pgrItemDialogbinding;

		internal static IMdGroup pgrItemInnerAppearance;

		internal static IMdGroup pgrItemItembinding;

		internal static IMdGroup pgrItemMatrixLayout;

		internal static IMdGroup pgrItemPaging;

		internal static IMdGroup pgrItemPivotTable;

		/// <summary>
		/// Holds the only PGR group created with non-empty second and third text arguments.
		/// </summary>
		internal static IMdGroup pgrLayout;

		internal static IMdGroup pgrUnassigned;

		internal static IMdGroup ptInfoConsumer;

		internal static IMdGroup attribute;

		internal static IMdGroup bi;

		internal static IMdGroup bisp;

		/// <summary>
		/// Parent of the nine CGR_DP_ groups declared further down. It is created with no parent of
		/// its own.
		/// </summary>
		internal static IMdGroup cgrDp;

		/// <summary>
		/// Created with its boolean argument false, unlike the other CGR groups.
		/// </summary>
		internal static IMdGroup cgrHidden;

		internal static IMdGroup cgrItem;

		internal static IMdGroup cgrPage;

		internal static IMdGroup cgrPlanning;

		internal static IMdGroup cmdDataProviderParameters;

		internal static IMdGroup cmdItemParameters;

		/// <summary>
		/// Created with class IGR, text arguments, the value 1 and the flag false. It is the only
		/// group with that combination.
		/// </summary>
		internal static IMdGroup cmpgrHiddenComponents;

		internal static IMdGroup command;

		internal static IMdGroup dataProvider;

		internal static IMdGroup general;

		internal static IMdGroup html;

		internal static IMdGroup igrAdvancedItems;

		internal static IMdGroup igrDataProvider;

		internal static IMdGroup igrHiddenItems;

		internal static IMdGroup igrLayoutItems;

		internal static IMdGroup igrMiscItems;

		internal static IMdGroup igrStandardItems;

		internal static IMdGroup transform;

		/// <summary>
		/// First of the nine children of cgrDp. They differ only in name; every other argument
		/// matches.
		/// </summary>
		internal static IMdGroup cgrDpAxis;

		internal static IMdGroup cgrDpBasic;

		internal static IMdGroup cgrDpCharacteristic;

		internal static IMdGroup cgrDpDatacell;

		internal static IMdGroup cgrDpDocuments;

		internal static IMdGroup cgrDpExceptionCondition;

		internal static IMdGroup cgrDpHierarchies;

		internal static IMdGroup cgrDpOpensave;

		internal static IMdGroup cgrDpSelectionState;

		/// <summary>
		/// Only group created with class NTA.
		/// </summary>
		internal static IMdGroup biBlank;

		/// <summary>
		/// The IPA groups from here to the end have NGR_FULLSCREEN_PATTERN as parent. The two IPA
		/// groups at the top of the field list have no parent.
		/// </summary>
		internal static IMdGroup ip1ItAnalysis1Dp;

		internal static IMdGroup ip1ItChart1Dp;

		internal static IMdGroup ip2ItChartAnalysis1Dp;

		internal static IMdGroup ip2ItChartAnalysis2Dp;

		internal static IMdGroup ipT3IncTmpl;

		/// <summary>
		/// Empty body, so a call does nothing of its own. Like any static member access, though, it
		/// makes the runtime run the static constructor first if it has not run yet. That creates
		/// every group.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void idl()
		{
		}

		/// <summary>
		/// Each property below only returns its field. Because the class has an explicit static
		/// constructor, the first access to any of them runs that constructor first. Callers
		/// therefore see the group assigned there, not the field's default. HideFromJava applies to
		/// the getter only; the C# property stays public.
		/// </summary>
		public static IMdGroup IP_2IT_SWITCH_1DP {
			[HideFromJava]
			get
			{
				return ip2ItSwitch1Dp;
			}
		}

		public static IMdGroup IP_MEDIUM_TEMPLATE_1 {
			[HideFromJava]
			get
			{
				return ipMediumTemplate1;
			}
		}

		public static IMdGroup ITEM {
			[HideFromJava]
			get
			{
				return item;
			}
		}

		public static IMdGroup JSP {
			[HideFromJava]
			get
			{
				return jsp;
			}
		}

		public static IMdGroup JSPROOT {
			[HideFromJava]
			get
			{
				return jspRoot;
			}
		}

		/// <summary>
		/// Also read inside the static constructor as the parent argument for six later groups.
		/// This works because ngrFullscreenPattern is assigned before those calls.
		/// </summary>
		public static IMdGroup NGR_FULLSCREEN_PATTERN {
			[HideFromJava]
			get
			{
				return ngrFullscreenPattern;
			}
		}

		/// <summary>
		/// Read inside the static constructor as BI_BLANK's parent.
		/// </summary>
		public static IMdGroup NGR_TEMPLATES {
			[HideFromJava]
			get
			{
				return ngrTemplates;
			}
		}

		public static IMdGroup PARAM {
			[HideFromJava]
			get
			{
				return param;
			}
		}

		public static IMdGroup PATTERN {
			[HideFromJava]
			get
			{
				return pattern;
			}
		}

		public static IMdGroup PATTERNPARAM {
			[HideFromJava]
			get
			{
				return patternParam;
			}
		}

		public static IMdGroup PGR_CHART_TEXTS {
			[HideFromJava]
			get
			{
				return pgrChartTexts;
			}
		}

		public static IMdGroup PGR_COMMAND {
			[HideFromJava]
			get
			{
				return pgrCommand;
			}
		}

		public static IMdGroup PGR_COMMAND_TARGET {
			[HideFromJava]
			get
			{
				return pgrCommandTarget;
			}
		}

		public static IMdGroup PGR_CUSTOM_CTXT_MENU {
			[HideFromJava]
			get
			{
				return pgrCustomCtxtMenu;
			}
		}

		public static IMdGroup PGR_DATABINDING {
			[HideFromJava]
			get
			{
				return pgrDatabinding;
			}
		}

		public static IMdGroup PGR_EVENTS {
			[HideFromJava]
			get
			{
				return pgrEvents;
			}
		}

		public static IMdGroup PGR_ITEM_APPEARANCE {
			[HideFromJava]
			get
			{
				return pgrItemAppearance;
			}
		}

		public static IMdGroup PGR_ITEM_BEHAVIOUR {
			[HideFromJava]
			get
			{
				return pgrItemBehaviour;
			}
		}

		public static IMdGroup PGR_ITEM_CELL_CONTENT {
			[HideFromJava]
			get
			{
				return pgrItemCellContent;
			}
		}

		public static IMdGroup PGR_ITEM_DATA_DISPLAY {
			[HideFromJava]
			get
			{
				return pgrItemDataDisplay;
			}
		}

		public static IMdGroup PGR_ITEM_DATABINDING {
			[HideFromJava]
			get
			{
				return pgrItemDatabinding;
			}
		}

		public static IMdGroup PGR_ITEM_DIALOGBINDING {
			[HideFromJava]
			get
			{
				return pgrItemDialogbinding;
			}
		}

		public static IMdGroup PGR_ITEM_INNER_APPEARANCE {
			[HideFromJava]
			get
			{
				return pgrItemInnerAppearance;
			}
		}

		public static IMdGroup PGR_ITEM_ITEMBINDING {
			[HideFromJava]
			get
			{
				return pgrItemItembinding;
			}
		}

		public static IMdGroup PGR_ITEM_MATRIX_LAYOUT {
			[HideFromJava]
			get
			{
				return pgrItemMatrixLayout;
			}
		}

		public static IMdGroup PGR_ITEM_PAGING {
			[HideFromJava]
			get
			{
				return pgrItemPaging;
			}
		}

		public static IMdGroup PGR_ITEM_PIVOT_TABLE {
			[HideFromJava]
			get
			{
				return pgrItemPivotTable;
			}
		}

		public static IMdGroup PGR_LAYOUT {
			[HideFromJava]
			get
			{
				return pgrLayout;
			}
		}

		public static IMdGroup PGR_UNASSIGNED {
			[HideFromJava]
			get
			{
				return pgrUnassigned;
			}
		}

		public static IMdGroup PT_INFO_CONSUMER {
			[HideFromJava]
			get
			{
				return ptInfoConsumer;
			}
		}

		/// <summary>
		/// Group for all attributes
		/// </summary>
		public static IMdGroup ATTRIBUTE {
			[HideFromJava]
			get
			{
				return attribute;
			}
		}

		public static IMdGroup BI {
			[HideFromJava]
			get
			{
				return bi;
			}
		}

		public static IMdGroup BISP {
			[HideFromJava]
			get
			{
				return bisp;
			}
		}

		/// <summary>
		/// Read inside the static constructor as the parent of every CGR_DP_ group. At that point
		/// cgrDp has already been set.
		/// </summary>
		public static IMdGroup CGR_DP {
			[HideFromJava]
			get
			{
				return cgrDp;
			}
		}

		public static IMdGroup CGR_HIDDEN {
			[HideFromJava]
			get
			{
				return cgrHidden;
			}
		}

		public static IMdGroup CGR_ITEM {
			[HideFromJava]
			get
			{
				return cgrItem;
			}
		}

		public static IMdGroup CGR_PAGE {
			[HideFromJava]
			get
			{
				return cgrPage;
			}
		}

		public static IMdGroup CGR_PLANNING {
			[HideFromJava]
			get
			{
				return cgrPlanning;
			}
		}

		public static IMdGroup CMD_DATA_PROVIDER_PARAMETERS {
			[HideFromJava]
			get
			{
				return cmdDataProviderParameters;
			}
		}

		public static IMdGroup CMD_ITEM_PARAMETERS {
			[HideFromJava]
			get
			{
				return cmdItemParameters;
			}
		}

		public static IMdGroup CMPGR_HIDDEN_COMPONENTS {
			[HideFromJava]
			get
			{
				return cmpgrHiddenComponents;
			}
		}

		public static IMdGroup COMMAND {
			[HideFromJava]
			get
			{
				return command;
			}
		}

		public static IMdGroup DATA_PROVIDER {
			[HideFromJava]
			get
			{
				return dataProvider;
			}
		}

		public static IMdGroup GENERAL {
			[HideFromJava]
			get
			{
				return general;
			}
		}

		public static IMdGroup HTML {
			[HideFromJava]
			get
			{
				return html;
			}
		}

		public static IMdGroup IGR_ADVANCED_ITEMS {
			[HideFromJava]
			get
			{
				return igrAdvancedItems;
			}
		}

		public static IMdGroup IGR_DATA_PROVIDER {
			[HideFromJava]
			get
			{
				return igrDataProvider;
			}
		}

		public static IMdGroup IGR_HIDDEN_ITEMS {
			[HideFromJava]
			get
			{
				return igrHiddenItems;
			}
		}

		public static IMdGroup IGR_LAYOUT_ITEMS {
			[HideFromJava]
			get
			{
				return igrLayoutItems;
			}
		}

		public static IMdGroup IGR_MISC_ITEMS {
			[HideFromJava]
			get
			{
				return igrMiscItems;
			}
		}

		public static IMdGroup IGR_STANDARD_ITEMS {
			[HideFromJava]
			get
			{
				return igrStandardItems;
			}
		}

		public static IMdGroup TRANSFORM {
			[HideFromJava]
			get
			{
				return transform;
			}
		}

		public static IMdGroup CGR_DP_AXIS {
			[HideFromJava]
			get
			{
				return cgrDpAxis;
			}
		}

		public static IMdGroup CGR_DP_BASIC {
			[HideFromJava]
			get
			{
				return cgrDpBasic;
			}
		}

		public static IMdGroup CGR_DP_CHARACTERISTIC {
			[HideFromJava]
			get
			{
				return cgrDpCharacteristic;
			}
		}

		public static IMdGroup CGR_DP_DATACELL {
			[HideFromJava]
			get
			{
				return cgrDpDatacell;
			}
		}

		public static IMdGroup CGR_DP_DOCUMENTS {
			[HideFromJava]
			get
			{
				return cgrDpDocuments;
			}
		}

		public static IMdGroup CGR_DP_EXCEPTION_CONDITION {
			[HideFromJava]
			get
			{
				return cgrDpExceptionCondition;
			}
		}

		public static IMdGroup CGR_DP_HIERARCHIES {
			[HideFromJava]
			get
			{
				return cgrDpHierarchies;
			}
		}

		public static IMdGroup CGR_DP_OPENSAVE {
			[HideFromJava]
			get
			{
				return cgrDpOpensave;
			}
		}

		public static IMdGroup CGR_DP_SELECTION_STATE {
			[HideFromJava]
			get
			{
				return cgrDpSelectionState;
			}
		}

		public static IMdGroup BI_BLANK {
			[HideFromJava]
			get
			{
				return biBlank;
			}
		}

		public static IMdGroup IP_1IT_ANALYSIS_1DP {
			[HideFromJava]
			get
			{
				return ip1ItAnalysis1Dp;
			}
		}

		public static IMdGroup IP_1IT_CHART_1DP {
			[HideFromJava]
			get
			{
				return ip1ItChart1Dp;
			}
		}

		public static IMdGroup IP_2IT_CHART_ANALYSIS_1DP {
			[HideFromJava]
			get
			{
				return ip2ItChartAnalysis1Dp;
			}
		}

		public static IMdGroup IP_2IT_CHART_ANALYSIS_2DP {
			[HideFromJava]
			get
			{
				return ip2ItChartAnalysis2Dp;
			}
		}

		public static IMdGroup IP_T_3INC_TMPL {
			[HideFromJava]
			get
			{
				return ipT3IncTmpl;
			}
		}

		/// <summary>
		/// Runs once, before the first use of any static member. It creates the shared instance
		/// first and then calls addNewGroup once per field. The arguments follow one pattern: the
		/// group name, two text strings, the name plus "c", the name plus "d", a number, a boolean
		/// flag, an optional parent group and a class. Order matters: CGR_DP_AXIS reads CGR_DP,
		/// which was assigned earlier. If that call were moved above the CGR_DP line, the property
		/// would still hold null and null would be passed as the parent. If any call throws, the
		/// type initializer fails and later accesses to the class throw
		/// TypeInitializationException.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			150,
			234,
			71,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			252,
			72,
			229,
			55,
			234,
			75,
			101,
			252,
			72,
			229,
			55,
			234,
			75,
			101,
			252,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			252,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			252,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			5,
			71,
			229,
			56,
			234,
			74,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			252,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			252,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			1,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			5,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			5,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			5,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			5,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			5,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			5,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			5,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			5,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			5,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			5,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			5,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			5,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			5,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			5,
			72,
			229,
			55,
			234,
			75,
			101,
			255,
			5,
			72,
			229,
			55,
			234,
			73
		})]
		static GroupsMetadataProvider()
		{
			// Must come first: every addNewGroup call below passes this object as the owning
			// provider. Before this line the field is still null.
			instance = new GroupsMetadataProvider();
			// The first two groups use class IPA with no parent. Five more IPA groups at the end
			// of this block do have a parent.
			ip2ItSwitch1Dp = addNewGroup(instance, "IP_2IT_SWITCH_1DP", "", "", "IP_2IT_SWITCH_1DPc", "IP_2IT_SWITCH_1DPd", 9000, true, null, MdItemClass.IPA);
			ipMediumTemplate1 = addNewGroup(instance, "IP_MEDIUM_TEMPLATE_1", "", "", "IP_MEDIUM_TEMPLATE_1c", "IP_MEDIUM_TEMPLATE_1d", 9000, true, null, MdItemClass.IPA);
			// KYW-class groups such as this one appear throughout the list rather than in one
			// block. Their position affects only registration order.
			item = addNewGroup(instance, "ITEM", "", "", "ITEMc", "ITEMd", 9000, true, null, MdItemClass.KYW);
			jsp = addNewGroup(instance, "JSP", "", "", "JSPc", "JSPd", 9000, true, null, MdItemClass.NSP);
			jspRoot = addNewGroup(instance, "JSPROOT", "", "", "JSPROOTc", "JSPROOTd", 9000, true, null, MdItemClass.KYW);
			// Registered early because PT_INFO_CONSUMER and five IPA groups below read it through
			// NGR_FULLSCREEN_PATTERN as their parent.
			ngrFullscreenPattern = addNewGroup(instance, "NGR_FULLSCREEN_PATTERN", "", "", "NGR_FULLSCREEN_PATTERNc", "NGR_FULLSCREEN_PATTERNd", 9000, true, null, MdItemClass.NGR);
			// Registered early because BI_BLANK reads it through NGR_TEMPLATES as its parent.
			ngrTemplates = addNewGroup(instance, "NGR_TEMPLATES", "", "", "NGR_TEMPLATESc", "NGR_TEMPLATESd", 9000, true, null, MdItemClass.NGR);
			param = addNewGroup(instance, "PARAM", "", "", "PARAMc", "PARAMd", 9000, true, null, MdItemClass.KYW);
			pattern = addNewGroup(instance, "PATTERN", "", "", "PATTERNc", "PATTERNd", 9000, true, null, MdItemClass.KYW);
			patternParam = addNewGroup(instance, "PATTERNPARAM", "", "", "PATTERNPARAMc", "PATTERNPARAMd", 9000, true, null, MdItemClass.KYW);
			// PGR groups from here to PGR_UNASSIGNED pass 9000 as the number, except the five that
			// pass 1. Those are PGR_DATABINDING, PGR_EVENTS, PGR_ITEM_APPEARANCE,
			// PGR_ITEM_INNER_APPEARANCE and PGR_LAYOUT.
			pgrChartTexts = addNewGroup(instance, "PGR_CHART_TEXTS", "", "", "PGR_CHART_TEXTSc", "PGR_CHART_TEXTSd", 9000, true, null, MdItemClass.PGR);
			pgrCommand = addNewGroup(instance, "PGR_COMMAND", "", "", "PGR_COMMANDc", "PGR_COMMANDd", 9000, true, null, MdItemClass.PGR);
			pgrCommandTarget = addNewGroup(instance, "PGR_COMMAND_TARGET", "", "", "PGR_COMMAND_TARGETc", "PGR_COMMAND_TARGETd", 9000, true, null, MdItemClass.PGR);
			pgrCustomCtxtMenu = addNewGroup(instance, "PGR_CUSTOM_CTXT_MENU", "", "", "PGR_CUSTOM_CTXT_MENUc", "PGR_CUSTOM_CTXT_MENUd", 9000, true, null, MdItemClass.PGR);
			// One of the PGR groups passing 1 instead of 9000 as the sixth argument.
			pgrDatabinding = addNewGroup(instance, "PGR_DATABINDING", "", "", "PGR_DATABINDINGc", "PGR_DATABINDINGd", 1, true, null, MdItemClass.PGR);
			pgrEvents = addNewGroup(instance, "PGR_EVENTS", "", "", "PGR_EVENTSc", "PGR_EVENTSd", 1, true, null, MdItemClass.PGR);
			pgrItemAppearance = addNewGroup(instance, "PGR_ITEM_APPEARANCE", "", "", "PGR_ITEM_APPEARANCEc", "PGR_ITEM_APPEARANCEd", 1, true, null, MdItemClass.PGR);
			pgrItemBehaviour = addNewGroup(instance, "PGR_ITEM_BEHAVIOUR", "", "", "PGR_ITEM_BEHAVIOURc", "PGR_ITEM_BEHAVIOURd", 9000, true, null, MdItemClass.PGR);
			pgrItemCellContent = addNewGroup(instance, "PGR_ITEM_CELL_CONTENT", "", "", "PGR_ITEM_CELL_CONTENTc", "PGR_ITEM_CELL_CONTENTd", 9000, true, null, MdItemClass.PGR);
			pgrItemDataDisplay = addNewGroup(instance, "PGR_ITEM_DATA_DISPLAY", "", "", "PGR_ITEM_DATA_DISPLAYc", "PGR_ITEM_DATA_DISPLAYd", 9000, true, null, MdItemClass.PGR);
			pgrItemDatabinding = addNewGroup(instance, "PGR_ITEM_DATABINDING", "", "", "PGR_ITEM_DATABINDINGc", "PGR_ITEM_DATABINDINGd", 9000, true, null, MdItemClass.PGR);
			pgrItemDialogbinding = addNewGroup(instance, "PGR_ITEM_DIALOGBINDING", "", "", "PGR_ITEM_DIALOGBINDINGc", "PGR_ITEM_DIALOGBINDINGd", 9000, true, null, MdItemClass.PGR);
			pgrItemInnerAppearance = addNewGroup(instance, "PGR_ITEM_INNER_APPEARANCE", "", "", "PGR_ITEM_INNER_APPEARANCEc", "PGR_ITEM_INNER_APPEARANCEd", 1, true, null, MdItemClass.PGR);
			pgrItemItembinding = addNewGroup(instance, "PGR_ITEM_ITEMBINDING", "", "", "PGR_ITEM_ITEMBINDINGc", "PGR_ITEM_ITEMBINDINGd", 9000, true, null, MdItemClass.PGR);
			pgrItemMatrixLayout = addNewGroup(instance, "PGR_ITEM_MATRIX_LAYOUT", "", "", "PGR_ITEM_MATRIX_LAYOUTc", "PGR_ITEM_MATRIX_LAYOUTd", 9000, true, null, MdItemClass.PGR);
			pgrItemPaging = addNewGroup(instance, "PGR_ITEM_PAGING", "", "", "PGR_ITEM_PAGINGc", "PGR_ITEM_PAGINGd", 9000, true, null, MdItemClass.PGR);
			pgrItemPivotTable = addNewGroup(instance, "PGR_ITEM_PIVOT_TABLE", "", "", "PGR_ITEM_PIVOT_TABLEc", "PGR_ITEM_PIVOT_TABLEd", 9000, true, null, MdItemClass.PGR);
			// The only PGR call with non-empty second and third strings; every other PGR group
			// passes two empty strings there.
			pgrLayout = addNewGroup(instance, "PGR_LAYOUT", "Layout", "Parameters affecting the layout of the component", "PGR_LAYOUTc", "PGR_LAYOUTd", 1, true, null, MdItemClass.PGR);
			pgrUnassigned = addNewGroup(instance, "PGR_UNASSIGNED", "", "", "PGR_UNASSIGNEDc", "PGR_UNASSIGNEDd", 9000, true, null, MdItemClass.PGR);
			// First call with a parent. NGR_FULLSCREEN_PATTERN was set above, so this passes that
			// group rather than null. Class PAT is used by this group alone.
			ptInfoConsumer = addNewGroup(instance, "PT_INFO_CONSUMER", "", "", "PT_INFO_CONSUMERc", "PT_INFO_CONSUMERd", 9000, true, NGR_FULLSCREEN_PATTERN, MdItemClass.PAT);
			attribute = addNewGroup(instance, "ATTRIBUTE", "", "", "ATTRIBUTEc", "ATTRIBUTEd", 9000, true, null, MdItemClass.KYW);
			bi = addNewGroup(instance, "BI", "", "", "BIc", "BId", 9000, true, null, MdItemClass.NSP);
			bisp = addNewGroup(instance, "BISP", "", "", "BISPc", "BISPd", 9000, true, null, MdItemClass.KYW);
			// Must precede the CGR_DP_ calls further down, which read it back through CGR_DP.
			cgrDp = addNewGroup(instance, "CGR_DP", "", "", "CGR_DPc", "CGR_DPd", 9000, true, null, MdItemClass.CGR);
			// Only CGR group passing false as the boolean argument.
			cgrHidden = addNewGroup(instance, "CGR_HIDDEN", "", "", "CGR_HIDDENc", "CGR_HIDDENd", 9000, false, null, MdItemClass.CGR);
			cgrItem = addNewGroup(instance, "CGR_ITEM", "", "", "CGR_ITEMc", "CGR_ITEMd", 9000, true, null, MdItemClass.CGR);
			cgrPage = addNewGroup(instance, "CGR_PAGE", "", "", "CGR_PAGEc", "CGR_PAGEd", 9000, true, null, MdItemClass.CGR);
			cgrPlanning = addNewGroup(instance, "CGR_PLANNING", "", "", "CGR_PLANNINGc", "CGR_PLANNINGd", 9000, true, null, MdItemClass.CGR);
			cmdDataProviderParameters = addNewGroup(instance, "CMD_DATA_PROVIDER_PARAMETERS", "", "", "CMD_DATA_PROVIDER_PARAMETERSc", "CMD_DATA_PROVIDER_PARAMETERSd", 9000, true, null, MdItemClass.KYW);
			cmdItemParameters = addNewGroup(instance, "CMD_ITEM_PARAMETERS", "", "", "CMD_ITEM_PARAMETERSc", "CMD_ITEM_PARAMETERSd", 9000, true, null, MdItemClass.KYW);
			// Passes text in both string arguments, 1 as the number and false as the flag. It is
			// registered as class IGR, like the IGR_ groups that follow.
			cmpgrHiddenComponents = addNewGroup(instance, "CMPGR_HIDDEN_COMPONENTS", "Hidden Components", "Hidden Components", "CMPGR_HIDDEN_COMPONENTSc", "CMPGR_HIDDEN_COMPONENTSd", 1, false, null, MdItemClass.IGR);
			command = addNewGroup(instance, "COMMAND", "", "", "COMMANDc", "COMMANDd", 9000, true, null, MdItemClass.KYW);
			dataProvider = addNewGroup(instance, "DATA_PROVIDER", "", "", "DATA_PROVIDERc", "DATA_PROVIDERd", 9000, true, null, MdItemClass.KYW);
			general = addNewGroup(instance, "GENERAL", "", "", "GENERALc", "GENERALd", 9000, true, null, MdItemClass.KYW);
			html = addNewGroup(instance, "HTML", "", "", "HTMLc", "HTMLd", 9000, true, null, MdItemClass.NSP);
			igrAdvancedItems = addNewGroup(instance, "IGR_ADVANCED_ITEMS", "", "", "IGR_ADVANCED_ITEMSc", "IGR_ADVANCED_ITEMSd", 9000, true, null, MdItemClass.IGR);
			// Only IGR_ group passing 1 as the number.
			igrDataProvider = addNewGroup(instance, "IGR_DATA_PROVIDER", "", "", "IGR_DATA_PROVIDERc", "IGR_DATA_PROVIDERd", 1, true, null, MdItemClass.IGR);
			// Only IGR_ group passing false as the flag.
			igrHiddenItems = addNewGroup(instance, "IGR_HIDDEN_ITEMS", "", "", "IGR_HIDDEN_ITEMSc", "IGR_HIDDEN_ITEMSd", 9000, false, null, MdItemClass.IGR);
			igrLayoutItems = addNewGroup(instance, "IGR_LAYOUT_ITEMS", "", "", "IGR_LAYOUT_ITEMSc", "IGR_LAYOUT_ITEMSd", 9000, true, null, MdItemClass.IGR);
			igrMiscItems = addNewGroup(instance, "IGR_MISC_ITEMS", "", "", "IGR_MISC_ITEMSc", "IGR_MISC_ITEMSd", 9000, true, null, MdItemClass.IGR);
			igrStandardItems = addNewGroup(instance, "IGR_STANDARD_ITEMS", "", "", "IGR_STANDARD_ITEMSc", "IGR_STANDARD_ITEMSd", 9000, true, null, MdItemClass.IGR);
			transform = addNewGroup(instance, "TRANSFORM", "", "", "TRANSFORMc", "TRANSFORMd", 9000, true, null, MdItemClass.KYW);
			// The nine calls from here on pass CGR_DP as parent, so each becomes a child of the
			// group created at the CGR_DP line. All other arguments follow the common pattern.
			cgrDpAxis = addNewGroup(instance, "CGR_DP_AXIS", "", "", "CGR_DP_AXISc", "CGR_DP_AXISd", 9000, true, CGR_DP, MdItemClass.CGR);
			cgrDpBasic = addNewGroup(instance, "CGR_DP_BASIC", "", "", "CGR_DP_BASICc", "CGR_DP_BASICd", 9000, true, CGR_DP, MdItemClass.CGR);
			cgrDpCharacteristic = addNewGroup(instance, "CGR_DP_CHARACTERISTIC", "", "", "CGR_DP_CHARACTERISTICc", "CGR_DP_CHARACTERISTICd", 9000, true, CGR_DP, MdItemClass.CGR);
			cgrDpDatacell = addNewGroup(instance, "CGR_DP_DATACELL", "", "", "CGR_DP_DATACELLc", "CGR_DP_DATACELLd", 9000, true, CGR_DP, MdItemClass.CGR);
			cgrDpDocuments = addNewGroup(instance, "CGR_DP_DOCUMENTS", "", "", "CGR_DP_DOCUMENTSc", "CGR_DP_DOCUMENTSd", 9000, true, CGR_DP, MdItemClass.CGR);
			cgrDpExceptionCondition = addNewGroup(instance, "CGR_DP_EXCEPTION_CONDITION", "", "", "CGR_DP_EXCEPTION_CONDITIONc", "CGR_DP_EXCEPTION_CONDITIONd", 9000, true, CGR_DP, MdItemClass.CGR);
			cgrDpHierarchies = addNewGroup(instance, "CGR_DP_HIERARCHIES", "", "", "CGR_DP_HIERARCHIESc", "CGR_DP_HIERARCHIESd", 9000, true, CGR_DP, MdItemClass.CGR);
			cgrDpOpensave = addNewGroup(instance, "CGR_DP_OPENSAVE", "", "", "CGR_DP_OPENSAVEc", "CGR_DP_OPENSAVEd", 9000, true, CGR_DP, MdItemClass.CGR);
			cgrDpSelectionState = addNewGroup(instance, "CGR_DP_SELECTION_STATE", "", "", "CGR_DP_SELECTION_STATEc", "CGR_DP_SELECTION_STATEd", 9000, true, CGR_DP, MdItemClass.CGR);
			// Parent is NGR_TEMPLATES, read through its property after being set near the top.
			biBlank = addNewGroup(instance, "BI_BLANK", "", "", "BI_BLANKc", "BI_BLANKd", 9000, true, NGR_TEMPLATES, MdItemClass.NTA);
			// These five IPA calls pass NGR_FULLSCREEN_PATTERN as parent. In contrast,
			// IP_2IT_SWITCH_1DP and IP_MEDIUM_TEMPLATE_1 at the top pass null.
			ip1ItAnalysis1Dp = addNewGroup(instance, "IP_1IT_ANALYSIS_1DP", "", "", "IP_1IT_ANALYSIS_1DPc", "IP_1IT_ANALYSIS_1DPd", 9000, true, NGR_FULLSCREEN_PATTERN, MdItemClass.IPA);
			ip1ItChart1Dp = addNewGroup(instance, "IP_1IT_CHART_1DP", "", "", "IP_1IT_CHART_1DPc", "IP_1IT_CHART_1DPd", 9000, true, NGR_FULLSCREEN_PATTERN, MdItemClass.IPA);
			ip2ItChartAnalysis1Dp = addNewGroup(instance, "IP_2IT_CHART_ANALYSIS_1DP", "", "", "IP_2IT_CHART_ANALYSIS_1DPc", "IP_2IT_CHART_ANALYSIS_1DPd", 9000, true, NGR_FULLSCREEN_PATTERN, MdItemClass.IPA);
			ip2ItChartAnalysis2Dp = addNewGroup(instance, "IP_2IT_CHART_ANALYSIS_2DP", "", "", "IP_2IT_CHART_ANALYSIS_2DPc", "IP_2IT_CHART_ANALYSIS_2DPd", 9000, true, NGR_FULLSCREEN_PATTERN, MdItemClass.IPA);
			ipT3IncTmpl = addNewGroup(instance, "IP_T_3INC_TMPL", "", "", "IP_T_3INC_TMPLc", "IP_T_3INC_TMPLd", 9000, true, NGR_FULLSCREEN_PATTERN, MdItemClass.IPA);
		}

		/// <summary>
		/// Returns the static shared instance whatever object it is called on. An object made with
		/// the public constructor still hands back the instance created by the static constructor.
		/// </summary>
		public override AbstractMetadataProvider getMdInstance()
		{
			return instance;
		}

		/// <summary>
		/// Empty, and public, so more objects can be created. None of them is passed to
		/// addNewGroup; only the shared instance is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(7)]
		public GroupsMetadataProvider()
		{
		}

		/// <summary>
		/// Does nothing. The instance and every group remain referenced by the static fields after
		/// a call.
		/// </summary>
		public override void destroy()
		{
		}
	}
}
