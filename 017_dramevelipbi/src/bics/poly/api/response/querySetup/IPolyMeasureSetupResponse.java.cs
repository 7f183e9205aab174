/*
 * Builds the measure setup for the measure type MeasureT. newMeasuresAndCapabilities returns the
 * measures together with their capabilities. newMeasureStructure hands creation to the factory
 * passed in. Its generic signature makes the returned structure the same MeasureStructureT type
 * that this factory produces.
 */
namespace dramevel.ip.bi.bics.poly.api.response.querySetup
{ 
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	[Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;>Ljava/lang/Object;")]
	public interface IPolyMeasureSetupResponse
	{
		[Signature("()Lcom/sap/ip/bi/bics/poly/api/response/querySetup/IPolyMeasuresAndCapabilities<TMeasureT;>;")]
		dramevel.ip.bi.bics.poly.api.response.querySetup.IPolyMeasuresAndCapabilities newMeasuresAndCapabilities();

		[Signature("<MeasureStructureT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyMeasureStructure;>(Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyMeasureStructureFactory<TMeasureStructureT;>;)TMeasureStructureT;")]
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyMeasureStructure newMeasureStructure(dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyMeasureStructureFactory ipmsf);
	}

}
