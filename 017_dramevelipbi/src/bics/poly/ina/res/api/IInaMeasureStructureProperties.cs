/*
 * Carries what a response gives about the measure structure: its id, presentations and
 * hierarchies. newMeasureStructure builds the structure through a supplied
 * IPolyMeasureStructureFactory, and its return type is that factory's type parameter T.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.api
{
	public interface IInaMeasureStructureProperties {
		 
		string getId();

		 
		/// <summary>
		/// The attribute type of the presentations is a Java wildcard here, so it is left open.
		/// </summary>
		[IKVM.Attributes.Signature("()Lcom/sap/ip/bi/bics/poly/ina/res/api/IInaAttributesAndPresentationsOfDrillable<*>;")]
		dramevel.ip.bi.bics.poly.ina.res.api.IInaAttributesAndPresentationsOfDrillable getPresentations();

		 
		dramevel.ip.bi.bics.poly.ina.res.api.IInaHierarchiesOfDrillable getHierarchies();

		 
		[IKVM.Attributes.Signature("<T::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyMeasureStructure;>(Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyMeasureStructureFactory<TT;>;)TT;")]
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyMeasureStructure newMeasureStructure(dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyMeasureStructureFactory ipmsf);
	}
}
