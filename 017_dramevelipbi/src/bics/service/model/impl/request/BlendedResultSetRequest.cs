/*
 * Builds the JSON request for a blended query view's result set. getRequestJson wraps the
 * capabilities, the data source and a definition under a key taken from getType(), and adds a
 * Description. The definition comes from getBlendedQueryDefinition, which takes the view's query
 * definition, drops its filter and variable sections, and attaches a result-set feature request.
 * The constructor adds the cube blending structure members capability, so that capability appears
 * in the Capabilities that getRequestJson writes.
 */
namespace dramevel.ip.bi.bics.service.model.impl.request
{
	using java.lang;
	using dramevel.ip.bi.bics.json.api;
	using dramevel.ip.bi.bics.service.connection.ina.impl;
	using System.Runtime.CompilerServices;
	
	public class BlendedResultSetRequest : ResultSetRequest
	{
		#pragma warning disable 109
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public new static void InitKVM()
		{
		}
		#pragma warning restore 109

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private IJsonObject getBlendedQueryDefinition(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INABlendedQueryView queryView)
		{
			BlendedResultSetRequest self = this;
			dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INAQvBlendSpecification blendSpecification = queryView.getBlendSpecification();
			java.util.Collection blendedCharacteristics = blendSpecification.getMappedCharacteristics(blendSpecification.getPrimarySource(), true);
			blendedCharacteristics.removeAll(queryView.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS).getCharacteristics());
			blendedCharacteristics.removeAll(queryView.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS).getCharacteristics());
			IJsonObject queryDefinition = queryView.getQueryDefinitionJson(context, dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView.DataSourceRequestPurpose.RESULT_SET);
			// These three sections are removed by key from the definition built for the RESULT_SET
			// purpose, and nothing later in this method adds them back.
			queryDefinition.remove("DynamicFilter");
			queryDefinition.remove("FixedFilter");
			queryDefinition.remove("Variables");
			IJsonObject resutSetRequestJson = this.getResultSetFeatureRequestJson();
			// UseDefaultAttributeKey is forced to false, and MaxResultRecords caps the returned
			// rows at the view's result-set size limit.
			resutSetRequestJson.put("UseDefaultAttributeKey", false);
			resutSetRequestJson.put("MaxResultRecords", self.queryView.getResultSetSizeLimit());
			queryDefinition.put("ResultSetFeatureRequest", resutSetRequestJson);
			return queryDefinition;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BlendedResultSetRequest(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INABlendedQueryView queryView, dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INARsDetailAccess context) : base(queryView, context)
		{
			this.capabilities.add(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAServerCapability.CUBE_BLENDING_STRUCTURE_MEMBERS);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override IJsonObject getRequestJson()
		{
			BlendedResultSetRequest self = this;
			IJsonObject request = JsonService.newJsonObject();
			IJsonObject requestJson = JsonService.newJsonObject();
			requestJson.put("Capabilities", this.getCapabilitiesJson());
			requestJson.put("DataSource", this.queryView.getDataSourceJson(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView.DataSourceRequestPurpose.RESULT_SET));
			// The cast assumes queryView still holds the blended view passed to the constructor;
			// any other view type would throw InvalidCastException here.
			requestJson.put("Definition", this.getBlendedQueryDefinition(((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INABlendedQueryView) self.queryView)));
			request.put(this.getType().getValue(), requestJson);
			// Description uses the .NET runtime type name, so a subclass reports its own name
			// instead of BlendedResultSetRequest.
			request.put("Description", this.GetType().Name);
			return request;
		}
	}
}
