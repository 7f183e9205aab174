/*
 * Wraps a list of table design operations and adds read access, reordering and reverse iteration.
 * The constructor keeps the caller's list itself, so the caller and this object see each other's
 * changes, while reverseIterator works on a copy.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.sublist
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationSubList" })]
	public class TableDesignOperationSubList : Object, ITableDesignOperationSubList, Iterable
	{
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;>;")]
		internal List operationCollection;

		[LineNumberTable(new byte[] { 159, 156, 104, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TableDesignOperationSubList(List opList)
		{
			operationCollection = opList;
		}

		[Signature("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;>;")]
		[LineNumberTable(20)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Iterator iterator()
		{
			return operationCollection.iterator();
		}

		[LineNumberTable(25)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int size()
		{
			return operationCollection.size();
		}

		[LineNumberTable(30)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ITableDesignOperation get(int index)
		{
			return (ITableDesignOperation)operationCollection.get(index);
		}

		[LineNumberTable(new byte[] { 159, 177, 103, 130, 114, 109, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool move(int indexFrom, int indexTo)
		{
			// Equal indices change nothing and return false; any other move returns true.
			if (indexFrom == indexTo)
			{
				return false;
			}
			ITableDesignOperation operation = (ITableDesignOperation)operationCollection.get(indexFrom);
			// indexTo is applied to the list after removal. Example: [A, B, C] with move(0, 2)
			// removes A to give [B, C], then inserts at 2 to give [B, C, A]; move(2, 0) gives [C,
			// A, B].
			operationCollection.remove(indexFrom);
			operationCollection.add(indexTo, operation);
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(46)]
		public virtual int indexOf(ITableDesignOperation operation)
		{
			return operationCollection.indexOf(operation);
		}

		[LineNumberTable(new byte[] { 1, 108, 102, 110, 51, 200 })]
		[Signature("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Iterator reverseIterator()
		{
			// Copying first keeps the returned iterator's order even if the list changes
			// afterwards. Example: [A, B, C] yields C, B, A, and an empty list yields an empty
			// iterator.
			ArrayList snapshot = new ArrayList((Collection)operationCollection);
			ArrayList reversed = new ArrayList();
			for (int index = ((List)snapshot).size() - 1; index >= 0; index += -1)
			{
				((List)reversed).add((ITableDesignOperation)((List)snapshot).get(index));
			}
			return ((List)reversed).iterator();
		}
	}
}
