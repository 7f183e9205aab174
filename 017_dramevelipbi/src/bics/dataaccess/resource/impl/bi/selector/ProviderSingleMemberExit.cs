/*
 * Represents a member exit whose selection should resolve to one single member. getMember inspects
 * the selection inherited from ProviderMembersExit and returns that member only when the selection
 * holds exactly one component of type SINGLE_MEMBER. The constructor forwards every argument
 * unchanged to the base, and getType reports SINGLE_MEMBER_EXIT instead of the base type.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSingleMemberExit" })]
	public class ProviderSingleMemberExit : ProviderMembersExit, IProviderSingleMemberExit, IProviderMembersExit, IProviderInfoObjectMember, IObject, IProviderInfoObjectMemberBase
	{
		[LineNumberTable(new byte[] { 159, 168, 107 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderSingleMemberExit(ProviderInfoObject parent, string collisionId, string exit, string variable) : base(parent, collisionId, exit, variable)
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			176,
			103,
			113,
			114,
			112,
			174
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IProviderInfoObjectMember getMember()
		{
			// Null comes back for an empty selection, for two or more components, or for one
			// component of another type; two single members, for example, yield null rather than
			// the first.
			var components = this.getSelection().getComponents();
			if (components.size() == 1)
			{
				IProviderComponent providerComponent = (IProviderComponent)components.get(0);
				// Reference comparison works because component types are enum constants, and this
				// check is what makes the cast below valid.
				if ((object)providerComponent.getType() == (object)Selection.ComponentType.SINGLE_MEMBER)
				{
					return ((IProviderSingleMember)providerComponent).get();
				}
			}
			return null;
		}

		[LineNumberTable(49), MethodImpl(MethodImplOptions.NoInlining)]
		public override MemberType getType()
		{
			return MemberType.SINGLE_MEMBER_EXIT;
		}
	}
}
