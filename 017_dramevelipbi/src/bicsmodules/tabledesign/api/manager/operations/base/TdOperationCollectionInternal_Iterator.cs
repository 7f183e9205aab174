using System;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base
{
	sealed class TdOperationCollectionInternal_Iterator : pritatix.lang.Object, global::pritatix.util.Iterator/*<dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation>*/
	{
		/// <summary>
		/// Walks the lists held as map values of the outer collection, one list at a time.
		/// </summary>
		private readonly pritatix.util.Iterator/*<bali.util.List<dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation>>*/ masterIterator;

		/// <summary>
		/// Iterator over the current list; null until hasNext first advances to a list.
		/// </summary>
		internal pritatix.util.Iterator/*<dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation>*/ smallIterator;

		public bool hasNext()
		{
			// When the current list is used up, the next list from the map is taken as the current
			// one.
			while (smallIterator == null || !smallIterator.hasNext())
			{
				if (masterIterator.hasNext())
				{
					smallIterator = ((pritatix.util.List/*<dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation>*/)masterIterator.next()).iterator();
					continue;
				}
				return false;
			}
			return true;
		}

		public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation next()
		{
			if (hasNext())
			{
				if (smallIterator.hasNext())
				{
					return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation)smallIterator.next();
				}
				masterIterator.next();
				return next();
			}
			// Thrown when no lists remain.
			throw pritatix.lang.Throwable.__unmap((Exception)new pritatix.util.NoSuchElementException());
		}

		internal TdOperationCollectionInternal_Iterator(TdOperationCollectionInternal outer_)
			: base()
		{
			pritatix.util.Map/*<java.lang.String, bali.util.List<? extends dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation>>*/ _list = TdOperationCollectionInternal.accessOperations(outer_);
			this.masterIterator = _list.values().iterator();
		}

		/// <summary>
		/// Removal is not supported through this iterator.
		/// </summary>
		public void @remove()
		{
			throw pritatix.lang.Throwable.__unmap((Exception)new pritatix.lang.UnsupportedOperationException());
		}

		object global::pritatix.util.Iterator.next()
		{
			return this.next();
		}
	}
}
