/*
 * Builds an InA result set request from a poly result set request. The constructor hands the base
 * request the RESULTSET type, the capabilities, the primary query of the request's query
 * composition and the client info. newLayout then collects the dynamic filters, the fixed filters,
 * the variables from newVariables and a measure structure, and passes them to InaLayout along with
 * the capabilities and the request. Both filter conversions use the selection capability of the
 * stored IInaCapability. getPolyVariables hands the base class the request's own variables.
 */
namespace dramevel{namespace ip{namespace bi{namespace bics{namespace poly{namespace ina{namespace req{namespace impl{namespace @object{

[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
internal sealed class InaRequestResultSet : global::dramevel.ip.bi.bics.poly.ina.req.impl.@object.AbstractInaBaseRequest
{
    /// <summary>
    /// The poly request that newLayout reads for layout, measures and filters, and that
    /// getPolyVariables reads for variables.
    /// </summary>
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
    private global::dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest resultRequest;
    
    /// <summary>
    /// Gives the selection capability used by both filter conversions and is passed on unchanged to
    /// InaLayout.
    /// </summary>
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
    private global::dramevel.ip.bi.bics.poly.ina.req.api.IInaCapability inaCapability;
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] { 
    159, 188, 102, 136
    })]
    [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyFilterList;>;)Ljava/" +
        "util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilterStore;>;")]
    private global::java.util.List toFilterStore(global::java.util.List listSlices) {
        // A null slice list gives an immutable empty list, so InaLayout never receives null fixed
        // filters.
        if (listSlices == null) {
            return global::java.util.Collections.emptyList();
        }
        return new global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaFixedFiltersResultFactory(listSlices, this.inaCapability.getSelectionCapability()).getFilters();
    }
    
    /// <summary>
    /// The base call dereferences resultRequest before the fields are set, so a null request throws
    /// during construction.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] { 
    159, 170, 123, 103, 103
    })]
    [global::IKVM.Attributes.Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bi" +
        "cs/poly/api/request/resultSet/IPolyResultSetRequest;Lcom/sap/ip/bi/bics/poly/ina/r" +
        "eq/api/IInaCapability;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)V")]
    public InaRequestResultSet(global::java.util.Set capabilities, global::dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest resultRequest, global::dramevel.ip.bi.bics.poly.ina.req.api.IInaCapability inaCapability, global::dramevel.ip.bi.bics.poly.api.clientinfo.IPolyClientInfo clientInfo) : 
            base(global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaJsRequestType.RESULTSET, capabilities, resultRequest.getQueryComposition().getPrimaryQuery(), clientInfo) {
        this.resultRequest = resultRequest;
        this.inaCapability = inaCapability;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] { 
    159, 177, 124, 98, 113, 
    113, 146, 114
    })]
    public override global::dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaLayout newLayout() {
        // The factory's getFilters result becomes the dynamic filter argument of InaLayout.
        global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaDrillableFilterResultFactory drillableFilterResultFactory = new global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaDrillableFilterResultFactory(this.resultRequest.getDynamicFilters(), this.inaCapability.getSelectionCapability());
        global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyMeasureStructure measureStructure = null;
        global::java.util.List measures = this.resultRequest.getLayout().getMeasures();
        // With a null or empty measure list the measure structure stays null. Otherwise only the
        // first measure's info object is used: for measures [M1, M2], M1's structure is taken.
        if ((measures != null) && (!measures.isEmpty())) {
            measureStructure = ((global::dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure)measures.get(0)).getPolyInfoObject();
        }
        global::java.util.List fixedFilters = this.toFilterStore(this.resultRequest.getFixedFilters());
        // newVariables comes from the base class, and the argument order here must match the
        // InaLayout constructor.
        return new global::dramevel.ip.bi.bics.poly.ina.req.impl.@object.InaLayout(this.getCapabilities(), this.resultRequest, drillableFilterResultFactory.getFilters(), fixedFilters, this.newVariables(), measureStructure, this.inaCapability);
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(54)]
    public override global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaJsRequestType getRequestType() {
        // This is the same type that the constructor passes to the base class.
        return global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaJsRequestType.RESULTSET;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(59)]
    [global::IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>;")]
    protected internal override global::java.util.List getPolyVariables() {
        // Passes the result set request's variables through unchanged.
        return this.resultRequest.getVariables();
    }
}

}}}}}}}}}
