/*
 * Measure that lives in one query view and is not blended: the constructor hands every argument to
 * the base class, the query id is taken from the view's info provider, and each data cell it
 * creates wraps this measure as a pre-existing one.
 */
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell;
using dramevel.ip.bi.bics.poly.provider.obj.measure.unit;
using dramevel.ip.bi.bics.poly.provider.qv;
using dramevel.ip.bi.bics.poly.provider.type;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure {
	[IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/poly/provider/obj/measure/AbstractMokuMeasureClassic<Lcom/sap/ip/bi/bics/poly/provider/qv/MokuQueryView;Lcom/sap/ip/bi/bics/poly/provider/obj/measure/qvDataCell/MokuDataCellForPreExistingMeasure;>;Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasureNotBlended;")]
	public class MokuMeasureNotBlended : AbstractMokuMeasureClassic, IMokuMeasureNotBlended {
	  public MokuMeasureNotBlended(MokuQueryView queryView, string key, string displayKey, string text, string internalId, MokuValueType valueType, MokuAggregationType measureAggregationType, IMokuUnitDefinition unit) : base(queryView, key, displayKey, text, internalId, valueType, measureAggregationType, unit) {
	  }

	  public override IPolyQueryId getQueryId() {
		// The cast assumes the base holds a MokuQueryView; any other view type makes it throw
		// InvalidCastException.
		return ((MokuQueryView)getQueryView()).getInfoProvider();
	  }

	  protected internal override IMokuDataCell createDataCell() {
		return new MokuDataCellForPreExistingMeasure(this);
	  }
	}

}
