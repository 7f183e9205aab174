/*
 * Looks up a dimension by the string s and returns it as DimensionT, the same dimension type that
 * result set and member collection factories are built on.
 */
namespace dramevel.ip.bi.bics.poly.pipe.api.response {
    
    using System;
    
    
    [global::IKVM.Attributes.SignatureAttribute("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;>Ljava/lang/Object;")]
    public interface IPipeDimensionContainer {
        
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;)TDimensionT;")]
        global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension getDimension(string s);
    }
}
