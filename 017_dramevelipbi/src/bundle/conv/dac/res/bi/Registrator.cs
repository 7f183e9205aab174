/*
 * Registers service implementations and declares a fixed set of administration parameters.
 * initialize makes one addService call per service. Each call passes a service key, in some cases
 * a second string, and the implementing class. The nine parameters are static fields, built once
 * in the static constructor and each exposed through a read-only static property.
 * collectRsAdminParameters returns all nine as a new list.
 */
using System.Runtime.CompilerServices;
using System.Collections;
using IKVM.Attributes;

namespace dramevel.ip.bi.bundle.conv.dac.res.bi
{
	/// <summary>
	/// All parameter state is static; an instance holds nothing beyond what the base class keeps.
	/// </summary>
	public class Registrator : dramevel.ip.bi.@base.bundle.impl.RegistratorBase
	{
		/// <summary>
		/// Passes activatorBase straight to the base constructor and does nothing else.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 34, 103 })]
		public Registrator(dramevel.ip.bi.@base.bundle.IActivatorBase activatorBase) : 
				base(activatorBase)
		{
		}
		
		/// <summary>
		/// Makes 19 addService calls in sequence, each with a different service key. Eleven pass a
		/// second string between the key and the class; the other eight pass only the key and the
		/// class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			39, 122, 122, 122, 122, 122, 122, 122, 122, 117, 117, 
			117, 122, 117, 149, 117, 122, 117, 117, 122})]
		public override void  initialize()
		{
			// getClassFromTypeHandle turns each .NET type into the Java class object that
			// addService receives. Swapping an implementation means changing the typeof target in
			// that call.
			addService("BICS_PROVIDER_SELECTOR", "BW", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderSelectionObject).TypeHandle));
			addService("BICS_PROVIDER_VARIABLE_PROCESSOR", "BW", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor.ProviderVariableContainer).TypeHandle));
			addService("VARIANT_CATALOG", "BW_DIRECT", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.variantcatalog.impl.directcalls.VariantCatalogService).TypeHandle));
			addService("CUSTOMER_RFC_EXIT", "BICS_PROVIDER_DATA_ACCESS", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.customerexits.impl.AbapExitService).TypeHandle));
			addService("BICS_DATA_AREA", "BW", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.dataarea.DataArea).TypeHandle));
			addService("BICS_PROVIDER_RELATIONAL_SOURCE", "FUNCTION_MODULE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.functionmodule.FunctionModuleRelationalProvider).TypeHandle));
			addService("BICS_PROVIDER_BUNDLE_SERVICE", "BW", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.bundle.ProviderBundleService).TypeHandle));
			addService("BICS_PROVIDER_QUERY_VIEW", "BW", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQueryView).TypeHandle));
			// The calls are not grouped by form: calls with and without the second string are
			// mixed throughout the list.
			addService("QUERY_VIEW_RESULT_SET_AUTHORIZATION", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.authorization.impl.AuthorizationService).TypeHandle));
			addService("BICS_PROVIDER_DESIGN_TIME_SERVICE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDesignTimeService).TypeHandle));
			addService("VARIANT_CATALOG_MANAGER", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.variantcatalog.impl.directcalls.VariantCatalogManager).TypeHandle));
			addService("SYSTEM_CAPABILITIES", "BW", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.BWCapabilityService).TypeHandle));
			addService("BICS_PLANNING_SEQUENCE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.planning.impl.PlanningSequence).TypeHandle));
			addService("BICS_PLANNING_FUNCTION", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.planning.impl.PlanningFunction).TypeHandle));
			addService("BICS_EXTERNAL_CUBE_OBJECT_SERVICE_LOOKUP", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.persistence.external.objectservice.impl.LookupService).TypeHandle));
			addService("RFC_FUNCTION_MODULE", "BICS_CONS_GET_VIEW_DEF_J_PROXY", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.persistence.views.impl.ViewDefinitionRFC).TypeHandle));
			addService("BICS_PERSISTENCE_VIEWS", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.persistence.views.impl.ViewPersistenceService).TypeHandle));
			addService("BICS_PROCESS_CHAIN", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.processchain.impl.ProcessChain).TypeHandle));
			addService("BICS_PROVIDER_DOCUMENT_APPLICATION_SERVICE", "BW", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.documents.ProviderDocumentApplicationService).TypeHandle));
		}

		/// <summary>
		/// Each of the nine public properties returns its internal static field. The static
		/// constructor runs before any static member is first read, so a property never returns the
		/// field unset, unless other code in the assembly reassigns that internal field.
		/// </summary>
		public static global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_BICS_INPUT_ENABLE_CONDITIONS
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bundle.conv.dac.res.bi.Registrator.bicsInputEnableConditions;
			}
		}

		/// <summary>
		/// Internal rather than private, so other code in the same assembly can read or replace it
		/// without going through the property.
		/// </summary>
		internal static global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter bicsInputEnableConditions;

		public static global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_BICS_NEW_MASTER_DATA
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bundle.conv.dac.res.bi.Registrator.bicsNewMasterData;
			}
		}

		internal static global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter bicsNewMasterData;

		public static global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_BICS_ATTRIBUTE_TEXT_DISPLAY
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bundle.conv.dac.res.bi.Registrator.bicsAttributeTextDisplay;
			}
		}

		internal static global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter bicsAttributeTextDisplay;

		public static global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_BICS_INFOOBJECT_TEXT_DISPLAY
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bundle.conv.dac.res.bi.Registrator.bicsInfoobjectTextDisplay;
			}
		}

		internal static global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter bicsInfoobjectTextDisplay;

		public static global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_BICS_SELECTION_NON_UNIQUE
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bundle.conv.dac.res.bi.Registrator.bicsSelectionNonUnique;
			}
		}

		internal static global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter bicsSelectionNonUnique;

		public static global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_BICS_STRUCTURE_MEMBER_TEXT_PATTERN_SEARCH
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bundle.conv.dac.res.bi.Registrator.bicsStructureMemberTextPatternSearch;
			}
		}

		internal static global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter bicsStructureMemberTextPatternSearch;

		/// <summary>
		/// Like the other properties, it has only a getter, so callers outside the assembly cannot
		/// swap the parameter object.
		/// </summary>
		public static global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_PLAN_ALLOW_NOT_EXIST_MEM
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bundle.conv.dac.res.bi.Registrator.planAllowNotExistMem;
			}
		}

		internal static global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter planAllowNotExistMem;

		public static global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_RSBOLAP_DELTA_ENABLE
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bundle.conv.dac.res.bi.Registrator.rsbolapDeltaEnable;
			}
		}

		internal static global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter rsbolapDeltaEnable;

		public static global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_BICS_NEW_LINE_SID_NOT_EXIST
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bundle.conv.dac.res.bi.Registrator.bicsNewLineSidNotExist;
			}
		}

		internal static global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter bicsNewLineSidNotExist;

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 179, 249, 69, 249, 69, 249, 69, 249, 69, 249, 69, 249, 69, 249, 69, 249, 69 })]
		static Registrator()
		{
			// Each parameter gets a name string, a number and a description. The assignment order
			// here differs from the order of the property declarations; this has no effect,
			// because each field is assigned exactly once.
			bicsAttributeTextDisplay = new global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter("BICS_ATTRIBUTE_TEXT_DISPLAY", 1637197, "The attribute text should always be displayed even if it is blank");
			planAllowNotExistMem = new global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter("PLAN_ALLOW_NOT_EXIST_MEM", 2132523, "Allow not existing member input in planning for characteristics without master data.");
			rsbolapDeltaEnable = new global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter("RSBOLAP_DELTA_ENABLE", 2183839, "Result Set delta update enhancement.");
			bicsNewLineSidNotExist = new global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter("BICS_NEW_LINE_SID_NOT_EXIST", 2448372, "Allows empty member to be derived by new lines planning layer.");
			// Passes the same number as planAllowNotExistMem, so that argument alone does not tell
			// these two parameters apart.
			bicsNewMasterData = new global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter("BICS_NEW_MASTER_DATA", 2132523, "Allow new master data members generated by backend (enhancement of SAP Note 2132523).");
			bicsSelectionNonUnique = new global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter("BICS_SELECTION_NON_UNIQUE", 2645287, "Ensures non unique members are handled properly and transformed in literals or intervals.");
			bicsInputEnableConditions = new global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter("BICS_INPUT_ENABLE_CONDITIONS", 2699593, "Enable input enabled queries having active conditions.");
			bicsInfoobjectTextDisplay = new global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter("BICS_INFOOBJECT_TEXT_DISPLAY", 2404184, "The infoobject text should always be displayed even if it is blank");
			// The name string is a shortened form of the property's name, so any lookup by name
			// must use this exact string. The description contains a real carriage return and line
			// feed.
			bicsStructureMemberTextPatternSearch = new global::dramevel.ip.bi.@base.rsadmin.RSAdminParameter("BICS_STRU_MEM_TEXT_PATT_SEAR", 3222221, "Search for a key figure text by splitting the text by \"\r\n\" signs.");
		}
		
		/// <summary>
		/// The nine entries follow the static constructor's assignment order rather than the
		/// property declaration order, and each parameter appears exactly once.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 63, 102, 108, 108, 108, 108, 108, 108, 108, 108, 108 })]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/rsadmin/RSAdminParameter;>;")]
		protected internal override java.util.List collectRsAdminParameters()
		{
			// A new ArrayList is built on each call, so a caller can change the returned list
			// without affecting later calls; the parameter objects themselves are shared.
			java.util.ArrayList arrayList = new java.util.ArrayList();
			java.util.List list = (java.util.List) arrayList;
			// Reads go through the public properties, and by then the static constructor has run,
			// so no entry is null unless the internal field was reassigned.
			list.add((object) PROPERTY_BICS_ATTRIBUTE_TEXT_DISPLAY);
			list.add((object) PROPERTY_PLAN_ALLOW_NOT_EXIST_MEM);
			list.add((object) PROPERTY_RSBOLAP_DELTA_ENABLE);
			list.add((object) PROPERTY_BICS_NEW_LINE_SID_NOT_EXIST);
			list.add((object) PROPERTY_BICS_NEW_MASTER_DATA);
			list.add((object) PROPERTY_BICS_SELECTION_NON_UNIQUE);
			list.add((object) PROPERTY_BICS_INPUT_ENABLE_CONDITIONS);
			list.add((object) PROPERTY_BICS_INFOOBJECT_TEXT_DISPLAY);
			list.add((object) PROPERTY_BICS_STRUCTURE_MEMBER_TEXT_PATTERN_SEARCH);
			return list;
		}
		
		
	}
}
