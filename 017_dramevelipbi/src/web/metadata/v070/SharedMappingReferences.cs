/*
 * Provides a fixed set of named entries, each wrapping one string constant. Static properties
 * expose the entries, so code refers to shared mapping references by object rather than by raw
 * text. Each entry is built once in a static field initializer through the private constructor,
 * which stores StringUtils.toUpperCase of the given text. getName returns that stored text and
 * equalsName compares a string against it. The class does not override equals, so entries compare
 * by identity.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.web.metadata.v070
{
	public class SharedMappingReferences
		: global::java.lang.Object
	{
		/// <summary>
		/// Set only in the constructor; it holds what getName returns and what equalsName tests
		/// against.
		/// </summary>
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private string constant = null;

		/// <summary>
		/// Twenty-eight static fields follow. Each is built once when the class initializes, and
		/// only code inside this class can call the private constructor.
		/// </summary>
		internal static SharedMappingReferences dlgVariantSave = new SharedMappingReferences("DLG_VARIANT_SAVE");

		internal static SharedMappingReferences dlgVariable = new SharedMappingReferences("DLG_VARIABLE");

		internal static SharedMappingReferences dlgSelectNewDoc = new SharedMappingReferences("SELECT_NEW_DOC");

		internal static SharedMappingReferences dlgExport = new SharedMappingReferences("DLG_EXPORT");

		internal static SharedMappingReferences dlgPropertiesPane = new SharedMappingReferences("PROPERTIES_PANE");

		internal static SharedMappingReferences dlgExceptions = new SharedMappingReferences("EXCEPTIONWIZARD");

		internal static SharedMappingReferences dlgSubElements = new SharedMappingReferences("SUB_ELEMENTS");

		internal static SharedMappingReferences dlgConditions = new SharedMappingReferences("CONDITIONWIZARD");

		internal static SharedMappingReferences dlgDocumentBrowser = new SharedMappingReferences("DLG_DOC_BROWSER");

		internal static SharedMappingReferences dlgNewDocument = new SharedMappingReferences("DLG_NEW_DOC");

		internal static SharedMappingReferences dlgSelector = new SharedMappingReferences("SELECTOR");

		internal static SharedMappingReferences dlgSingleValueSelector = new SharedMappingReferences("SINGLE_SELECTOR");

		internal static SharedMappingReferences dlgChartCustomizing = new SharedMappingReferences("DLGCHARTCUSTOMIZING");

		internal static SharedMappingReferences dlgStateSave = new SharedMappingReferences("SAVE");

		internal static SharedMappingReferences dlgStateLoad = new SharedMappingReferences("LOAD");

		internal static SharedMappingReferences dataProviderQueryView = new SharedMappingReferences("QUERY_VIEW_DATA_PROVIDER");

		internal static SharedMappingReferences dataProviderPoolStatistics = new SharedMappingReferences("POOL_STATISTICS_DATA_PROVIDER");

		internal static SharedMappingReferences itemPropertiesPane = new SharedMappingReferences("PROPERTIES_PANE_ITEM");

		internal static SharedMappingReferences itemAnalysis = new SharedMappingReferences("ANALYSIS_ITEM");

		internal static SharedMappingReferences itemChart = new SharedMappingReferences("CHART_ITEM");

		internal static SharedMappingReferences itemFilterPane = new SharedMappingReferences("FILTER_PANE_ITEM");

		internal static SharedMappingReferences containerLayoutItem = new SharedMappingReferences("CONTAINER_LAYOUT_ITEM");

		internal static SharedMappingReferences groupItem = new SharedMappingReferences("GROUP_ITEM");

		internal static SharedMappingReferences fancyGroupItem = new SharedMappingReferences("FANCY_GROUP_ITEM");

		internal static SharedMappingReferences templateParameters = new SharedMappingReferences("TEMPLATE_PARAMETERS");

		internal static SharedMappingReferences templateIncludeItem = new SharedMappingReferences("TEMPLATE_INCLUDE_ITEM");

		internal static SharedMappingReferences contextMenuItem = new SharedMappingReferences("CONTEXT_MENU_ITEM");

		internal static SharedMappingReferences messagesListItem = new SharedMappingReferences("MESSAGES_LIST_ITEM");

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 95, 136, 97, 33, 138
		})]
		private SharedMappingReferences(string name)
		{
			// The result of StringUtils.toUpperCase is stored, so getName returns that result
			// rather than the argument as passed.
			this.constant = StringUtils.toUpperCase(name);
		}

		public virtual string getName()
		{
			return this.constant;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 119, 102, 33
		})]
		
		public virtual bool equalsName(string name)
		{
			// This is an exact, case-sensitive String.equals against the stored text, and a null
			// argument yields false. Example: for DLG_EXPORT, a string that differs from getName()
			// only in letter case gives false.
			return global::java.lang.String.instancehelper_equals(this.constant, name);
		}

		/// <summary>
		/// Each property returns its matching internal field, so repeated reads give the same
		/// instance, and == between two reads is true.
		/// </summary>
		public static SharedMappingReferences DLG_VARIANT_SAVE
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.dlgVariantSave;
			}
		}

		public static SharedMappingReferences DLG_VARIABLE
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.dlgVariable;
			}
		}

		/// <summary>
		/// The stored text does not always follow the property name: this entry holds
		/// SELECT_NEW_DOC without the DLG prefix. String lookups must use getName(), not the
		/// property name.
		/// </summary>
		public static SharedMappingReferences DLG_SELECT_NEW_DOC
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.dlgSelectNewDoc;
			}
		}

		public static SharedMappingReferences DLG_EXPORT
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.dlgExport;
			}
		}

		/// <summary>
		/// Its text, PROPERTIES_PANE, differs from ITEM_PROPERTIES_PANE's PROPERTIES_PANE_ITEM, so
		/// neither entry matches the other's name in equalsName.
		/// </summary>
		public static SharedMappingReferences DLG_PROPERTIES_PANE
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.dlgPropertiesPane;
			}
		}

		/// <summary>
		/// Backed by dlgExceptions, whose text is EXCEPTIONWIZARD rather than a DLG_ name.
		/// </summary>
		public static SharedMappingReferences DLG_EXCEPTIONS
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.dlgExceptions;
			}
		}

		public static SharedMappingReferences DLG_SUB_ELEMENTS
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.dlgSubElements;
			}
		}

		/// <summary>
		/// Backed by the entry whose text is CONDITIONWIZARD.
		/// </summary>
		public static SharedMappingReferences DLG_CONDITIONS
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.dlgConditions;
			}
		}

		public static SharedMappingReferences DLG_DOCUMENT_BROWSER
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.dlgDocumentBrowser;
			}
		}

		public static SharedMappingReferences DLG_NEW_DOCUMENT
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.dlgNewDocument;
			}
		}

		/// <summary>
		/// DLG_SELECTOR holds SELECTOR and DLG_SINGLE_VALUE_SELECTOR holds SINGLE_SELECTOR, neither
		/// with a DLG prefix.
		/// </summary>
		public static SharedMappingReferences DLG_SELECTOR
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.dlgSelector;
			}
		}

		public static SharedMappingReferences DLG_SINGLE_VALUE_SELECTOR
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.dlgSingleValueSelector;
			}
		}

		/// <summary>
		/// The stored text DLGCHARTCUSTOMIZING has no underscores, unlike the property name.
		/// </summary>
		public static SharedMappingReferences DLG_CHART_CUSTOMIZING
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.dlgChartCustomizing;
			}
		}

		/// <summary>
		/// The two state entries hold the bare texts SAVE and LOAD.
		/// </summary>
		public static SharedMappingReferences DLG_STATE_SAVE
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.dlgStateSave;
			}
		}

		public static SharedMappingReferences DLG_STATE_LOAD
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.dlgStateLoad;
			}
		}

		/// <summary>
		/// The data provider texts end in _DATA_PROVIDER, while the property names start with
		/// DATA_PROVIDER.
		/// </summary>
		public static SharedMappingReferences DATA_PROVIDER_QUERY_VIEW
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.dataProviderQueryView;
			}
		}

		public static SharedMappingReferences DATA_PROVIDER_POOL_STATISTICS
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.dataProviderPoolStatistics;
			}
		}

		/// <summary>
		/// Item texts put ITEM last, for example ANALYSIS_ITEM for ITEM_ANALYSIS, the reverse of
		/// the property names.
		/// </summary>
		public static SharedMappingReferences ITEM_PROPERTIES_PANE
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.itemPropertiesPane;
			}
		}

		public static SharedMappingReferences ITEM_ANALYSIS
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.itemAnalysis;
			}
		}

		public static SharedMappingReferences ITEM_CHART
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.itemChart;
			}
		}

		public static SharedMappingReferences ITEM_FILTER_PANE
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.itemFilterPane;
			}
		}

		public static SharedMappingReferences CONTAINER_LAYOUT_ITEM
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.containerLayoutItem;
			}
		}

		public static SharedMappingReferences GROUP_ITEM
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.groupItem;
			}
		}

		public static SharedMappingReferences FANCY_GROUP_ITEM
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.fancyGroupItem;
			}
		}

		public static SharedMappingReferences TEMPLATE_PARAMETERS
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.templateParameters;
			}
		}

		public static SharedMappingReferences TEMPLATE_INCLUDE_ITEM
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.templateIncludeItem;
			}
		}

		public static SharedMappingReferences CONTEXT_MENU_ITEM
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.contextMenuItem;
			}
		}

		/// <summary>
		/// This is the last entry. Since the constructor is private, adding an entry needs both a
		/// new internal field and a property like these inside this class.
		/// </summary>
		public static SharedMappingReferences MESSAGES_LIST_ITEM
		{
			[HideFromJava]
			get
			{
				return SharedMappingReferences.messagesListItem;
			}
		}
	}
}
