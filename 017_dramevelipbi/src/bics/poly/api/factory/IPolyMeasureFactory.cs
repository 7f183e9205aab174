/*
 * Resolves measures by name or from an existing IPolyMeasure. It creates classic measures,
 * pre-existing formulas and measure nodes, which share the same seven leading parameters, and it
 * also provides measure arrays and the measure structure.
 */
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting;
using dramevel.ip.bi.bics.poly.api.types;

namespace dramevel.ip.bi.bics.poly.api.factory
{
	public interface IPolyMeasureFactory
	{
		IPolyMeasure getMeasure(string s);
		IPolyMeasure newClassicMeasure(string s1, string s2, string s3, string s4, PolyValueType pvt, PolyDataCellAggregationType pdcat, IPolyUnitDefinition ipud);
		IPolyMeasure newPreExistingFormula(string s1, string s2, string s3, string s4, PolyValueType pvt, PolyDataCellAggregationType pdcat, IPolyUnitDefinition ipud);
		/// <summary>
		/// Takes the classic-measure arguments plus another IPolyMeasure and an int.
		/// </summary>
		IPolyMeasure newClassicMeasureNode(string s1, string s2, string s3, string s4, PolyValueType pvt, PolyDataCellAggregationType pdcat, IPolyUnitDefinition ipud, IPolyMeasure ipm, int i);
		IPolyMeasure[] newMeasureArray(int i);
		IPolyMeasure getMeasure(IPolyMeasure ipm);
		IPolyMeasureStructure getMeasureStructure();
	}
}
