/*
 * Registers the classic BICS bundle with the bundle base. initialize binds service, implementation
 * and object type keys to implementation classes, and collectRsAdminParameters returns the RSAdmin
 * parameters the bundle exposes. Five of those parameters are defined here as static fields,
 * created when the class is initialized and exposed through read-only properties. The rest are
 * taken from query view, application, result set and hierarchy types.
 */
using System;using IKVM.Attributes;using java.lang.annotation;namespace dramevel.ip.bi.bundle.bics.classic{


public class Registrator : dramevel.ip.bi.@base.bundle.impl.RegistratorBase
{
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
	public static void hxr()
	{
	}

	/// <summary>
	/// Each parameter is built from its property key, a number and a description, all passed
	/// through unchanged. The same instance is returned by its PROPERTY_ getter and added to the
	/// list in collectRsAdminParameters, so every caller sees one object per key.
	/// </summary>
	internal static dramevel.ip.bi.@base.rsadmin.RSAdminParameter hryLvlHideAutoOffset = new dramevel.ip.bi.@base.rsadmin.RSAdminParameter("BICS_HRY_LVL_HIDE_AUTO_OFFSET", 2436656, "Performance improvement with hidden hierarchy levels to avoid get details calls.");

	internal static dramevel.ip.bi.@base.rsadmin.RSAdminParameter newLineCheckEnabled = new dramevel.ip.bi.@base.rsadmin.RSAdminParameter("BICS_NEW_LINE_CHECK_ENABLED", 2448372, "Allows the new line check service to be used.");

	internal static dramevel.ip.bi.@base.rsadmin.RSAdminParameter newLineFillInitial = new dramevel.ip.bi.@base.rsadmin.RSAdminParameter("BICS_NEW_LINE_FILL_INITIAL", 2508938, "Fills initial or not derived members with default '#'.");

	internal static dramevel.ip.bi.@base.rsadmin.RSAdminParameter useOptimizedRounding = new dramevel.ip.bi.@base.rsadmin.RSAdminParameter("BICS_USE_OPTIMIZED_ROUNDING", 2730485, "Use BigDecimal rounding only.");

	internal static dramevel.ip.bi.@base.rsadmin.RSAdminParameter listCalcCompatible = new dramevel.ip.bi.@base.rsadmin.RSAdminParameter("BICS_LIST_CALC_COMPATIBLE", 2804272, "Use List calculation compatibility mode.");

	/// <summary>
	/// RSAdmin property to improve performance with hidden hierarchy levels.
	/// </summary>
	/// <returns> The rs admin parameter </returns>
	public static dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_BICS_HRY_LVL_HIDE_AUTO_OFFSET
	{
		// Returns the static field, so repeated reads give the same instance.
		[HideFromJava]
		get
		{
			return hryLvlHideAutoOffset;
		}
	}

	/// <summary>
	/// Only hands the activator to RegistratorBase; the registrations happen in initialize.
	/// </summary>
	[LineNumberTable(new byte[]{23, 103})]
	public Registrator(dramevel.ip.bi.@base.bundle.IActivatorBase activatorBase) : base(activatorBase)
	{
	}

	/// <summary>
	/// RSAdmin property to allow the new line check service.
	/// </summary>
	/// <returns> The rs admin parameter </returns>
	public static dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_BICS_NEW_LINE_CHECK_ENABLED
	{
		[HideFromJava]
		get
		{
			return newLineCheckEnabled;
		}
	}

	/// <summary>
	/// RSAdmin property to allow initial hidden level fill in new line check service.
	/// </summary>
	/// <returns> The rs admin parameter </returns>
	public static dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_BICS_NEW_LINE_FILL_INITIAL
	{
		[HideFromJava]
		get
		{
			return newLineFillInitial;
		}
	}

	/// <summary>
	/// RSAdmin property to optimize rounding functions.
	/// </summary>
	/// <returns> The rs admin parameter </returns>
	public static dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_BICS_USE_OPTIMIZED_ROUNDING
	{
		[HideFromJava]
		get
		{
			return useOptimizedRounding;
		}
	}

	/// <summary>
	/// RSAdmin property for the list calculation compatibility mode.
	/// </summary>
	/// <returns> The rs admin parameter </returns>
	public static dramevel.ip.bi.@base.rsadmin.RSAdminParameter PROPERTY_BICS_LIST_CALC_COMPATIBLE
	{
		[HideFromJava]
		get
		{
			return listCalcCompatible;
		}
	}

	/// <summary>
	/// Registers thirteen services, two BICS implementations and one object type, each under a
	/// fixed key, in the order listed.
	/// </summary>
	[LineNumberTable(new byte[]{
		28, 117, 117, 122, 122, 117, 117, 117, 117, 117, 
		117, 117, 117, 117, 117, 117, 159, 0
	})]
	public override void initialize()
	{
	// Each addService call binds a service type key to an implementation class, obtained as a Java
	// class object from the .NET type handle.
	addService("BICS_QUERY_VIEW", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QueryView).TypeHandle));
	addService("BICS_BLENDED_QUERY_VIEW", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.blending.BlendedQueryView).TypeHandle));
	// The three-argument form puts a second key between the service type and the class; this line
	// uses RELATIONAL and the next uses SAMPLE.
	addService("BICS_PROVIDER_QUERY_VIEW", "RELATIONAL", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.Rel2QueryView).TypeHandle));
	addService("BICS_PROVIDER_RELATIONAL_SOURCE", "SAMPLE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.provider.relational.samples.randomdata.SampleRelationalProvider).TypeHandle));
	addService("BICS_EXT_VARIABLE_CONTAINER", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.ExternalVariableContainer).TypeHandle));
	addService("BICS_VARIABLE_PROCESSOR", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.VariableProcessor).TypeHandle));
	// BICS_SELECTOR is served by SelectionObject and BICS_CONSUMER_QUERY_SERVICE_RELATION by
	// QueryServiceRelation. Keys and class names do not match one to one, so look a service up
	// here by its key, not by its class name.
	addService("BICS_SELECTOR", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.SelectionObject).TypeHandle));
	addService("BICS_PREPARATION_SERVICE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.preparation.impl.PreparationService).TypeHandle));
	addService("BICS_DESIGN_TIME_SERVICE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.DesignTimeService).TypeHandle));
	addService("BICS_CONSUMER_QUERY_SERVICE_RELATION", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.servicerelation.QueryServiceRelation).TypeHandle));
	// The state DOM serializer and parser go through addBicsImplemenation under their own keys;
	// this is a base-class registration call separate from addService.
	addBicsImplemenation("STATE_DOM_SERIALIZER", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.StateDomSerializer).TypeHandle));
	addBicsImplemenation("STATE_DOM_PARSER", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.StateDomParser).TypeHandle));
	// VARIANT is registered as an object type through addObjectType, not as a service.
	addObjectType("VARIANT", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.variant.Variant).TypeHandle));
	// VIEW_STATE_CONVERTER_SERVICE is the only literal service key here without the BICS_ prefix;
	// keys must be matched exactly as written.
	addService("VIEW_STATE_CONVERTER_SERVICE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.ViewStateConverterService).TypeHandle));
	addService("BICS_DOCUMENT_MANAGER_SERVICE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.documents.DocumentApplicationManagerService).TypeHandle));
	// The service key is read at run time from IThreadExecutorService.SERVICE_TYPE instead of
	// being a literal, so it follows that type's constant; DEFAULT is the second key.
	addService(dramevel.ip.bi.bics.dataaccess.preparation.threading.IThreadExecutorService.SERVICE_TYPE.getName(), "DEFAULT", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.preparation.threading.ThreadExecutorService).TypeHandle));
	}

	/// <summary>
	/// Builds this bundle's RSAdmin parameter list from constants on other types plus the five
	/// defined in this class.
	/// </summary>
	[LineNumberTable(new byte[]{49, 102, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108})]
	[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/rsadmin/RSAdminParameter;>;")]
	protected internal override java.util.List collectRsAdminParameters()
	{
	// A new ArrayList is built on each call, so a caller can change the returned list without
	// affecting later calls. Entries keep the order in which they are added, and duplicates are
	// not checked.
	java.util.ArrayList arrayList = new java.util.ArrayList();
	// Parameters declared on query view, application, characteristic and axis types.
	arrayList.add(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.PROPERTY_RESULT_SET_SIZE_LIMIT_MAX);
	arrayList.add(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.PROPERTY_RESULT_SET_SIZE_LIMIT_DEFAULT);
	arrayList.add(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.PROPERTY_BICS_LIST_CALC_GROUP_LEVEL_OLD);
	arrayList.add(dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_SUPPRESS_NO_MASTER_DATA_WARNINGS);
	arrayList.add(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic.PROPERTY_UI_HIER_DRILL_LEVEL_FIX);
	arrayList.add(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.PROPERTY_INPUT_STRING_PRIORITY);
	arrayList.add(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.PROPERTY_INPUT_STRING_WITH_LEAF);
	arrayList.add(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleDataCellDetails.BICS_ZERO_CURRENCY_UNIT_ENABLE);
	arrayList.add(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.IRsAxisCommon.SKIP_STRUCT_GROUPS_UNIHIER);
	// The five parameters owned by this class, read through their property getters.
	arrayList.add(PROPERTY_BICS_HRY_LVL_HIDE_AUTO_OFFSET);
	arrayList.add(PROPERTY_BICS_NEW_LINE_CHECK_ENABLED);
	arrayList.add(PROPERTY_BICS_NEW_LINE_FILL_INITIAL);
	arrayList.add(PROPERTY_BICS_USE_OPTIMIZED_ROUNDING);
	arrayList.add(PROPERTY_BICS_LIST_CALC_COMPATIBLE);
	// Further parameters from the data cell details, drill operations and axis types, for 17
	// entries in all.
	arrayList.add(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleDataCellDetails.PROPERTY_CURRENCY_IN_HEADER_IN_PLAN_MODE);
	arrayList.add(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy.QvDrillOperations.PROPERTY_EXPLICIT_HIERACHY_DRILL_SORTING);
	arrayList.add(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.IRsAxisCommon.BICS_LEVELHIDING_LOGIC);
	return arrayList;
	}
}
}
