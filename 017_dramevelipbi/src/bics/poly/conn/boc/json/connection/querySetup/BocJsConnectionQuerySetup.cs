/*
 * Builds the query setup parts of a connection from a single query setup JSON response and the
 * model detail it was created with. Metadata comes from a new BocJsMetaDataFactory, while
 * dimensions, measure structure properties, variables and fixed-filter selection components are
 * parsed by the shared INA response factory. Capabilities are derived from the model detail alone.
 * Hierarchies, selection components and the four-argument variable overload yield empty lists. No
 * state changes after construction, so methods may be called in any order, and each call builds
 * new objects instead of reusing earlier results.
 */
using System;

namespace dramevel.ip.bi.bics.poly.conn.boc.json.connection.querySetup
{

	using BocJsConnection = dramevel.ip.bi.bics.poly.conn.boc.json.connection.BocJsConnection;
	using BocJsMetaDataFactory = dramevel.ip.bi.bics.poly.conn.boc.json.response.querySetup.metaData.BocJsMetaDataFactory;
	using BocJsCapabilitiesFromQuery = dramevel.ip.bi.bics.poly.conn.boc.json.response.querySetup.capabilities.BocJsCapabilitiesFromQuery;
	using IPolyCapabilitiesFromQuery = dramevel.ip.bi.bics.poly.api.capabilities.query.IPolyCapabilitiesFromQuery;
	using IPolyQueryId = dramevel.ip.bi.bics.poly.api.query.IPolyQueryId;
	using IPolyQueryMetaData = dramevel.ip.bi.bics.poly.api.response.querySetup.IPolyQueryMetaData;
	using IPolyInfoObjectAncillaryFactory = dramevel.ip.bi.bics.poly.api.factory.IPolyInfoObjectAncillaryFactory;
	using IPolyDrillPathFactory = dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyDrillPathFactory;
	using IPolyMetaDataFactory = dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyMetaDataFactory;
	using IPolySelectionComponentFactory = dramevel.ip.bi.bics.poly.api.factory.IPolySelectionComponentFactory;
	using IPolyVariableFactory = dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyVariableFactory;
	using IConnDimensionFactory = dramevel.ip.bi.bics.poly.conn.api.factory.IConnDimensionFactory;
	using IConnMeasureSetup = dramevel.ip.bi.bics.poly.conn.api.querySetup.IConnMeasureSetup;
	using IConnQuerySetup = dramevel.ip.bi.bics.poly.conn.api.querySetup.IConnQuerySetup;
	using IJsonObject = dramevel.ip.bi.bics.json.api.IJsonObject;
	using IInaMeasureStructureProperties = dramevel.ip.bi.bics.poly.ina.res.api.IInaMeasureStructureProperties;
	using IInaResponseFactory = dramevel.ip.bi.bics.poly.ina.res.api.IInaResponseFactory;
	using InaResponseFactoryService = dramevel.ip.bi.bics.poly.ina.res.impl.service.InaResponseFactoryService;

	public class BocJsConnectionQuerySetup : java.lang.Object, IConnQuerySetup
	{
		/// <summary>
		/// Used only when building the measure setup, which receives this connection together with
		/// the query id.
		/// </summary>
		private readonly BocJsConnection connection;
		private readonly dramevel.ip.bi.bics.poly.boc.sac.api.ISacModelDetail modelDetail;
		/// <summary>
		/// Parsed again on every call; nothing read from it is cached here.
		/// </summary>
		private readonly IJsonObject querySetupResponse;

		public BocJsConnectionQuerySetup(BocJsConnection connection, dramevel.ip.bi.bics.poly.boc.sac.api.ISacModelDetail modelDetail, IJsonObject querySetupResponse)
		{
			this.connection = connection;
			this.modelDetail = modelDetail;
			this.querySetupResponse = querySetupResponse;
		}

		/// <summary>
		/// Looks up the singleton service on every call rather than keeping the factory in a field.
		/// </summary>
		private IInaResponseFactory getFactory()
		{
			return InaResponseFactoryService.INSTANCE.getFactory();
		}

		public virtual IPolyQueryMetaData newMetaData(IPolyMetaDataFactory metaDataFactory)
		{
			// Both the response and the model detail are needed, so metadata goes through its own
			// factory rather than the INA response factory.
			return (new BocJsMetaDataFactory(querySetupResponse, modelDetail)).newMetaData(metaDataFactory);
		}

		/// <summary>
		/// The drill path factory and the dimensions passed in are ignored, so callers always get
		/// an empty list.
		/// </summary>
		public virtual java.util.List newHierarchies(IPolyQueryId queryId, IPolyDrillPathFactory drillPathFactory, java.util.List dimensions)
		{
			return java.util.Collections.emptyList();
		}

		public virtual java.util.List newDimensions(IPolyQueryId queryId, IConnDimensionFactory dimensionFactory)
		{
			return getFactory().newDimensions(querySetupResponse, dimensionFactory);
		}

		/// <summary>
		/// The measure structure properties are parsed from the response first and then wrapped,
		/// with the connection and query id, in a measure setup that later builds the measures from
		/// them.
		/// </summary>
		public virtual IConnMeasureSetup newMeasureSetup(IPolyQueryId queryId, IPolyInfoObjectAncillaryFactory ancillaryFactory)
		{
			IInaMeasureStructureProperties msp = getFactory().newMeasureStructureProperties(querySetupResponse, ancillaryFactory);
			return new BocJsConnectionMeasureSetup(this.connection, msp, queryId);
		}

		/// <summary>
		/// Reads only the model detail; the query setup response plays no part in the capabilities.
		/// </summary>
		public virtual IPolyCapabilitiesFromQuery newQueryCapabilities()
		{
			return BocJsCapabilitiesFromQuery.newInstance(modelDetail);
		}

		/// <summary>
		/// Unlike the four-argument overload below, this one actually parses variables from the
		/// response.
		/// </summary>
		public virtual java.util.List newVariables(IPolyQueryId queryId, IPolyVariableFactory variableFactory, IConnDimensionFactory dimensionFactory)
		{
			return getFactory().newVariables(querySetupResponse, variableFactory, dimensionFactory);
		}

		public virtual java.util.List newVariables(IPolyQueryId queryId, IPolyVariableFactory variableFactory, IConnDimensionFactory dimensionFactory, java.util.List dimensions)
		{
			// the dimensions are not used because this class is only used for an obsolete channel
			return java.util.Collections.emptyList();
		}

		/// <summary>
		/// Always empty; selection components that do exist come only from fixed filters through
		/// newSelectionSpaceComponents.
		/// </summary>
		public virtual java.util.List newSelectionComponents(IPolyQueryId queryId, IPolySelectionComponentFactory selectionComponentFactory)
		{
			return java.util.Collections.emptyList();
		}

		public virtual java.util.List newSelectionSpaceComponents(IPolySelectionComponentFactory selectionComponentFactory)
		{
			return getFactory().newSelectionComponentsFromFixedFilters(querySetupResponse, selectionComponentFactory);
		}
	}

}
