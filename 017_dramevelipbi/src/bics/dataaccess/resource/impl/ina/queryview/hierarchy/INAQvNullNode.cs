/*
 * A hierarchy node for members without an assigned value, whose key type is always NULL_KEY.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy {

using global::System.Runtime.CompilerServices;

using global::IKVM.Attributes;

public class INAQvNullNode : INAQvNode {

  /// <summary>
  /// Always passes the fixed values "#" and "NOT_ASSIGNED" to the base constructor, so instances
  /// differ only in characteristic, hierarchy and unique key.
  /// </summary>
  [LineNumberTable(new byte[] { 159, 152, 115 }), MethodImpl(MethodImplOptions.NoInlining)]
  public INAQvNullNode(INAQvCharacteristic infoObject, INAQvHierarchy hierarchy, string memberUniqueKey)
    : base(infoObject, hierarchy, memberUniqueKey, "#", "NOT_ASSIGNED")
  {
  }

  [LineNumberTable((ushort) 15), MethodImpl(MethodImplOptions.NoInlining)]
  public override global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType getKeyType()
  {
    return global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.NULL_KEY;
  }
}

}
