/*
 * Represents one element of a result-set axis tuple that is backed by a relational characteristic
 * member, and tracks that element's drill state. The constructor works out the starting drill
 * state for node-typed members by comparing the member's level with the hierarchy's initial drill
 * level. getDrillState returns that stored state only when the member is a RelNode and otherwise
 * defers to the base element. isResult and getDisplayLevel also read from the wrapped member, so
 * every answer depends on the member passed at construction.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy;
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTupleElement"
	})]
	public partial class RelRsAxisTupleElement : RelRsAxisTupleElementBase, IProviderRsAxisTupleElement
	{
		// Stays null for members that are not node-typed, because the constructor sets it only in
		// the node branch.
		internal dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState drillState;

		// The characteristic member shown at this tuple position; it is set once in the
		// constructor and never replaced.
		internal dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRelCharacteristicMemberBase member;

		[LineNumberTable(new byte[]
		{
			159,
			171,
			234,
			54,
			231,
			75,
			103,
			103,
			112,
			127,
			1,
			107,
			101,
			171
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal RelRsAxisTupleElement(RelRsAxisTupleElementBase parentElement, IRelCharacteristicMemberBase characteristicMember, int position) : base(parentElement, position)
		{
			drillState = null;
			member = characteristicMember;
			IRelCharacteristic infoObject = characteristicMember.getInfoObject();
			// Node-typed members must also be IRelHierarchyMember, and their info object must be a
			// RelCharacteristic, or the casts below throw.
			if (characteristicMember.getType().isNode())
			{
				// Levels above the initial drill level start open. For example, with an initial
				// drill level of 2, a level-1 node is EXPANDED and a level-2 node is COLLAPSED.
				if (((IRelHierarchyMember)characteristicMember).getLevelNumber() < ((RelCharacteristic)infoObject).getHierarchy().getInitialDrillLevel())
				{
					setDrillState(Hierarchy.DrillState.EXPANDED);
				}
				else
				{
					setDrillState(Hierarchy.DrillState.COLLAPSED);
				}
			}
		}

		[LineNumberTable(48), MethodImpl(MethodImplOptions.NoInlining)]
		public override int getDisplayLevel()
		{
			// The display level is simply the member's own level number, with no offset applied.
			return member.getLevelNumber();
		}

		public new virtual IRelCharacteristicMemberBase getCharacteristicMember()
		{
			return member;
		}

		[LineNumberTable(new byte[]
		{
			3,
			112,
			135
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override Hierarchy.DrillState getDrillState()
		{
			// The type test is on the runtime class RelNode rather than on the member type flag
			// that the constructor checks.
			if (member is RelNode)
			{
				return drillState;
			}
			return base.getDrillState();
		}

		public virtual void setDrillState(Hierarchy.DrillState drillState)
		{
			this.drillState = drillState;
		}

		[LineNumberTable(65), MethodImpl(MethodImplOptions.NoInlining)]
		internal override bool isResult()
		{
			// The element counts as a result when the base already says so or when its member is
			// node-typed, so node rows are always treated as results.
			if (!base.isResult() && !member.getType().isNode())
			{
				return false;
			}
			return true;
		}

		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), NameSig("toString", "()Ljava.lang.String;"), LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return base.ToString();
		}

		// NameSig maps this method to the interface's getCharacteristicMember, which lets it
		// return the relational member through the wider return type.
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), EditorBrowsable(EditorBrowsableState.Never), LineNumberTable(1), NameSig("getCharacteristicMember", "()Ldramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase;"), MethodImpl(MethodImplOptions.NoInlining)]
		public override IProviderQvCharacteristicMemberBase __n5738ca5aa7f7c93cb380d1c3()
		{
			return getCharacteristicMember();
		}

		// The explicit interface member goes through the same forwarding chain and ends up
		// returning the member field.
		[HideFromJava]
		IProviderQvCharacteristicMemberBase IProviderRsAxisTupleElement.getCharacteristicMember()
		{
			return __n5738ca5aa7f7c93cb380d1c3();
		}
	}
}
