/*
 * Walks the data cells of an IRsMatrixData by index, from a given start position up to the data
 * count read at construction. next fetches each cell through getDataCellInternal, and the
 * object-typed Iterator.next forwards to it through nextObject.
 */
#pragma warning disable 1718

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix.impl
{
	using System.ComponentModel;
	using java;
	using java.lang;
	using java.util;
	using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells;
	using IKVM.Attributes;

	[SignatureAttribute("Ljava/lang/Object;Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/r" + "esultset/datacells/IRsDataCellInternal;>;")]
	[ImplementsAttribute(new string[] {"java.util.Iterator"})]
	public class RsDataCellIterator : Object, Iterator
	{
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private IRsMatrixData rsDataCells;
		private int index;
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private int size;


		[LineNumberTable(new byte[] {159, 177, 104, 103, 103, 113})]
		public RsDataCellIterator(IRsMatrixData rsDataCells, int startPosition)
		{
			this.rsDataCells = rsDataCells;
			// The start position is not checked. A start at or beyond size makes hasNext false
			// from the first call.
			this.index = startPosition;
			// The count is captured once, so cells added to the matrix after construction are not
			// visited.
			this.size = this.rsDataCells.getDataCount();
		}

		[LineNumberTable(new byte[] {159, 190, 113, 159, 2})]
		public virtual IRsDataCellInternal next()
		{
			// Past the end, next returns null instead of throwing, so callers must test hasNext or
			// check the result for null.
			if (this.index < this.size)
			{
				return this.rsDataCells.getDataCellInternal(this.index++);
			}
			else
			{
				return null;
			}
		}

		public virtual bool hasNext()
		{
			if (this.index < this.size)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		[LineNumberTable(56)]
		public virtual void remove()
		{
			// Cells cannot be removed through this iterator.
			throw new UnsupportedOperationException();
		}

		[NameSigAttribute("next", "()Ljava.lang.Object;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		public virtual object nextObject()
		{
			return this.next();
		}

		[HideFromJava]
		object Iterator.next()
		{
			return nextObject();
		}
	}
}


#pragma warning restore 1718
