/*
 * Collects LocationOfVirtualObjects containers, each holding objects with their line numbers on
 * one axis, and merges all containers of an axis into one. Tuple containers and characteristic
 * containers are kept in separate per-axis lists, filled by addTupleContainer and
 * addCharContainer. produceObjects picks a list by the requested class and hands the shared
 * virtual line set to every container in it. It then merges them recursively, halving the list and
 * joining pairs with a two-way merge by ascending line number. A line number found in two
 * containers stops the merge with an exception.
 */
#pragma warning disable 1591

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core
{
	using System.Runtime.CompilerServices;

	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
	using dramevel.ip.bi.bicsmodules.tabledesign.api.resultset;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
	using IKVM.Attributes;
	using ikvm.runtime;
	using java;
	using java.lang;
	using java.util;


	public class VirtualObjectLocationMerger : java.lang.Object
	{
		[Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/AxisMap<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/LocationOfVirtualObjects<Lcom/sap/ip/bi/bicsmodules/tabledesign/api/resultset/ITdRsAxisTuple;>;>;>;")]
		internal AxisMap tupleList;

		[Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/AxisMap<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/LocationOfVirtualObjects<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationAddLineCharacteristic;>;>;>;")]
		internal AxisMap charList;

		internal TdVirtualLineSet virtualLineSet;

		/// <summary>
		/// Selects the container list by comparing class objects by identity: ITdRsAxisTuple picks
		/// tupleList, TdOperationAddLineCharacteristic or ITdCharacteristic picks charList, and any
		/// other class throws IllegalArgumentException. The stored list itself is returned, not a
		/// copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<T:Ljava/lang/Object;>(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;Ljava/lang/Class<TT;>;)Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/LocationOfVirtualObjects<TT;>;>;")]
		[LineNumberTable(new byte[] { 0, 112, 114, 127, 6, 114, 101, 139 })]
		private List getObjects(TdAxis axis, Class clazz)
		{
			List list;
			if (((object) clazz) == ((object) Util.getClassFromTypeHandle(typeof(ITdRsAxisTuple).TypeHandle)))
			{
				list = (List) this.tupleList.get(axis);
			}
			else if (((object) clazz) == ((object) Util.getClassFromTypeHandle(typeof(TdOperationAddLineCharacteristic).TypeHandle)) || ((object) clazz) == ((object) Util.getClassFromTypeHandle(typeof(ITdCharacteristic).TypeHandle)))
			{
				list = (List) this.charList.get(axis);
			}
			else
			{
				throw Throwable.__unmap(new IllegalArgumentException());
			}
			return list;
		}

		/// <summary>
		/// Reduces the list by divide and conquer: one container is returned as it is, two are
		/// merged directly, and a longer list is split at size/2 with each half merged first.
		/// Example with five containers: halves of sizes 2 and 3, the 3 splits into 1 and 2, and
		/// four pairwise merges follow in all. An empty list never reaches here because
		/// produceObjects rejects it first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 30, 108, 141, 108, 159, 2, 118, 123 })]
		[Signature("<T:Ljava/lang/Object;>(Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/LocationOfVirtualObjects<TT;>;>;Ljava/lang/Class<TT;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/LocationOfVirtualObjects<TT;>;")]
		private static LocationOfVirtualObjects merge(List containerList, Class clazz)
		{
			LocationOfVirtualObjects virtualObjects;
			if (containerList.size() == 1)
			{
				virtualObjects = (LocationOfVirtualObjects) containerList.get(0);
			}
			else if (containerList.size() == 2)
			{
				virtualObjects = merge((LocationOfVirtualObjects) containerList.get(0), (LocationOfVirtualObjects) containerList.get(1), clazz);
			}
			else
			{
				LocationOfVirtualObjects left = merge(containerList.subList(0, containerList.size() / 2), clazz);
				LocationOfVirtualObjects right = merge(containerList.subList(containerList.size() / 2, containerList.size()), clazz);
				virtualObjects = merge(left, right, clazz);
			}
			return virtualObjects;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 42, 110, 199, 109, 98, 99, 105, 106, 104, 121, 108, 108, 102, 109, 106, 101, 131, 126, 107, 107, 100, 108, 105, 101, 163, 101, 105, 159, 2, 240, 40, 238, 91 })]
		[Signature("<T:Ljava/lang/Object;>(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/LocationOfVirtualObjects<TT;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/LocationOfVirtualObjects<TT;>;Ljava/lang/Class<TT;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/LocationOfVirtualObjects<TT;>;")]
		private static LocationOfVirtualObjects merge(LocationOfVirtualObjects left, LocationOfVirtualObjects right, Class clazz)
		{
			int size = left.size() + right.size();
			int[] lines = new int[size];
			// Array.newInstance gives a result array whose element type is clazz, sized to hold
			// every element of both inputs.
			object[] array = (object[]) java.lang.reflect.Array.newInstance(clazz, size);
			int indexLeft = 0;
			int indexRight = 0;
			int currentLineLeft = left.getLine(indexLeft);
			int currentLineRight = right.getLine(indexRight);
			for (int index = 0; index < size; index++)
			{
				if (currentLineRight != -1)
				{
					if (currentLineLeft == -1 || currentLineRight < currentLineLeft)
					{
						lines[index] = right.getLine(indexRight);
						array[index] = right.getObject(indexRight);
						indexRight++;
						if (indexRight < right.size())
						{
							currentLineRight = right.getLine(indexRight);
						}
						else
						{
							currentLineRight = -1;
						}
						continue;
					}
				}
				if (currentLineLeft != -1)
				{
					if (currentLineRight == -1 || currentLineLeft < currentLineRight)
					{
						lines[index] = left.getLine(indexLeft);
						array[index] = left.getObject(indexLeft);
						indexLeft++;
						if (indexLeft < left.size())
						{
							currentLineLeft = left.getLine(indexLeft);
						}
						else
						{
							currentLineLeft = -1;
						}
						continue;
					}
				}
				// Reached only when neither side was taken; equal lines mean the same line occurs
				// in both containers.
				if (currentLineLeft == currentLineRight)
				{
					throw Throwable.__unmap(new IllegalStateException("Duplicate Line: " + new StringBuilder().append(currentLineLeft).ToString()));
				}
				// Reached when both current lines are -1 while output slots are still unfilled.
				throw Throwable.__unmap(new IllegalStateException("Prematurely Empty"));
			}
			// The result takes its axis from the left input.
			return new LocationOfVirtualObjects(left.getAxis(), array, lines);
		}

		/// <summary>
		/// Seeds COLUMNS and ROWS in both maps with empty lists, so the add methods and getObjects
		/// find a list for these two axes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 171, 232, 51, 139, 171, 118, 118, 118, 246, 70, 103 })]
		internal VirtualObjectLocationMerger(TdVirtualLineSet virtualLineSet) : base()
		{
			this.tupleList = new AxisMap();
			this.charList = new AxisMap();
			this.tupleList.put(TdAxis.COLUMNS, new ArrayList());
			this.tupleList.put(TdAxis.ROWS, new ArrayList());
			this.charList.put(TdAxis.COLUMNS, new ArrayList());
			this.charList.put(TdAxis.ROWS, new ArrayList());
			this.virtualLineSet = virtualLineSet;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 176, 102, 139, 125 })]
		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/LocationOfVirtualObjects<Lcom/sap/ip/bi/bicsmodules/tabledesign/api/resultset/ITdRsAxisTuple;>;)V")]
		internal virtual void addTupleContainer(LocationOfVirtualObjects container)
		{
			// Checked before the axis is read, so a null container fails with NullPointerException
			// and is never stored.
			if (container == null)
			{
				throw Throwable.__unmap(new NullPointerException());
			}
			((List) this.tupleList.get(container.getAxis())).add(container);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/LocationOfVirtualObjects<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationAddLineCharacteristic;>;)V")]
		[LineNumberTable(new byte[] { 159, 183, 102, 139, 125 })]
		internal virtual void addCharContainer(LocationOfVirtualObjects container)
		{
			if (container == null)
			{
				throw Throwable.__unmap(new NullPointerException());
			}
			((List) this.charList.get(container.getAxis())).add(container);
		}

		/// <summary>
		/// Throws IllegalStateException when no container was added for the axis and class;
		/// canProduceObjects lets callers test for that first. Every container receives
		/// virtualLineSet before the merge, and when there is only one container, that same object
		/// is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("<T:Ljava/lang/Object;>(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;Ljava/lang/Class<TT;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/LocationOfVirtualObjects<TT;>;")]
		[LineNumberTable(new byte[] { 11, 105, 107, 144, 120, 44, 168 })]
		public virtual LocationOfVirtualObjects produceObjects(TdAxis axis, Class clazz)
		{
			List containers = getObjects(axis, clazz);
			if (containers.isEmpty())
			{
				throw Throwable.__unmap(new IllegalStateException("Empty List: cannot produce"));
			}
			Iterator iterator = containers.iterator();
			while (iterator.hasNext())
			{
				LocationOfVirtualObjects container = (LocationOfVirtualObjects) iterator.next();
				container.setVirtualLinesArray(this.virtualLineSet);
			}
			return merge(containers, clazz);
		}

		/// <summary>
		/// Returns false for an empty list; an unsupported class still throws
		/// IllegalArgumentException from getObjects.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;Ljava/lang/Class<*>;)Z")]
		[LineNumberTable(72)]
		public virtual bool canProduceObjects(TdAxis axis, Class clazz)
		{
            int condition;
			if (getObjects(axis, clazz).isEmpty())
			{
				condition = 0;
			}
			else
			{
				condition = 1;
			}
			return condition != 0;
		}

		/// <summary>
		/// True only when all four lists, for both kinds of container on both axes, are empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(76)]
		internal virtual bool isEmpty()
		{
			if (((List) this.charList.get(TdAxis.ROWS)).isEmpty() && ((List) this.charList.get(TdAxis.COLUMNS)).isEmpty() && ((List) this.tupleList.get(TdAxis.ROWS)).isEmpty() && ((List) this.tupleList.get(TdAxis.COLUMNS)).isEmpty())
			{
				return true;
			}
			return false;
		}
	}

}
#pragma warning restore 1591
