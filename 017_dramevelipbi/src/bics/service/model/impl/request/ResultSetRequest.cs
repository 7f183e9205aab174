/*
 * Builds the JSON for an analytics result-set request, sends it, and extracts the grid from the
 * reply. The constructor stores the query view and its context. It fills the inherited
 * capabilities set with a fixed group plus further entries that are added only when the connection
 * reports server support, and for the two unit options only when application properties allow.
 * getRequestJson passes the stored view to getQueryJson, which assembles capabilities, the query
 * definition with its result-set feature request, the data source and the expand list under the
 * request type's key. getJSONResponse posts through the base class and returns only the first
 * entry of the reply's "Grids" array.
 */
using java;
using java.lang;
using java.util;

using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.service.connection.ina.impl;
using dramevel.ip.bi.bics.service.generic;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.service.model.impl.request
{
	public class ResultSetRequest : INARequest
	{
		// Has no body; calling it runs this class's static initialization first.
		internal static void gon()
		{
		}

		/// <summary>
		/// Backs the queryView property, which getRequestJson and getCancellableInstanceIds read.
		/// </summary>
		internal INAQueryView queryViewValue;

		/// <summary>
		/// Backs the context property, which getQueryJson passes when it asks the view for its
		/// query definition.
		/// </summary>
		internal INARsDetailAccess contextValue;

		/// <summary>
		/// Runs INARequest.pb once, before this type is first used.
		/// </summary>
		[HideFromJava]
		static ResultSetRequest()
		{
			INARequest.pb();
		}

		[LineNumberTable(new byte[] { 45, 104, 118, 108, 138 })]
		public virtual IJsonObject getJSONResponse(ExecutionCancellationHandler cancellationHandler)
		{
			IJsonObject responseJson = this.postRequest(cancellationHandler);
			// A null reply or a reply without "Grids" yields null rather than an error, so callers
			// must check for null.
			if (responseJson != null && responseJson.has("Grids"))
			{
				IJsonArray array = responseJson.getJSONArray("Grids");
				// Only the first grid is returned, and any further entries in the array are
				// ignored.
				return array.getJSONObject(0);
			}
			return null;
		}

		[LineNumberTable(new byte[] { 60, 135, 117, 145, 149, 102, 109, 109,
			109, 109, 109, 173 })]
		internal override IJsonObject getResultSetFeatureRequestJson()
		{
			IJsonObject resultSetFeatureRequestJson = base.getResultSetFeatureRequestJson();
			// The encoding flag is sent only when the live connection supports it, even though the
			// constructor always lists this capability.
			if (this.getConnection().supportsServerCapability(INAServerCapability.CAPABILITY_RS_ENCODED_RESULT_SET))
			{
				resultSetFeatureRequestJson.put((object)"ResultEncoding", (object)"Auto");
			}
			if (this.getConnection().supportsServerCapability(INAServerCapability.RETURNED_DATA_SELECTION))
			{
				// All five flags are set to false to ask the server to leave out formatted values,
				// actions, tuple element ids, input-enabled data and unit descriptions.
				IJsonObject jso = JsonService.newJsonObject();
				jso.put((object)"ValuesFormatted", (object)false);
				jso.put((object)"Actions", (object)false);
				jso.put((object)"TupleElementIds", (object)false);
				jso.put((object)"InputEnabled", (object)false);
				jso.put((object)"UnitDescriptions", (object)false);
				resultSetFeatureRequestJson.put((object)"ReturnedDataSelection", jso);
			}
			return resultSetFeatureRequestJson;
		}

		[LineNumberTable(85)]
		internal override INARequestType getType()
		{
			// Its getValue result is the top-level key under which getQueryJson nests the request
			// body.
			return INARequestType.ANALYTICS;
		}

		[LineNumberTable(new byte[] { 80, 102, 134, 146, 114, 103, 109, 114,
			141, 109, 151, 103, 110, 110, 142, 115,
			119 })]
		private IJsonObject getQueryJson(INAQueryView view)
		{
			ResultSetRequest resultSetRequest = this;
			IJsonObject mainObj = JsonService.newJsonObject();
			IJsonObject subObj = JsonService.newJsonObject();
			subObj.put((object)"Capabilities", (object)this.getCapabilitiesJson());
			// The definition is built for the RESULT_SET purpose, the same purpose used for the
			// data source below.
			IJsonObject qdj = view.getQueryDefinitionJson(
				this.context,
				INAQueryView.DataSourceRequestPurpose.RESULT_SET);
			IJsonObject f = this.getResultSetFeatureRequestJson();
			// These keys are put on the feature request after the subclass and base values, and
			// they are then nested into the definition.
			f.put((object)"UseDefaultAttributeKey", (object)false);
			// The view's size limit becomes MaxResultRecords.
			f.put("MaxResultRecords", view.getResultSetSizeLimit());
			qdj.put((object)"ResultSetFeatureRequest", f);
			subObj.put((object)"Definition", qdj);
			subObj.put(
				(object)"DataSource",
				view.getDataSourceJson(INAQueryView.DataSourceRequestPurpose.RESULT_SET));
			IJsonArray jsonArray = JsonService.newJsonArray();
			// Indexes 0 and 1 give the array ["Grid", "Items"].
			jsonArray.put(0, "Grid");
			jsonArray.put(1, "Items");
			subObj.put((object)"Expand", jsonArray);
			// The result has the shape {"<type value>": {Capabilities, Definition, DataSource,
			// Expand}, "Description": ...}.
			mainObj.put((object)this.getType().getValue(), subObj);
			// The description is the runtime class's simple name, so a subclass reports its own
			// name instead of "ResultSetRequest".
			mainObj.put((object)"Description", (object)((Object)resultSetRequest).getClass().getSimpleName());
			return mainObj;
		}

		[LineNumberTable(new byte[] { 159, 179, 116, 103, 103, 113, 113, 113,
			113, 113, 113, 113, 117, 113, 113, 145,
			117, 145, 117, 177, 117, 177, 117, 145,
			117, 127, 1, 177, 117, 127, 1, 209,
			117, 113, 145 })]
		public ResultSetRequest(INAQueryView queryView, INARsDetailAccess context)
			: base(queryView.getConnection(), queryView.getApplication())
		{
			ResultSetRequest resultSetRequest = this;
			ResultSetRequest resultSetRequest2 = this;
			// Both fields must be set before the capability checks, because the unit checks
			// further down read queryView, which returns this field.
			this.queryViewValue = queryView;
			this.contextValue = context;
			// These seven capabilities are always requested, whatever the server reports.
			this.capabilities.add((Object)INAServerCapability.CAPABILITY_RS_ENCODED_RESULT_SET);
			this.capabilities.add((Object)INAServerCapability.RETURN_RESULT_SET_SIZE_WHEN_LIMIT_EXCEEDED);
			this.capabilities.add((Object)INAServerCapability.CAPABILITY_RS_SET_OPERAND);
			this.capabilities.add((Object)INAServerCapability.CAPABILITY_RS_CELL_MEASURE);
			this.capabilities.add((Object)INAServerCapability.CAPABILITY_HIERARCHY_DELTA_DRILL);
			this.capabilities.add((Object)INAServerCapability.HIERARCHY_LEVEl);
			this.capabilities.add((Object)INAServerCapability.CAPABILITY_HIERARCHY_TEXT_NAME);
			// Trapezoid-filter support also gates unique attribute names and the data exclusion
			// filter, so all three are added together or none is.
			if (this.getConnection().supportsServerCapability(INAServerCapability.CAPABILITY_HIERARCHY_TRAPEZOID_FILTER))
			{
				this.capabilities.add((Object)
                    INAServerCapability.CAPABILITY_UNIQUE_ATTRIBUTE_NAMES);
				this.capabilities.add((Object)
                    INAServerCapability.CAPABILITY_HIERARCHY_DATA_EXCL_FILTER);
				this.capabilities.add((Object)
                    INAServerCapability.CAPABILITY_HIERARCHY_TRAPEZOID_FILTER);
			}
			if (this.getConnection().supportsServerCapability(INAServerCapability.EXPAND_HIERARCHY_BOTTOM_UP))
			{
				this.capabilities.add((Object)INAServerCapability.EXPAND_HIERARCHY_BOTTOM_UP);
			}
			if (this.getConnection().supportsServerCapability(INAServerCapability.RETURNED_DATA_SELECTION))
			{
				this.capabilities.add((Object)INAServerCapability.RETURNED_DATA_SELECTION);
			}
			if (this.getConnection().supportsServerCapability(INAServerCapability.CAPABILITY_MDS_EXPRESSION))
			{
				this.capabilities.add((Object)INAServerCapability.CAPABILITY_MDS_EXPRESSION);
			}
			if (this.getConnection().supportsServerCapability(INAServerCapability.EXCEPTION_AGGREGATION_DIMS_AND_FORMULAS))
			{
				this.capabilities.add((Object)
                    INAServerCapability.EXCEPTION_AGGREGATION_DIMS_AND_FORMULAS);
			}
			// The property defaults to false, so when it is absent the capability is added
			// whenever the server supports it.
			if (this.getConnection().supportsServerCapability(INAServerCapability.IGNORE_UNIT_VALUE_IN_AGGREGATION)
				&& !resultSetRequest2.queryView.getApplication().getProperties()
					.getBooleanValue("RETAIN_UNIT_OF_NULL_HANA", false))
			{
				this.capabilities.add((Object)INAServerCapability.IGNORE_UNIT_VALUE_IN_AGGREGATION);
			}
			// This property defaults to true, so the capability is added only when the property is
			// explicitly set to false and the server supports it.
			if (this.getConnection().supportsServerCapability(INAServerCapability.IGNORE_UNIT_OF_ZERO_VALUE_IN_AGGREGATION)
				&& !resultSetRequest2.queryView.getApplication().getProperties()
					.getBooleanValue("RETAIN_UNIT_OF_ZERO_HANA", true))
			{
				this.capabilities.add((Object)
                    INAServerCapability.IGNORE_UNIT_OF_ZERO_VALUE_IN_AGGREGATION);
			}
			// Null-as-smallest support also enables extended sort, so both are added together.
			if (this.getConnection().supportsServerCapability(INAServerCapability.CAPABILITY_SORT_NULL_AS_SMALLEST))
			{
				this.capabilities.add((Object)INAServerCapability.CAPABILITY_SORT_NULL_AS_SMALLEST);
				this.capabilities.add((Object)
                    INAServerCapability.CAPABILITY_SUPPORT_EXTENDED_SORT);
			}
		}

		[LineNumberTable(105)]
		public override IJsonObject getResponseJson()
		{
			// A fresh cancellation handler is used, so this path cannot be cancelled through a
			// handler from outside.
			return this.getJSONResponse(new ExecutionCancellationHandler());
		}

		[LineNumberTable(156)]
		internal override IJsonObject getRequestJson()
		{
			ResultSetRequest resultSetRequest = this;
			return this.getQueryJson(this.queryView);
		}

		internal override bool breakOnError()
		{
			return false;
		}

		[LineNumberTable(new byte[] { 116, 103, 109 })]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resou"
			+ "rce/impl/ina/queryview/INAQueryView;>;")]
		internal override List getCancellableInstanceIds()
		{
			ResultSetRequest resultSetRequest = this;
			// The list always holds exactly one element, the stored query view.
			ArrayList arrayList = new ArrayList(1);
			arrayList.add((Object)this.queryView);
			return (List)arrayList;
		}

		protected internal INAQueryView queryView
		{
			[HideFromJava]
			get
			{
				return this.queryViewValue;
			}
			internal set
			{
				this.queryViewValue = value;
			}
		}

		protected internal INARsDetailAccess context
		{
			[HideFromJava]
			get
			{
				return this.contextValue;
			}
			internal set
			{
				this.contextValue = value;
			}
		}
	}
}
