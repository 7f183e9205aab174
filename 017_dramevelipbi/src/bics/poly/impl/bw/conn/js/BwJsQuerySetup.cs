/*
 * Builds query setup objects from one JSON query setup response, held for the object's lifetime.
 * Most methods pass that response, together with the factory the caller supplies, to the response
 * factory obtained from the shared factory service and return what it builds. Metadata goes
 * through a BwJsMetaDataFactory, and the measure setup also wraps the connection. Hierarchies and
 * selection space components are not read from the response and always come back empty.
 */
namespace dramevel.ip.bi.bics.poly.impl.bw.conn.js
{
	using System.Runtime.CompilerServices;
	using global::java.lang;
	using global::java.util;
	using global::dramevel.ip.bi.bics.json.api;
	using global::dramevel.ip.bi.bics.poly.api.capabilities.query;
	using global::dramevel.ip.bi.bics.poly.api.factory;
	using global::dramevel.ip.bi.bics.poly.api.factory.additionalObjects;
	using global::dramevel.ip.bi.bics.poly.api.query;
	using global::dramevel.ip.bi.bics.poly.api.response.querySetup;
	using global::dramevel.ip.bi.bics.poly.conn.api.factory;
	using global::dramevel.ip.bi.bics.poly.conn.api.querySetup;
	using global::dramevel.ip.bi.bics.poly.ina.res.@api;
	using global::dramevel.ip.bi.bics.poly.ina.res.impl.service;
	using global::IKVM.Attributes;

	[Implements(new string[] { "dramevel.ip.bi.bics.poly.conn.api.querySetup.IConnQuerySetup" })]
	public class BwJsQuerySetup : Object, IConnQuerySetup
	{
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(85)]
		private IInaResponseFactory getFactory()
		{
			return InaResponseFactoryService.INSTANCE.getFactory();
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 175, 104, 103, 103 })]
		public BwJsQuerySetup(BwJsConnection connection, IJsonObject querySetupResponse)
		{
			this.connection = connection;
			this.querySetupResponse = querySetupResponse;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(40), Signature("<MetaDataT::Lcom/sap/ip/bi/bics/poly/api/response/querySetup/IPolyQueryMetaData;>(Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyMetaDataFactory<TMetaDataT;>;)TMetaDataT;")]
		public virtual IPolyQueryMetaData newMetaData(IPolyMetaDataFactory metaDataFactory)
		{
			return new BwJsMetaDataFactory(querySetupResponse).newMetaData(metaDataFactory);
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(45), Signature("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;DrillPathT::Lcom/sap/ip/bi/bics/poly/api/response/querySetup/drillPath/IPolyDrillPath;>(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyDrillPathFactory<TDimensionT;TDrillPathT;>;Ljava/util/List<+TDimensionT;>;)Ljava/util/List<+TDrillPathT;>;")]
		public virtual List newHierarchies(IPolyQueryId queryId, IPolyDrillPathFactory drillPathFactory, List dimensions)
		{
			return Collections.emptyList();
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(50), Signature("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;>(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnDimensionFactory<TDimensionT;TAttributeT;>;)Ljava/util/List<+TDimensionT;>;")]
		public virtual List newDimensions(IPolyQueryId queryId, IConnDimensionFactory dimensionFactory)
		{
			return getFactory().newDimensions(querySetupResponse, dimensionFactory);
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 5, 115 })]
		public virtual IConnMeasureSetup newMeasureSetup(IPolyQueryId queryId, IPolyInfoObjectAncillaryFactory ancillaryFactory)
		{
			IInaMeasureStructureProperties iinaMeasureStructureProperties = getFactory().newMeasureStructureProperties(querySetupResponse, ancillaryFactory);
			return new BwJsConnectionMeasureSetup(connection, iinaMeasureStructureProperties, querySetupResponse, queryId);
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(61)]
		public virtual IPolyCapabilitiesFromQuery newQueryCapabilities()
		{
			return BwJsCapabilitiesFromQuery.INSTANCE;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(66), Signature("<T::Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyVariableFactory<TT;>;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnDimensionFactory<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;>;)Ljava/util/List<+TT;>;")]
		public virtual List newVariables(IPolyQueryId queryId, IPolyVariableFactory variableFactory, IConnDimensionFactory dimensionFactory)
		{
			return getFactory().newVariables(querySetupResponse, variableFactory, dimensionFactory);
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(71), Signature("<T::Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyVariableFactory<TT;>;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnDimensionFactory<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;>;)Ljava/util/List<+TT;>;")]
		public virtual List newVariables(IPolyQueryId queryId, IPolyVariableFactory variableFactory, IConnDimensionFactory dimensionFactory, List dimensions)
		{
			return getFactory().newVariables(querySetupResponse, variableFactory, dimensionFactory, dimensions);
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(76), Signature("<SelectionT::Lcom/sap/ip/bi/bics/poly/api/query/IPolySelectionComponent;>(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/api/factory/IPolySelectionComponentFactory<TSelectionT;>;)Ljava/util/List<TSelectionT;>;")]
		public virtual List newSelectionComponents(IPolyQueryId queryId, IPolySelectionComponentFactory selectionComponentFactory)
		{
			return getFactory().newSelectionComponentsFromDynamicFilter(querySetupResponse, selectionComponentFactory);
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(81), Signature("<SelectionT::Lcom/sap/ip/bi/bics/poly/api/query/IPolySelectionComponent;>(Lcom/sap/ip/bi/bics/poly/api/factory/IPolySelectionComponentFactory<TSelectionT;>;)Ljava/util/List<TSelectionT;>;")]
		public virtual List newSelectionSpaceComponents(IPolySelectionComponentFactory selectionComponentFactory)
		{
			return Collections.emptyList();
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private BwJsConnection connection;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IJsonObject querySetupResponse;
	}
}
