namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview
{
	using Object = java.lang.Object;

	using IProviderInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;
	using IProviderAttribute = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute;
	using IProviderAttributeContainerMember = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainerMember;
	using IProviderAttributeMember = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember;

	/// <summary>
	/// Relational provider attribute member.
	/// </summary>
	internal sealed class RelAttributeMember : RelAttributeContainerMember, IProviderAttributeMember
	{

	  /// <summary>
	  /// Constructor.
	  /// </summary>
	  /// <param name="attribute">
	  ///            attribute </param>
	  internal RelAttributeMember(RelInfoObject attribute, string name, object providerObjectKey) : base(attribute, name, providerObjectKey)
	  {
	  }
	}
}
