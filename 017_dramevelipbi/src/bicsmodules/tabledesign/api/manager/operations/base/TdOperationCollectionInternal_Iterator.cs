/*
 * Flattens the lists stored as values of the outer operation collection's map into one sequence of
 * table design operations. The constructor takes an iterator over the map values. hasNext moves
 * smallIterator onto the next list that still has elements, and next reads from it. Removal is not
 * supported.
 */
using System;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base
{
	sealed class TdOperationCollectionInternal_Iterator : java.lang.Object, global::java.util.Iterator/*<dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation>*/
	{
		private readonly java.util.Iterator/*<java.util.List<dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation>>*/ masterIterator;

		internal java.util.Iterator/*<dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation>*/ smallIterator;

		public bool hasNext()
		{
			// Empty lists are skipped. For values [a, b], [] and [c], the sequence is a, b, c, in
			// the order the map returns its values.
			while (smallIterator == null || !smallIterator.hasNext())
			{
				if (masterIterator.hasNext())
				{
					smallIterator = ((java.util.List/*<dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation>*/)masterIterator.next()).iterator();
					continue;
				}
				return false;
			}
			return true;
		}

		public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation next()
		{
			// A true result leaves smallIterator on a list that has an element. A false result
			// means every list is exhausted, and NoSuchElementException is thrown.
			if (hasNext())
			{
				if (smallIterator.hasNext())
				{
					return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation)smallIterator.next();
				}
				masterIterator.next();
				return next();
			}
			throw java.lang.Throwable.__unmap((Exception)new java.util.NoSuchElementException());
		}

		internal TdOperationCollectionInternal_Iterator(TdOperationCollectionInternal outer_)
			: base()
		{
			java.util.Map/*<java.lang.String, java.util.List<? extends dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation>>*/ _list = TdOperationCollectionInternal.accessOperations(outer_);
			this.masterIterator = _list.values().iterator();
		}

		public void @remove()
		{
			throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
		}

		object global::java.util.Iterator.next()
		{
			return this.next();
		}
	}
}
