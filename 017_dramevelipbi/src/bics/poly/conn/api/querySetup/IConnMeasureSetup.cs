/*
 * Declares the measure part of query setup, which IConnQuerySetup.newMeasureSetup returns.
 * Measures and the measure structure are built through factories the caller supplies, so the
 * caller chooses the concrete types.
 */
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.api.factory.additionalObjects;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.response.querySetup;
using dramevel.ip.bi.bics.poly.conn.api.factory;

namespace dramevel.ip.bi.bics.poly.conn.api.querySetup {
	public interface IConnMeasureSetup {

		/// <summary>
		/// Uses the measure factory and the unit factory together; in the Java form the result is
		/// typed by the factory's MeasureT.
		/// </summary>
		[Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;>(Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMeasureFactory<TMeasureT;>;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnUnitFactory;)Lcom/sap/ip/bi/bics/poly/api/response/querySetup/IPolyMeasuresAndCapabilities<TMeasureT;>;")]
		IPolyMeasuresAndCapabilities newMeasuresAndCapabilities(IConnMeasureFactory icmf, IConnUnitFactory icuf);

		/// <summary>
		/// Builds the structure through the structure factory, with the ancillary factory passed
		/// alongside; the result has the structure factory's MeasureStructureT type.
		/// </summary>
		[Signature("<MeasureStructureT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyMeasureStructure;>(Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyMeasureStructureFactory<TMeasureStructureT;>;Lcom/sap/ip/bi/bics/poly/api/factory/IPolyInfoObjectAncillaryFactory;)TMeasureStructureT;")]
		IPolyMeasureStructure newMeasureStructure(IPolyMeasureStructureFactory ipmsf, IPolyInfoObjectAncillaryFactory ipioaf);
		
	}
}
