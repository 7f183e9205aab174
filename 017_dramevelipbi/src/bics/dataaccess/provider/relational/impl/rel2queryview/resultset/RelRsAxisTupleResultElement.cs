/*
 * Holds one element of an axis tuple in a relational result set, and that element carries a
 * characteristic result member. The constructor stores the member and, when a parent element is
 * given, registers itself with that parent through setNextObjectResultElement. The member is read
 * back through getCharacteristicResultMember, directly or through the base type's member accessor.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset
{
	/// <summary>This element contains a characteristic member.</summary>
	[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
	[IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTupleElement" })]
	internal sealed class RelRsAxisTupleResultElement : RelRsAxisTupleElementBase, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTupleElement
	{
		// Set only by the constructor and returned unchanged by both accessors. Nothing here
		// rejects null, so a null member passed in comes back as null.
		internal dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelCharacteristicResultMember member;

		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]
								{
									159, 164, 106, 103, 102, 135
								})]
		internal RelRsAxisTupleResultElement(RelRsAxisTupleElementBase parent, RelCharacteristicResultMember member, int index) : base(parent, index)
		{
			this.member = member;

			// With a null parent the element is still created, but it is linked to nothing. Only a
			// non-null parent learns about this element.
			if (parent != null)
			{
				// The base constructor has already run, so the element passed to the parent has
				// its parent and index set. The member field is assigned just before, so the
				// parent can read the member at once.
				parent.setNextObjectResultElement(this);
			}
		}
		
		/// <summary>Get the characteristic member represented by the current element.</summary>
		/// <returns> the characteristic member.</returns>
		public RelCharacteristicResultMember getCharacteristicResultMember()
		{
			return member;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		public override dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase __n5738ca5aa7f7c93cb380d1c3()
		{
			// Returns the same object as getCharacteristicResultMember, seen as the wider provider
			// characteristic member base type.
			return this.getCharacteristicResultMember();
		}
	}
}
