/*
 * Narrows the query-view characteristic literal member to a structure member. It inherits all
 * state and behaviour unchanged and only adds the structure member interfaces, so a literal can
 * stand in where a structure member is required. Being sealed, it cannot be extended further.
 */
using System.Runtime.CompilerServices;
using ikvm.@internal;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember" })]
	[Modifiers(Modifiers.Super)]
	public sealed class ProviderQvStructureLiteralMember : ProviderQvCharacteristicLiteralMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructureMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase
	{
		// Forwards the info object to the characteristic literal member constructor with no
		// further setup.
		[LineNumberTable(new byte[]
		{
			159, 151, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderQvStructureLiteralMember(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.IProviderInfoObjectInternal infoObject) : base(infoObject)
		{
		}
	}
}
