/*
 * Declares how a connection describes a query: its dimensions, hierarchies, selection components,
 * metadata, capabilities, variables and a measure setup. Each builder takes a factory from the
 * caller and, in the Java form, returns that factory's type, so the connection fills the caller's
 * objects without knowing their classes. Most methods take the IPolyQueryId of the query, but
 * newSelectionSpaceComponents, newMetaData and newQueryCapabilities do not. newHierarchies and the
 * longer newVariables also take a list of dimensions, of the kind newDimensions returns.
 */
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.bics.poly.api.capabilities.query;
using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.api.factory.additionalObjects;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.member;
using dramevel.ip.bi.bics.poly.api.query.variable;
using dramevel.ip.bi.bics.poly.api.response.querySetup;
using dramevel.ip.bi.bics.poly.api.response.querySetup.drillPath;
using dramevel.ip.bi.bics.poly.conn.api.factory;

namespace dramevel.ip.bi.bics.poly.conn.api.querySetup {
	public interface IConnQuerySetup {

		/// <summary>
		/// Returns drill paths built by the drill-path factory for the given dimensions; the
		/// factory, the input list and the output share the Java types DimensionT and DrillPathT.
		/// </summary>
		[Signature("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;DrillPathT::Lcom/sap/ip/bi/bics/poly/api/response/querySetup/drillPath/IPolyDrillPath;>(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyDrillPathFactory<TDimensionT;TDrillPathT;>;Ljava/util/List<+TDimensionT;>;)Ljava/util/List<+TDrillPathT;>;")]
		List newHierarchies(IPolyQueryId ipqi, IPolyDrillPathFactory ipdpf, List l);

		/// <summary>
		/// The dimension factory is typed by both a dimension type and an attribute type; the
		/// returned list holds its DimensionT.
		/// </summary>
		[Signature("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;>(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnDimensionFactory<TDimensionT;TAttributeT;>;)Ljava/util/List<+TDimensionT;>;")]
		List newDimensions(IPolyQueryId ipqi, IConnDimensionFactory icdf);

		/// <summary>
		/// Both selection builders return a list of the factory's SelectionT; only this one is tied
		/// to a query id.
		/// </summary>
		[Signature("<SelectionT::Lcom/sap/ip/bi/bics/poly/api/query/IPolySelectionComponent;>(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/api/factory/IPolySelectionComponentFactory<TSelectionT;>;)Ljava/util/List<TSelectionT;>;")]
		List newSelectionComponents(IPolyQueryId ipqi, IPolySelectionComponentFactory ipscf);

		/// <summary>
		/// Builds the selection-space components, with no query id.
		/// </summary>
		[Signature("<SelectionT::Lcom/sap/ip/bi/bics/poly/api/query/IPolySelectionComponent;>(Lcom/sap/ip/bi/bics/poly/api/factory/IPolySelectionComponentFactory<TSelectionT;>;)Ljava/util/List<TSelectionT;>;")]
		List newSelectionSpaceComponents(IPolySelectionComponentFactory ipscf);

		/// <summary>
		/// Builds the query metadata through the caller's factory and returns that factory's
		/// MetaDataT.
		/// </summary>
		[Signature("<MetaDataT::Lcom/sap/ip/bi/bics/poly/api/response/querySetup/IPolyQueryMetaData;>(Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyMetaDataFactory<TMetaDataT;>;)TMetaDataT;")]
		IPolyQueryMetaData newMetaData(IPolyMetaDataFactory ipmdf);

		/// <summary>
		/// Returns the measure-side setup object, whose two methods then build the measures and the
		/// measure structure.
		/// </summary>
		IConnMeasureSetup newMeasureSetup(IPolyQueryId ipqi, IPolyInfoObjectAncillaryFactory ipioaf);
		
		/// <summary>
		/// Takes no arguments and reports the capabilities as IPolyCapabilitiesFromQuery.
		/// </summary>
		IPolyCapabilitiesFromQuery newQueryCapabilities();
		
		/// <summary>
		/// Variables come from the variable factory; the dimension factory is typed with wildcards,
		/// so any dimension and attribute subtypes fit.
		/// </summary>
		[Signature("<T::Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyVariableFactory<TT;>;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnDimensionFactory<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;>;)Ljava/util/List<+TT;>;")]
		List newVariables(IPolyQueryId ipqi, IPolyVariableFactory ipvf, IConnDimensionFactory icdf);

		/// <summary>
		/// Takes the shorter overload's arguments plus a list of IPolyDimension or its subtypes,
		/// such as the list from newDimensions.
		/// </summary>
		[Signature("<T::Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyVariableFactory<TT;>;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnDimensionFactory<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;>;)Ljava/util/List<+TT;>;")]
		List newVariables(IPolyQueryId ipqi, IPolyVariableFactory ipvf, IConnDimensionFactory icdf, List l);
		
	}
}
