/*
 * A measure positioning that reports a single measure, the one returned by
 * getSingleMeasureInBackgroundFilter.
 */
namespace dramevel.ip.bi.bics.poly.pipe.api.response {
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.pipe.api.response.IPipeMeasurePositioning" })]
    public interface IPipeMeasurePositionSingleBackgroundFilter : IPipeMeasurePositioning {
        
        global::dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure getSingleMeasureInBackgroundFilter();
    }
}
