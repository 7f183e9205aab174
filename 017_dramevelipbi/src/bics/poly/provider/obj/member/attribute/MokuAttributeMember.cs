/*
 * Represents a member of an attribute. It holds the attribute it belongs to and takes key type and
 * value data from the member value handed to the base class. The dimension is obtained through the
 * attribute, while the member type is fixed as MEMBER and value lists are always empty. The
 * info-object interface members are routed through bridge methods to getInfoObject and to the poly
 * info-object accessor.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member.attribute {

using global::System.Runtime.CompilerServices;

using global::IKVM.Attributes;

using global::System.ComponentModel;

[Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.member.attribute.IMokuAttributeMember", "dramevel.ip.bi.bics.poly.api.query.member.attribute.IPolyAttributeMember" })]
public class MokuAttributeMember : AbstractMokuMember, IMokuAttributeMember, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, IMokuMember, IMokuMemberRs, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, global::dramevel.ip.bi.bics.poly.api.query.member.IPolyMember, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport, global::dramevel.ip.bi.bics.poly.api.query.member.attribute.IPolyAttributeMember {

  // Owning attribute, set once in the constructor; it is the source for both getInfoObject and
  // getDimension.
  [Modifiers(Modifiers.Private | Modifiers.Final)]
  private global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute.IMokuAttribute attribute;

  [LineNumberTable(new byte[] { 159, 162, 105, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
  public MokuAttributeMember(global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute.IMokuAttribute attribute, global::dramevel.ip.bi.bics.poly.provider.obj.member.value.IMokuMemberValue memberValue)
    : base(memberValue)
  {
    this.attribute = attribute;
  }

  public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute.IMokuAttribute getInfoObject()
  {
    return this.attribute;
  }

  // Returns an empty list for every presentation, including null, without consulting the member
  // value or the attribute.
  [Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;)Ljava/util/List<Ljava/lang/String;>;"), MethodImpl(MethodImplOptions.NoInlining), LineNumberTable((ushort) 31)]
  public virtual global::java.util.List getValues(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
  {
    return global::java.util.Collections.emptyList();
  }

  // The key type comes from the member value rather than from the attribute.
  [LineNumberTable((ushort) 36), MethodImpl(MethodImplOptions.NoInlining)]
  public override global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType getKeyType()
  {
    return this.getMemberValue().getKeyType();
  }

  // Resolved through the attribute on every call rather than stored in this member.
  [LineNumberTable((ushort) 41), MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension getDimension()
  {
    return this.attribute.getDimension();
  }

  // Fixed as MEMBER, whatever the member value or attribute holds.
  [LineNumberTable((ushort) 46), MethodImpl(MethodImplOptions.NoInlining)]
  public override global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType()
  {
    return global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER;
  }

  // Exposes getInfoObject under the selector info-object contract; the explicit interface member
  // below routes to it.
  [EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.NoInlining), LineNumberTable((ushort) 1), NameSig("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject;")]
  public override global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject __n39dcf82789b5465d2b75d667()
  {
    return this.getInfoObject();
  }

  [HideFromJava]
  global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase.getInfoObject()
  {
    return this.__n39dcf82789b5465d2b75d667();
  }

  // Routes getPolyInfoObject through __nbd289438a8db7efa1be1cec8.
  [HideFromJava]
  global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject global::dramevel.ip.bi.bics.poly.api.query.member.IPolyMember.getPolyInfoObject()
  {
    return this.__nbd289438a8db7efa1be1cec8();
  }
}

}
