/*
 * Represents the result member of one dimension for one aggregation type. The constructor stores
 * the owning dimension and converts the poly aggregation type into a MokuResultAggregationType.
 * That object then answers for both the provider view (getAggregationType) and the poly view
 * (getPolyResultAggregationType). Several interfaces each ask for the owning info object under
 * their own return type; explicit implementations route each one to a bridge getter that returns
 * the same dimension field. Equality and hashing rest on exactly these two fields.
 */
namespace dramevel{namespace ip{namespace bi{namespace bics{namespace poly{namespace provider{namespace obj{namespace member{namespace dimension{

[global::IKVM.Attributes.Implements(new string[] {
    "dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMemberRs", 
    "dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberResult", 
    "dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMemberResult"
    })]
public class MokuDimensionResultMember : global::java.lang.Object, global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMemberRs, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberResult, global::dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMemberResult
{
    // The owning dimension; it backs getPolyInfoObject, getInfoObject, all three bridge getters,
    // ToString, equals and hashCode.
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
    private global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension;
    
    // Aggregation type converted once in the constructor; its getBicsType and getPolyType give the
    // two views returned by the getters.
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
    private global::dramevel.ip.bi.bics.poly.provider.type.MokuResultAggregationType type;
    
    // The provider-side aggregation type; isOverallResult compares this value against
    // DEFAULT_AGGREGATION.
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(46)]
    public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType getAggregationType() {
        return this.type.getBicsType();
    }
    
    public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension getPolyInfoObject() {
        return this.dimension;
    }
    
    // Stores the owner as given and converts the poly aggregation type through
    // MokuResultAggregationType.from; the poly type read back later comes from that converted
    // object.
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] { 
    159, 161, 104, 103, 108
    })]
    public MokuDimensionResultMember(global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension owner, global::dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType type) : 
            base() {
        this.dimension = owner;
        this.type = global::dramevel.ip.bi.bics.poly.provider.type.MokuResultAggregationType.from(type);
    }
    
    // Always RESULT, whatever the dimension or aggregation type.
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(26)]
    public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType() {
        return global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESULT;
    }
    // Same dimension object as getPolyInfoObject, typed for the provider selector interface.
    public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject getInfoObject() {
        return this.dimension;
    }
    
    // Wraps the dimension's own string in parentheses after a leading space: a dimension printing
    // as X gives " (X)". The aggregation type is not part of the text, so two members of one
    // dimension print alike.
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
    [global::IKVM.Attributes.LineNumberTable(41)]
    public override string ToString() {
        return new global::java.lang.StringBuilder(" (").append(((global::java.lang.Object)this.dimension).ToString()).append(")").ToString();
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(51)]
    public virtual global::dramevel.ip.bi.bics.poly.api.types.PolyResultAggregationType getPolyResultAggregationType() {
        return this.type.getPolyType();
    }
    
    // True only when both conditions hold: the dimension reports itself as the overall-result
    // dimension and the aggregation type is DEFAULT_AGGREGATION. A member of that dimension with
    // any other aggregation type returns false, and so does a default-aggregation member of an
    // ordinary dimension.
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(56)]
    public virtual bool isOverallResult() {
        if (this.dimension.isOverallResultDimension() && this.getAggregationType().Equals((object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION)) {
            return true;
        }
        return false;
    }
    
    // Standard 31-based combination of the same two fields equals compares, with 0 for a null
    // field. For a dimension hash of 5 and a type hash of 7, the result is 31 * (31 * 1 + 5) + 7 =
    // 1123.
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] { 
    12, 98, 127, 3, 127, 
    3
    })]
    public override int hashCode() {
        int PRIME = 31;
        int result = 1;
        result = PRIME * result + ((this.dimension == null) ? 0 : ((global::java.lang.Object)this.dimension).GetHashCode());
        result = PRIME * result + ((this.type == null) ? 0 : this.type.GetHashCode());
        return result;
    }
    
    // Two members are equal when their dimensions are equal by the dimension's own equals (or both
    // are null) and they hold the very same aggregation type object. The is check also accepts
    // subclasses of this class.
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] { 
    20, 103, 130, 102, 130, 
    107, 130, 103, 107, 107, 
    130, 118, 130, 113, 130
    })]
    public override bool equals(object obj) {
        if ((object)this == obj) {
            return true;
        }
        if (obj == null) {
            return false;
        }
        if (!(obj is global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.MokuDimensionResultMember)) {
            return false;
        }
        global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.MokuDimensionResultMember other = (global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.MokuDimensionResultMember)obj;
        if (this.dimension == null) {
            if (other.dimension != null) {
                return false;
            }
        } else if (!((global::java.lang.Object)this.dimension).Equals((object)other.dimension)) {
            return false;
        }
        // The aggregation type is compared by reference, not with equals, so two distinct but
        // equivalent type objects make the members unequal. hashCode stays consistent because
        // identical objects give the same hash.
        if ((object)this.type != (object)other.type) {
            return false;
        }
        return true;
    }
    
    // Bridge getter that returns the dimension typed as IPolyInfoObject. NameSig maps it to
    // getPolyInfoObject with that return type, and EditorBrowsable keeps it out of editor
    // completion lists.
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::IKVM.Attributes.LineNumberTable(1)]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
    [global::IKVM.Attributes.NameSig("getPolyInfoObject", "()Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject;")]
    public virtual global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject getPolyInfoObjectAsInfoObject() {
        return this.getPolyInfoObject();
    }
    
    // Same dimension, typed as IPolyDrillable for the drillable member interface.
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::IKVM.Attributes.LineNumberTable(1)]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
    [global::IKVM.Attributes.NameSig("getPolyInfoObject", "()Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable;")]
    public virtual global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable getPolyInfoObjectAsDrillable() {
        return this.getPolyInfoObject();
    }
    
    // Same dimension, typed as IPolyDimension for the dimension member interface.
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::IKVM.Attributes.LineNumberTable(1)]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
    [global::IKVM.Attributes.NameSig("getPolyInfoObject", "()Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension;")]
    public virtual global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension getPolyInfoObjectAsDimension() {
        return this.getPolyInfoObject();
    }
    
    // Each explicit implementation satisfies one interface's getPolyInfoObject, whose return types
    // differ, by calling the matching bridge getter; all three end at the dimension field.
    [global::IKVM.Attributes.HideFromJava()]
    global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject global::dramevel.ip.bi.bics.poly.api.query.member.IPolyMember.getPolyInfoObject() {
        return this.getPolyInfoObjectAsInfoObject();
    }
    
    [global::IKVM.Attributes.HideFromJava()]
    global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember.getPolyInfoObject() {
        return this.getPolyInfoObjectAsDrillable();
    }
    
    [global::IKVM.Attributes.HideFromJava()]
    global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension global::dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMember.getPolyInfoObject() {
        return this.getPolyInfoObjectAsDimension();
    }
}

}}}}}}}}}
