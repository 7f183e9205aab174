/*
 * Declares a provider-side measure that is at once a query-view and selector structure member, a
 * filterable and drillable member, and a poly API measure. It is linked to its query view, data
 * cell, unit definition and measure structure.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure
{
	public interface IMokuMeasure :
		dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember,
		dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructureMember,
		dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember,
		dramevel.ip.bi.bics.poly.provider.obj.member.IMokuDrillableMember,
		dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure
	{
		dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView getQueryView();
		dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell.IMokuDataCell getDataCell();
		dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure getPolyMeasure();
		dramevel.ip.bi.bics.poly.provider.obj.measure.unit.IMokuUnitDefinition getUnitDefinition();
		dramevel.ip.bi.bics.poly.provider.obj.measure.structure.IMokuMeasureStructure getPolyInfoObject();
	}
}
