/*
 * Table-design tuple element for a natural characteristic that stands for one leaf given by a
 * literal key. The base class receives the characteristic. This class only fixes the node type to
 * the shared leaf instance and returns the key exactly as passed, null included.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural
{
	public class TdTupleElementNaturalLeafLiteral : AbstractTdTupleElementNatural
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string key;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 152, 105, 103
		})]
		public TdTupleElementNaturalLeafLiteral(string key, ITdCharacteristicNatural naturalCharacteristic)
			: base(naturalCharacteristic)
		{
			this.key = key;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(16)]
		protected internal override ITdTupleElementNaturalNodeType getNodeType()
		{
			return TdTupleElementNaturalNodeTypeLeaf.INSTANCE;
		}

		protected internal override string getKey()
		{
			return key;
		}
	}
}
