/*
 * Collects the parts of a result-set request in protected fields that subclasses read: global
 * flags, per-drillable properties, filters, layout, sortings, conditions, variables, a cell limit
 * and aggregations. Three constructors fill them: one leaves most parts null, one derives each
 * part from a query view, and one copies a prior request. The copy constructor duplicates the
 * drill-property map and the dynamic filter, measure aggregation and condition lists, so later
 * edits to those containers stay in the builder; the other parts are shared with the request.
 * clearResultAggregations() and addGlobalFlag() then edit this state in place.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using java;

namespace dramevel.ip.bi.bics.poly.provider.conn.request.builder
{
	public abstract class AbstractMokuResultSetRequestBuilder : global::java.lang.Object
	{
		/// <summary>
		/// Starts as an empty HashSet in every constructor, so addGlobalFlag() works right after
		/// any of them.
		/// </summary>
		internal global::java.util.Set globalFlagsField;

		/// <summary>
		/// Maps each drillable to its properties object; clearResultAggregations() expects the
		/// dimension it is given to be a key here.
		/// </summary>
		[global::IKVM.Attributes.Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDrillable;Lcom/sap/ip/bi/bi" +
			"cs/poly/provider/conn/request/dimensionProperties/MokuDrillableProperties;>;")]
		protected internal global::java.util.Map drillableProperties;

		internal global::dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qvField;

		protected internal global::dramevel.ip.bi.bics.poly.api.query.IPolyQueryComposite queryComposition;

		[global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyDimen" +
			"sionFilterList;>;")]
		protected internal global::java.util.List dynamicFilters;

		[global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyFilterLis" +
			"t;>;")]
		protected internal global::java.util.List fixedFilters;

		internal global::java.util.List measureAggregationsField;

		protected internal global::dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyLayoutSection layout;

		internal global::java.util.List dataCellSortingsField;

		internal global::java.util.List memberSortingsField;

		internal global::java.util.List conditionsField;

		internal global::java.util.List variablesField;

		/// <summary>
		/// Null when the query view reports no positive result-set limit, and the boxed limit
		/// otherwise. It is -1 after the no-argument constructor.
		/// </summary>
		internal global::java.lang.Integer maxDataCellsField;

		internal bool showMultipleMatchingMembersField;

		internal bool showDataEntrySupportInformationField;

		internal global::java.util.List exceptionAggregationsField;

		/// <summary>
		/// Like the properties below, it wraps the internal field next to it: subclasses can read
		/// it, while only code in this assembly can replace it.
		/// </summary>
		protected internal global::java.util.Set globalFlags
		{
			[global::IKVM.Attributes.Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/api/types/PolyGlobalFlag;>;")]
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return globalFlagsField;
			}
			internal set
			{
				globalFlagsField = value;
			}
		}

		protected internal global::dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return qvField;
			}
			internal set
			{
				qvField = value;
			}
		}

		protected internal global::java.util.List measureAggregations
		{
			[global::IKVM.Attributes.Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyMeasureAggregationSe" +
				"ction;>;")]
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return measureAggregationsField;
			}
			internal set
			{
				measureAggregationsField = value;
			}
		}

		protected internal global::java.util.List dataCellSortings
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolySortingSectionDataCel" +
				"l;>;")]
			get
			{
				return dataCellSortingsField;
			}
			internal set
			{
				dataCellSortingsField = value;
			}
		}

		protected internal global::java.util.List memberSortings
		{
			[global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolySortingSectionMember" +
				">;")]
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return memberSortingsField;
			}
			internal set
			{
				memberSortingsField = value;
			}
		}

		protected internal global::java.util.List conditions
		{
			[global::IKVM.Attributes.Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyMeasureF" +
				"ilter;>;")]
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return conditionsField;
			}
			internal set
			{
				conditionsField = value;
			}
		}

		protected internal global::java.util.List variables
		{
			[global::IKVM.Attributes.Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>;")]
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return variablesField;
			}
			internal set
			{
				variablesField = value;
			}
		}

		protected internal global::java.lang.Integer maxDataCells
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return maxDataCellsField;
			}
			internal set
			{
				maxDataCellsField = value;
			}
		}

		protected internal bool showMultipleMatchingMembers
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return showMultipleMatchingMembersField;
			}
			internal set
			{
				showMultipleMatchingMembersField = value;
			}
		}

		protected internal bool showDataEntrySupportInformation
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return showDataEntrySupportInformationField;
			}
			internal set
			{
				showDataEntrySupportInformationField = value;
			}
		}

		protected internal global::java.util.List exceptionAggregations
		{
			[global::IKVM.Attributes.Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyExceptionAggregatio" +
				"n;>;")]
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return exceptionAggregationsField;
			}
			internal set
			{
				exceptionAggregationsField = value;
			}
		}

		/// <summary>
		/// Turns the query view's result-set size limit into a nullable value: 5000 becomes Integer
		/// 5000, while 0 or any negative number becomes null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			69,
			103
		})]
		private global::java.lang.Integer getMaxDataCells(global::dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv)
		{
			int maxDataCellCount = qv.getResultSetSizeLimit();
			return maxDataCellCount <= 0 ? null : global::java.lang.Integer.valueOf(maxDataCellCount);
		}

		/// <summary>
		/// Leaves every part null except the empty flag set, the two false booleans and a cell
		/// limit of -1. fixedFilters is never assigned here, so it also stays null until a subclass
		/// sets it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			14,
			232,
			60,
			235,
			69,
			103,
			103,
			103,
			103,
			103,
			103,
			103,
			103,
			103,
			103,
			108,
			103,
			103,
			103
		})]
		public AbstractMokuResultSetRequestBuilder()
		{
			globalFlags = new global::java.util.HashSet();
			qv = null;
			queryComposition = null;
			drillableProperties = null;
			measureAggregations = null;
			dynamicFilters = null;
			layout = null;
			dataCellSortings = null;
			memberSortings = null;
			conditions = null;
			variables = null;
			maxDataCells = global::java.lang.Integer.valueOf(-1);
			showMultipleMatchingMembers = false;
			showDataEntrySupportInformation = false;
			exceptionAggregations = null;
		}

		/// <summary>
		/// Order matters: the query view is stored in this.qv before the variables line reads it
		/// back through that field.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			31,
			232,
			43,
			235,
			86,
			103,
			108,
			113,
			108,
			103,
			108,
			108,
			114,
			108,
			108,
			108,
			118,
			109,
			108,
			108,
			108
		})]
		public AbstractMokuResultSetRequestBuilder(global::dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv)
		{
			globalFlags = new global::java.util.HashSet();
			this.qv = qv;
			queryComposition = qv.getQueryComposition();
			drillableProperties = global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDimensionPropertiesFactory.INSTANCE.newPropertiesForRsRequest(qv);
			measureAggregations = MokuMeasureAggregationSection.newInstance(qv);
			// One filter composite supplies both filter lists and tells the layout whether measure
			// filters exist, so all three reflect the same filter state.
			global::dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuFilterComposite mokuFilterComposite = global::dramevel.ip.bi.bics.poly.provider.conn.request.filter.MokuFilterComposite.getInstance(qv);
			dynamicFilters = mokuFilterComposite.getDynamicFiltersList();
			fixedFilters = mokuFilterComposite.getFixedFiltersList();
			layout = MokuLayoutSection.newLayout(qv, mokuFilterComposite.hasMeasureFilters());
			dataCellSortings = qv.newDataCellSortings();
			memberSortings = qv.newMemberSortings();
			conditions = qv.getRelevantPolyConditions();
			variables = this.qv.getVariableManager().getSavedVariables();
			// Uses the helper, so a non-positive limit becomes null here rather than the -1 the
			// no-argument constructor sets.
			maxDataCells = getMaxDataCells(qv);
			showMultipleMatchingMembers = qv.showMultipleMatchingMembers();
			showDataEntrySupportInformation = qv.isDataEntryEnabled();
			exceptionAggregations = qv.newExceptionAggregations();
		}

		/// <summary>
		/// Copies a prior request: the drill map and the dynamic filter, measure aggregation and
		/// condition lists are new containers. The fixed filters, layout, variables and exception
		/// aggregations are the request's own objects.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			50,
			232,
			24,
			235,
			105,
			108,
			108,
			113,
			113,
			108,
			113,
			108,
			113,
			113,
			113,
			108,
			108,
			108,
			108,
			108
		})]
		public AbstractMokuResultSetRequestBuilder(AbstractMokuResultSetRequest request)
		{
			globalFlags = new global::java.util.HashSet();
			qv = request.getQueryView();
			queryComposition = request.getQueryComposition();
			// A shallow copy: keys and values are shared, so clearing aggregation types through
			// this builder also changes the properties objects the request's map holds.
			drillableProperties = new global::java.util.HashMap(request.getDrillableProperties());
			dynamicFilters = new global::java.util.ArrayList((global::java.util.Collection)request.getDynamicFilters());
			fixedFilters = request.getFixedFilters();
			measureAggregations = new global::java.util.ArrayList((global::java.util.Collection)request.getMeasureAggregations());
			layout = request.getLayout();
			// Sortings are created fresh from the query view rather than taken from the request.
			dataCellSortings = qv.newDataCellSortings();
			memberSortings = qv.newMemberSortings();
			conditions = new global::java.util.ArrayList((global::java.util.Collection)request.getConditions());
			variables = request.getVariables();
			maxDataCells = request.getMaxDataCells();
			showMultipleMatchingMembers = request.showMultipleMatchingMembers();
			showDataEntrySupportInformation = request.showDataEntrySupportInformation();
			exceptionAggregations = request.getExceptionAggregations();
		}

		/// <summary>
		/// Looks the dimension up in drillableProperties and empties its aggregation types. The
		/// dimension must be a key, because a missing key yields null and the call throws; it also
		/// throws after the no-argument constructor. Returns this so calls can be chained.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			74,
			123
		})]
		public virtual global::dramevel.ip.bi.bics.poly.provider.conn.request.builder.AbstractMokuResultSetRequestBuilder clearResultAggregations(global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension)
		{
			((global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDrillableProperties)drillableProperties.get((object)dimension)).getAggregationTypes().clear();
			return this;
		}

		/// <summary>
		/// Adds to the set, so adding the same flag twice keeps one entry; unlike
		/// clearResultAggregations(), it returns nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			79,
			109
		})]
		public virtual void addGlobalFlag(global::dramevel.ip.bi.bics.poly.api.types.PolyGlobalFlag globalFlag)
		{
			globalFlags.add((object)globalFlag);
		}

		/// <summary>
		/// Returns the live map, not a copy, so a caller's changes show up in this builder.
		/// </summary>
		[global::IKVM.Attributes.Signature("()Ljava/util/Map<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDrillable;Lcom/sap/ip/bi/bi" +
			"cs/poly/provider/conn/request/dimensionProperties/MokuDrillableProperties;>;")]
		public virtual global::java.util.Map getDrillableProperties()
		{
			return drillableProperties;
		}
	}
}
