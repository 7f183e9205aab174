/*
 * Abstract base for an axis tuple of the provider result set. Subclasses supply the result set,
 * the list of tuple elements and destroy, which is the IDestructible release step. The base class
 * only declares the two interfaces and has an empty constructor.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset{

[global::IKVM.Attributes.Implements(new string[] {
    "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple", 
    "dramevel.ip.bi.base.application.base.impl.IDestructible"
    })]
public abstract class ProviderRsAxisTupleBase : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple, global::dramevel.ip.bi.@base.application.@base.impl.IDestructible
{
    
    public abstract global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderResultSet getResultSet();
    
    // The list holds ProviderRsAxisTupleElementBase objects, as the Signature attribute records;
    // ProviderRsAxisTupleDataEntry fills it with one element per axis characteristic.
    [global::IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/resultset/" +
        "ProviderRsAxisTupleElementBase;>;")]
    public abstract global::java.util.List getElements();
    
    // The release step of IDestructible; ProviderRsAxisTupleDataEntry uses it to drop its elements
    // and axis and go back to its constructed state.
    [global::IKVM.Attributes.HideFromReflection()]
    public abstract void destroy();
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(11)]
    public ProviderRsAxisTupleBase() : 
            base() {
    }
}

}
