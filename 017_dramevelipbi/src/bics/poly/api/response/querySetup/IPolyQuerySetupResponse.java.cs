/*
 * Answers a query setup by producing its parts on request: measure setup, dimensions, selection
 * components, drill paths, variables and metadata, plus the query capabilities. Methods that take
 * an IPolyQueryId refer to that query. newSelectionSpaceComponents and newMetaData take only a
 * factory. Generic type parameters tie the results together. The DimensionT returned by
 * newDimensions is the type newDrillPaths accepts. Each method that takes a factory returns the
 * type that factory builds.
 */
namespace dramevel.ip.bi.bics.poly.api.response.querySetup
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	[Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;>Ljava/lang/Object;")]
	public interface IPolyQuerySetupResponse
	{
		/// <summary>
		/// The returned setup uses the same MeasureT as this response, according to the Signature.
		/// </summary>
		[Signature("(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;)Lcom/sap/ip/bi/bics/poly/api/response/querySetup/IPolyMeasureSetupResponse<TMeasureT;>;")]
		dramevel.ip.bi.bics.poly.api.response.querySetup.IPolyMeasureSetupResponse newMeasureSetup(dramevel.ip.bi.bics.poly.api.query.IPolyQueryId ipqi);

		[Signature("(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;)Ljava/util/List<+TDimensionT;>;")]
		java.util.List newDimensions(dramevel.ip.bi.bics.poly.api.query.IPolyQueryId ipqi);

		/// <summary>
		/// Unlike newSelectionSpaceComponents below, this variant is scoped by a query id. Both
		/// return lists of whatever SelectionT the given factory builds.
		/// </summary>
		[Signature("<SelectionT::Lcom/sap/ip/bi/bics/poly/api/query/IPolySelectionComponent;>(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/api/factory/IPolySelectionComponentFactory<TSelectionT;>;)Ljava/util/List<TSelectionT;>;")]
		java.util.List newSelectionComponents(dramevel.ip.bi.bics.poly.api.query.IPolyQueryId ipqi, dramevel.ip.bi.bics.poly.api.factory.IPolySelectionComponentFactory ipscf);

		[Signature("<SelectionT::Lcom/sap/ip/bi/bics/poly/api/query/IPolySelectionComponent;>(Lcom/sap/ip/bi/bics/poly/api/factory/IPolySelectionComponentFactory<TSelectionT;>;)Ljava/util/List<TSelectionT;>;")]
		java.util.List newSelectionSpaceComponents(dramevel.ip.bi.bics.poly.api.factory.IPolySelectionComponentFactory ipscf);

		/// <summary>
		/// According to the Signature, the List argument holds DimensionT elements, the same type
		/// newDimensions returns. A caller can therefore pass dimensions obtained there. The
		/// factory is parameterised over both DimensionT and DrillPathT, and the result lists
		/// DrillPathT subtypes.
		/// </summary>
		[Signature("<DrillPathT::Lcom/sap/ip/bi/bics/poly/api/response/querySetup/drillPath/IPolyDrillPath;>(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyDrillPathFactory<TDimensionT;TDrillPathT;>;Ljava/util/List<+TDimensionT;>;)Ljava/util/List<+TDrillPathT;>;")]
		java.util.List newDrillPaths(dramevel.ip.bi.bics.poly.api.query.IPolyQueryId ipqi, dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyDrillPathFactory ipdpf, java.util.List l);

		[Signature("<T::Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyVariableFactory<TT;>;)Ljava/util/List<+TT;>;")]
		java.util.List newVariables(dramevel.ip.bi.bics.poly.api.query.IPolyQueryId ipqi, dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyVariableFactory ipvf);

		/// <summary>
		/// An overload of newVariables that also takes a list of IPolyDimension subtypes. Otherwise
		/// it shares the query id and factory parameters, and the element type T of its result,
		/// with the other overload.
		/// </summary>
		[Signature("<T::Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyVariableFactory<TT;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;>;)Ljava/util/List<+TT;>;")]
		java.util.List newVariables(dramevel.ip.bi.bics.poly.api.query.IPolyQueryId ipqi, dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyVariableFactory ipvf, java.util.List l);

		[Signature("<MetaDataT::Lcom/sap/ip/bi/bics/poly/api/response/querySetup/IPolyQueryMetaData;>(Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyMetaDataFactory<TMetaDataT;>;)TMetaDataT;")]
		dramevel.ip.bi.bics.poly.api.response.querySetup.IPolyQueryMetaData newMetaData(dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyMetaDataFactory ipmdf);

		dramevel.ip.bi.bics.poly.api.capabilities.query.IPolyCapabilitiesFromQuery getQueryCapabilities();
	}

}
