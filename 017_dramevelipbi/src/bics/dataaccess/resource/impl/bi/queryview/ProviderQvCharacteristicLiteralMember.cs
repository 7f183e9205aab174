/*
 * Adapts the selector-level literal member to the query-view characteristic member interfaces. The
 * class adds no fields or behaviour of its own, so a literal member can be handed to code that
 * expects a query-view characteristic member.
 */
using System.Runtime.CompilerServices;
using ikvm.@internal;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvCharacteristicLiteralMember" })]
	public class ProviderQvCharacteristicLiteralMember : dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderLiteralMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvCharacteristicLiteralMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember
	{
		// Internal, so only code in the same assembly creates these; the info object is passed
		// unchanged to the base literal member.
		[LineNumberTable(new byte[]
		{
			159, 152, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderQvCharacteristicLiteralMember(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.IProviderInfoObjectInternal infoObject) : base(infoObject)
		{
		}
	}
}
