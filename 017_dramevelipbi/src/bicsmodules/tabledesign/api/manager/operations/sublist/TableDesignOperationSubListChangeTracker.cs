/*
 * Wraps a table-design operation sub-list so that moving an operation also marks a change tracker
 * as fully changed. Reads, iteration, hashing, equality and string form all pass straight to the
 * wrapped list.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java.lang;
using java.util;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.sublist
{

	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

	using Modifiers = IKVM.Attributes.Modifiers;

	public class TableDesignOperationSubListChangeTracker : Object, ITableDesignOperationSubList
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{159, 157, 104, 103, 103})]
		public TableDesignOperationSubListChangeTracker(ITableDesignOperationSubList sublist, TdCollectionModifierChangeTracker changeTracker)
		{
			this.sublist = sublist;
			this.changeTracker = changeTracker;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(21)]
		public virtual Iterator iterator()
		{
			// Read operations such as this one do not touch the tracker.
			return sublist.iterator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(25)]
		public virtual int size()
		{
			return sublist.size();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(29)]
		public virtual ITableDesignOperation get(int index)
		{
			return sublist.get(index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{159, 175, 107})]
		public virtual bool move(int indexFrom, int indexTo)
		{
			// The tracker is marked before the move runs, so it records a full change even when
			// the move returns false.
			changeTracker.setFullyChanged();
			return sublist.move(indexFrom, indexTo);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(38)]
		public override int hashCode()
		{
			// Hashing and equality are taken from the wrapped list, so the wrapper compares and
			// hashes like the list it holds.
			return sublist.GetHashCode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(42)]
		public virtual int indexOf(ITableDesignOperation operation)
		{
			return sublist.indexOf(operation);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(46)]
		public override bool equals(object obj)
		{
			// The argument is handed to the wrapped list unchanged, so comparing with another
			// wrapper compares the inner list with that wrapper object.
			return sublist.Equals(obj);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(50)]
		public override string ToString()
		{
			return sublist.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(55)]
		public virtual Iterator reverseIterator()
		{
			return sublist.reverseIterator();
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ITableDesignOperationSubList sublist = null;

		/// <summary>
		/// Set once in the constructor; only move writes to it.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private TdCollectionModifierChangeTracker changeTracker;
	}

}
