/*
 * Represents a table tuple element for one characteristic member and node type, both fixed at
 * construction and returned unchanged. Its key comes from extractName applied to that member. The
 * query view passed to getQvCharacteristicMember is ignored.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural
{
	public class TdTupleElementNaturalNode : AbstractTdTupleElementNatural
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IQvCharacteristicMember characteristicMember;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ITdTupleElementNaturalNodeType nodeType;

		[LineNumberTable(new byte[] {
			159, 160, 105, 103, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public TdTupleElementNaturalNode(IQvCharacteristicMember characteristicMember, ITdCharacteristicNatural naturalCharacteristic, ITdTupleElementNaturalNodeType nodeType)
			: base(naturalCharacteristic)
		{
			this.characteristicMember = characteristicMember;
			this.nodeType = nodeType;
		}

		protected internal override ITdTupleElementNaturalNodeType getNodeType()
		{
			return this.nodeType;
		}

		[LineNumberTable(30), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string getKey()
		{
			// The key is recomputed from the stored member on each call; nothing is cached.
			return extractName(characteristicMember);
		}

		public override IQvCharacteristicMember getQvCharacteristicMember(IQueryView queryView)
		{
			// Returns the member given at construction for any query view, including null.
			return this.characteristicMember;
		}
	}
}
