/*
 * Third step of result set building: turns the tuples of a PolyAxisMapList, the type
 * IPipeTupleCollectionFactory returns, into a list of data cells of type T.
 */
namespace dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory {
    
    using System;
    
    
    [global::IKVM.Attributes.SignatureAttribute("<T::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>Ljava/lang/Object;")]
    public interface IPipeDataCellListFactory {
        
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxisMapList<+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;>;)Ljava/util/List<TT;>;")]
        global::java.util.List newDataCellList(global::dramevel.ip.bi.bics.poly.api.util.PolyAxisMapList paml);
    }
}
