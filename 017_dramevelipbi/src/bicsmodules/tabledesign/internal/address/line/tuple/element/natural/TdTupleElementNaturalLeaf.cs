/*
 * Leaf node among natural tuple elements that wraps one characteristic member. It reports the
 * shared leaf node type, derives its key from the member through the inherited extractName, and
 * hands the same member back on request.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

#pragma warning disable 1634, 1691

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural
{
	public class TdTupleElementNaturalLeaf : AbstractTdTupleElementNatural
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IQvCharacteristicMember characteristicMember;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 154, 105, 103
		})]
		public TdTupleElementNaturalLeaf(IQvCharacteristicMember characteristicMember, ITdCharacteristicNatural naturalCharacteristic)
			: base(naturalCharacteristic)
		{
			this.characteristicMember = characteristicMember;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(18)]
		protected internal override ITdTupleElementNaturalNodeType getNodeType()
		{
			return TdTupleElementNaturalNodeTypeLeaf.INSTANCE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(23)]
		protected internal override string getKey()
		{
			// The key depends only on the stored member, so leaves with the same member name give
			// the same key.
			return extractName(characteristicMember);
		}

		/// <summary>
		/// The query view is ignored; the member given at construction is returned.
		/// </summary>
		public override IQvCharacteristicMember getQvCharacteristicMember(IQueryView queryView)
		{
			return characteristicMember;
		}
	}
}
