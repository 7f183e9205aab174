/*
 * Converts parsed JSON responses into model objects. Each method takes an IJsonObject and, where
 * the result type is generic, a supplied factory that fixes the concrete class. This interface
 * reads the JSON while the factory constructs the objects. Measure reading is staged:
 * newMeasureStructureProperties and newMeasureProperties produce two inputs that newMeasures then
 * takes alongside the measure and unit factories.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.api
{
	public interface IInaResponseFactory {
		 
		/// <summary>
		/// DimensionT and AttributeT come from the supplied IConnDimensionFactory, so the returned
		/// list holds whatever dimension class that factory builds.
		/// </summary>
		[IKVM.Attributes.Signature("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;>(Lcom/sap/ip/bi/bics/json/api/IJsonObject;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnDimensionFactory<TDimensionT;TAttributeT;>;)Ljava/util/List<+TDimensionT;>;")]
		java.util.List newDimensions(dramevel.ip.bi.bics.json.api.IJsonObject ijo, dramevel.ip.bi.bics.poly.conn.api.factory.IConnDimensionFactory icdf);

		 
		/// <summary>
		/// Its result is the second argument of newMeasures and carries the measure structure's
		/// presentations and hierarchies.
		/// </summary>
		dramevel.ip.bi.bics.poly.ina.res.api.IInaMeasureStructureProperties newMeasureStructureProperties(dramevel.ip.bi.bics.json.api.IJsonObject ijo, dramevel.ip.bi.bics.poly.api.factory.IPolyInfoObjectAncillaryFactory ipioaf);

		 
		[IKVM.Attributes.Signature("<VariableT::Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>(Lcom/sap/ip/bi/bics/json/api/IJsonObject;Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyVariableFactory<TVariableT;>;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnDimensionFactory<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;>;)Ljava/util/List<+TVariableT;>;")]
		java.util.List newVariables(dramevel.ip.bi.bics.json.api.IJsonObject ijo, dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyVariableFactory ipvf, dramevel.ip.bi.bics.poly.conn.api.factory.IConnDimensionFactory icdf);

		 
		[IKVM.Attributes.Signature("<VariableT::Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>(Lcom/sap/ip/bi/bics/json/api/IJsonObject;Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyVariableFactory<TVariableT;>;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnDimensionFactory<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;>;)Ljava/util/List<+TVariableT;>;")]
		java.util.List newVariables(dramevel.ip.bi.bics.json.api.IJsonObject ijo, dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyVariableFactory ipvf, dramevel.ip.bi.bics.poly.conn.api.factory.IConnDimensionFactory icdf, java.util.List l);

		 
		[IKVM.Attributes.Signature("<SelectionT::Lcom/sap/ip/bi/bics/poly/api/query/IPolySelectionComponent;>(Lcom/sap/ip/bi/bics/json/api/IJsonObject;Lcom/sap/ip/bi/bics/poly/api/factory/IPolySelectionComponentFactory<TSelectionT;>;)Ljava/util/List<TSelectionT;>;")]
		java.util.List newSelectionComponentsFromDynamicFilter(dramevel.ip.bi.bics.json.api.IJsonObject ijo, dramevel.ip.bi.bics.poly.api.factory.IPolySelectionComponentFactory ipscf);

		 
		/// <summary>
		/// Gives the per-measure properties collection that newMeasures takes as its third
		/// argument.
		/// </summary>
		dramevel.ip.bi.bics.poly.ina.res.api.IInaMeasurePropertiesCollection newMeasureProperties(dramevel.ip.bi.bics.json.api.IJsonObject ijo);

		 
		[IKVM.Attributes.Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;>(Lcom/sap/ip/bi/bics/json/api/IJsonObject;Lcom/sap/ip/bi/bics/poly/ina/res/api/IInaMeasureStructureProperties;Lcom/sap/ip/bi/bics/poly/ina/res/api/IInaMeasurePropertiesCollection;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMeasureFactory<TMeasureT;>;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnUnitFactory;)Lcom/sap/ip/bi/bics/poly/api/response/querySetup/IPolyMeasuresAndCapabilities<TMeasureT;>;")]
		dramevel.ip.bi.bics.poly.api.response.querySetup.IPolyMeasuresAndCapabilities newMeasures(dramevel.ip.bi.bics.json.api.IJsonObject ijo, dramevel.ip.bi.bics.poly.ina.res.api.IInaMeasureStructureProperties iimsp, dramevel.ip.bi.bics.poly.ina.res.api.IInaMeasurePropertiesCollection iimpc, dramevel.ip.bi.bics.poly.conn.api.factory.IConnMeasureFactory icmf, dramevel.ip.bi.bics.poly.conn.api.factory.IConnUnitFactory icuf);

		 
		/// <summary>
		/// Takes a logger factory besides the JSON and returns an IJsonObject, so its result can be
		/// passed into the other methods here.
		/// </summary>
		dramevel.ip.bi.bics.json.api.IJsonObject ifFailuresThrowExceptionElseReturn(dramevel.ip.bi.bics.json.api.IJsonObject ijo, dramevel.ip.bi.bics.poly.api.logging.IPolyLoggerFactory iplf);

		 
		/// <summary>
		/// A string argument accompanies the JSON. newResultResponseWithDimensionId takes the same
		/// inputs and returns a response type that also has a dimension id.
		/// </summary>
		dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse newResultResponse(dramevel.ip.bi.bics.json.api.IJsonObject ijo, string s);

		 
		dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponseWithDimensionId newResultResponseWithDimensionId(dramevel.ip.bi.bics.json.api.IJsonObject ijo, string s);

		 
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/json/api/IJsonObject;Lcom/sap/ip/bi/bics/poly/api/logging/IPolyLoggerFactory;)Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
		java.util.Set newCapabilities(dramevel.ip.bi.bics.json.api.IJsonObject ijo, dramevel.ip.bi.bics.poly.api.logging.IPolyLoggerFactory iplf);

		 
		[IKVM.Attributes.Signature("<SelectionT::Lcom/sap/ip/bi/bics/poly/api/query/IPolySelectionComponent;>(Lcom/sap/ip/bi/bics/json/api/IJsonObject;Lcom/sap/ip/bi/bics/poly/api/factory/IPolySelectionComponentFactory<TSelectionT;>;)Ljava/util/List<TSelectionT;>;")]
		java.util.List newSelectionComponentsFromFixedFilters(dramevel.ip.bi.bics.json.api.IJsonObject ijo, dramevel.ip.bi.bics.poly.api.factory.IPolySelectionComponentFactory ipscf);

		 
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/json/api/IJsonObject;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/member/measure/runtime/formula/operator/PolyFormulaOperatorType;>;")]
		java.util.List newFormulaOperators(dramevel.ip.bi.bics.json.api.IJsonObject ijo);
	}
}
