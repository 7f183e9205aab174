/*
 * Describes measures placed on a result axis: which PolyAxis holds them, their index on that axis,
 * the measures themselves, and where a given measure sits within that structure.
 */
namespace dramevel.ip.bi.bics.poly.pipe.api.response {
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.pipe.api.response.IPipeMeasurePositioning" })]
    public interface IPipeMeasurePositionOnAxis : IPipeMeasurePositioning {
        
        global::dramevel.ip.bi.bics.poly.api.util.PolyAxis getAxis();
        
        int getIndexOnAxis();
        
        // The wildcard in the signature lets callers read entries as IPolyMeasure, but not add to
        // the list through this type.
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;>;")]
        global::java.util.List getMeasures();
        
        int getIndexOfMeasureInStructure(global::dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure ipm);
    }
}
