/*
 * Fills a tree of T values; goUp and goDownLastPut take no position, so the order of calls alone
 * decides where each put lands.
 */
namespace dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.tupleTree {
    
    using System;
    
    [global::IKVM.Attributes.SignatureAttribute("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
    public interface IPipeTreeFiller {
        
        int getDepth();
        
        [global::IKVM.Attributes.SignatureAttribute("(TT;)V")]
        void put(object o);
        
        void goUp();
        
        void goDownLastPut();
    }
}
