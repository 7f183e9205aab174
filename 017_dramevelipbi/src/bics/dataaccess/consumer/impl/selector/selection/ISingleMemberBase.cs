using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection
{
  using ISingleMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember;

  using IProviderSingleMember = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSingleMember;

  /// <summary>
  /// SingleMemberBase
  /// </summary>
  [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember", "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IComponentBase" })]
  public interface ISingleMemberBase : ISingleMember, IComponentBase
  {
    /// <summary>
    /// setupSingleMember </summary>
    void setupSingleMember(IInfoObjectBase iiob, IProviderSingleMember ipsm);

  }
}
