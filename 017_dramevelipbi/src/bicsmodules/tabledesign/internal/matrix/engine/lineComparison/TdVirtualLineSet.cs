/*
 * Splices virtual lines, which exist only in the table design engine, into the natural line
 * numbering of the row and column axes. Each registered add-line operation maps to a
 * TdVirtualLinePosition, and its priority lines go into a per-axis SubSetSumBinaryTree ordered by
 * TdLineComparator. A line's spliced number is its own line number plus the count of tree entries
 * that sort before it. Resolved operation line ranges are cached per axis, and adding a line
 * clears that axis's cache because every later number shifts.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison
{
	using java.util;
	using TdAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis;
	using TdPosition = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition;
	using SubSetSumBinaryTree = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.binaryTree.SubSetSumBinaryTree;
	using ITdElementNatural = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdElementNatural;
	using ITdLineRange = dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.ITdLineRange;
	using TdLineRange = dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRange;
	using TdLineRangeContainer = dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer;
	using ITdOperationAddLine = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationAddLine;
	using ITdVirtualTupleElement = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement;
	using TdOperationAddLine = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLine;
	using TdOperationAddLineHeaderLine = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineHeaderLine;
	using AxisMap = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.AxisMap;

	/// <summary>
	/// Collection of virtual lines, i.e. lines that only exist in the table design engine but can't be part of
	/// the BICS query result.
	/// </summary>
	public class TdVirtualLineSet : java.lang.Object
	{

		/// <summary>
		/// Caches TdLineRangeContainers that refer to a virtual line defined in #mapVirtualLines,
		/// so we don't need to build them up each time.
		/// </summary>
		private readonly AxisMap virtualLineRangeCache;
		/// <summary>
		/// Per axis, the SubSetSumBinaryTree holding every registered virtual priority line; it is
		/// created lazily by addLine, so an axis may have no entry.
		/// </summary>
		private readonly AxisMap mapVirtualLines;
		/// <summary>
		/// Maps each registered operation to its TdVirtualLinePosition; its keys decide which
		/// operations count as present.
		/// </summary>
		private readonly HashMap mapLinePosition;

		public virtual TdLineRangeContainer getVirtualLines(ITdOperationAddLine operationAddLine)
		{
			// Unregistered operations return null without touching or filling the cache.
			if (isVirtualLinePresent(operationAddLine))
			{
				TdLineRangeContainer virtualLines = null;
				// we can't compare reference lines because the reference line is a set formed by the positions
				// of the parent dimension elements and thus changes between table invalidations
				// there might still be (obviously) hits for operations that share the same virtual lines even
				// if they weren't defined on the same axis
				foreach (TdAxis axis in TdAxis.values())
				{
					// The cache is keyed by operation but stored per axis, and the axis is only
					// known once the lines are computed, so every axis map is probed in turn.
					virtualLines = (TdLineRangeContainer)((HashMap)virtualLineRangeCache.get(axis)).get(operationAddLine);
					if (virtualLines != null)
					{
						break;
					}
				}
				if (virtualLines == null)
				{
					// On a miss the lines are rebuilt from the trees; the result is stored under
					// the axis it reports, which is where clearCache will find it.
					virtualLines = getVirtualLinesInternal(operationAddLine);
					if (virtualLines == null)
					{
						// Reached when the operation has no priority lines; nothing is cached, so
						// the next call recomputes.
						return null;
					}
					((HashMap)virtualLineRangeCache.get(virtualLines.getAxis())).put(operationAddLine, virtualLines);
				}
				return virtualLines;
			}
			return null;
		}

		public TdVirtualLineSet()
		{
			// Every axis gets an empty map up front, so getVirtualLines and clearCache can cast
			// and use the map for any axis without a null check.
			virtualLineRangeCache = new AxisMap();
			foreach (TdAxis axis in TdAxis.values())
			{
				virtualLineRangeCache.put(axis, new HashMap());
			}
			mapVirtualLines = new AxisMap();
			mapLinePosition = new HashMap();
		}

		/// <summary>
		/// Returns all defined operations which are associated with a virtual line reachable from the given natural element and
		/// additionally refer to the given {@link TdPosition}.
		/// </summary>
		public virtual List getAssociatedOperation(ITdElementNatural naturalElement, TdPosition position)
		{
			List result = new ArrayList();
			// Linear scan over all registered operations; the cost grows with their number.
			Iterator iterator = mapLinePosition.keySet().iterator();
			while (iterator.hasNext())
			{
				ITdOperationAddLine operation = (ITdOperationAddLine) iterator.next();
				if (operation.getAddress().Equals(naturalElement))
				{
					// A null position matches every position; otherwise the operation's position
					// must be the same value.
					if (position == null || operation.getPosition() == position)
					{
						result.add(operation);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Shifts each range of a tuple's lines past the virtual lines; parentLineNumber is handed
		/// to each TdNaturalPriorityLineTuple so those lines are ordered relative to that parent
		/// characteristic line.
		/// </summary>
		public virtual TdLineRangeContainer adjustTupleLines(TdLineRangeContainer lineRangeContainer, int parentLineNumber)
		{
			if (lineRangeContainer == null)
			{
				return null;
			}
			TdLineRangeContainer ret = null;
			Iterator iterator = lineRangeContainer.getLineRangeSet().iterator();
			while (iterator.hasNext())
			{
				ITdLineRange range = (ITdLineRange) iterator.next();
				if (ret == null)
				{
					// The first range seeds the container and later ranges are added to it; an
					// empty range set therefore returns null, not an empty container.
					ret = new TdLineRangeContainer(adjustTupleRange(range, parentLineNumber));
				}
				else
				{
					ret.add(adjustTupleRange(range, parentLineNumber));
				}
			}
			return ret;
		}

		/// <summary>
		/// Like adjustTupleLines, but both ends of each range are compared as CHARACTERISTIC
		/// priority lines.
		/// </summary>
		public virtual TdLineRangeContainer adjustCharacteristicLines(TdLineRangeContainer lineRangeContainer)
		{
			if (lineRangeContainer == null)
			{
				return null;
			}
			TdLineRangeContainer ret = null;
			Iterator iterator = lineRangeContainer.getLineRangeSet().iterator();
			while (iterator.hasNext())
			{
				ITdLineRange range = (ITdLineRange) iterator.next();
				if (ret == null)
				{
					// Ranges keep their axis; only the first and last line numbers are shifted.
					ret = new TdLineRangeContainer(adjustRange(range, TdLineType.CHARACTERISTIC));
				}
				else
				{
					ret.add(adjustRange(range, TdLineType.CHARACTERISTIC));
				}
			}
			return ret;
		}

		/// <summary>
		/// Only the ROWS and COLUMNS trees are rebalanced, and only if addLine has created them.
		/// </summary>
		public virtual void balance()
		{
			SubSetSumBinaryTree rowTree = (SubSetSumBinaryTree) mapVirtualLines.get(TdAxis.ROWS);
			if (rowTree != null)
			{
				rowTree.balance();
			}
			SubSetSumBinaryTree columnTree = (SubSetSumBinaryTree) mapVirtualLines.get(TdAxis.COLUMNS);
			if (columnTree != null)
			{
				columnTree.balance();
			}
		}

		public virtual void addTupleLine(ITdVirtualTupleElement operation, TdLineRangeContainer referenceLines, int parentCharacteristicLineNumber, TdTupleLineType tupleLineType)
		{
			// The tuple position also records the parent characteristic line and tuple line type,
			// which decide where the tuple's virtual lines sort in the tree.
			TdVirtualLinePositionTuple positions = new TdVirtualLinePositionTuple(operation.getPosition(), referenceLines, parentCharacteristicLineNumber, tupleLineType);
			addLine(operation, referenceLines, positions);
		}

		public virtual void addAnchorLine(TdOperationAddLineHeaderLine operation, TdLineRangeContainer referenceLines)
		{
			// Anchor lines are registered with the ANCHOR line type; getVirtualLinesInternal also
			// treats header-line operations as never position-inclusive.
			TdVirtualLinePosition positions = new TdVirtualLinePosition(operation.getPosition(), referenceLines, TdLineType.ANCHOR);
			addLine(operation, referenceLines, positions);
		}

		public virtual void addCharacteristicLine(TdOperationAddLine operation, TdLineRangeContainer referenceLines)
		{
			TdVirtualLinePosition positions = new TdVirtualLinePosition(operation.getPosition(), referenceLines, TdLineType.CHARACTERISTIC);
			addLine(operation, referenceLines, positions);
		}

		public virtual bool isVirtualLinePresent(ITdOperationAddLine virtualLine)
		{
			return mapLinePosition.containsKey(virtualLine);
		}

		public virtual TdAxis getAxis(ITdOperationAddLine virtualLine)
		{
			// Returns null for an operation that was never added.
			TdVirtualLinePosition linePosition = (TdVirtualLinePosition) mapLinePosition.get(virtualLine);
			if (linePosition != null)
			{
				return linePosition.getAxis();
			}
			return null;
		}

		private TdLineRange adjustRange(ITdLineRange range, TdLineType tdLinePriorityType)
		{
			TdAxis axis = range.getAxis();
			int firstLine = adjustNaturalLine(axis, new TdNaturalPriorityLine(range.getFirstLine(), tdLinePriorityType));
			int lastLine = adjustNaturalLine(axis, new TdNaturalPriorityLine(range.getLastLine(), tdLinePriorityType));
			return new TdLineRange(firstLine, lastLine, axis);
		}

		private TdLineRange adjustTupleRange(ITdLineRange range, int parentCharacteristicLinenumber)
		{
			TdAxis axis = range.getAxis();
			// The first line is tagged START and the last END, so the two ends of the same range
			// can be ordered differently against virtual lines at the same natural line.
			int firstLine = adjustNaturalLine(axis, new TdNaturalPriorityLineTuple(range.getFirstLine(), GroupPosition.START, parentCharacteristicLinenumber));
			int lastLine = adjustNaturalLine(axis, new TdNaturalPriorityLineTuple(range.getLastLine(), GroupPosition.END, parentCharacteristicLinenumber));
			return new TdLineRange(firstLine, lastLine, axis);
		}

		private TdLineRangeContainer getVirtualLinesInternal(ITdOperationAddLine operationAddLine)
		{
			// Header-line operations get indirection 0, so their lines never take the inclusive
			// count; other operations use it for lines placed AFTER.
			int indirection = operationAddLine is TdOperationAddLineHeaderLine ? 0 : 1;
			TdVirtualLinePosition virtualLinePosition = (TdVirtualLinePosition) mapLinePosition.get(operationAddLine);
			if (virtualLinePosition != null)
			{
				TdAxis axis = virtualLinePosition.getAxis();
				TdLineRangeContainer result = null;
				// Each priority line is converted to its spliced number and gathered into one
				// container on the position's axis.
				foreach (ITdLineComparableVirtual line in virtualLinePosition.getPriorityLines())
				{
					int number = adjustVirtualLine(axis, line, indirection != 0);
					if (result == null)
					{
						result = new TdLineRangeContainer(number, axis);
					}
					else
					{
						result.add(number, axis);
					}
				}
				return result;
			}
			return null;
		}

		private int adjustVirtualLine(TdAxis axis, ITdLineComparableVirtual line, bool respectPosition)
		{
			// Only when respectPosition is set and the line is AFTER is inclusive=true passed to
			// headSetSize; every other case passes false.
			if (respectPosition && line.getPosition() == TdPosition.AFTER)
			{
				return adjustLine(axis, line, true);
			}
			else
			{
				return adjustLine(axis, line, false);
			}
		}

		private void addLine(ITdOperationAddLine operation, TdLineRangeContainer referenceLines, TdVirtualLinePosition positions)
		{
			// The tree is chosen by the reference lines' axis, so referenceLines must not be null
			// and must report an axis.
			TdAxis virtualAxis = referenceLines.getAxis();
			SubSetSumBinaryTree tree = (SubSetSumBinaryTree) mapVirtualLines.get(virtualAxis);
			if (tree == null)
			{
				tree = new SubSetSumBinaryTree(new TdLineComparator());
				mapVirtualLines.put(virtualAxis, tree);
			}
			tree.putAll(positions.getPriorityLines());
			// Putting the same operation again replaces its recorded position in the map, but
			// putAll still inserts the new priority lines into the tree.
			mapLinePosition.put(operation, positions);
			// New tree entries change the spliced numbers of later lines, so cached results for
			// this axis would be stale.
			clearCache(virtualAxis);
		}

		private int adjustNaturalLine(TdAxis axis, ITdLineComparable newLine)
		{
			return adjustLine(axis, newLine, false);
		}

		/// <summary>
		/// Without a tree for the axis, the line number is returned unchanged.
		/// </summary>
		private int adjustLine(TdAxis axis, ITdLineComparable newLine, bool inclusive)
		{
			if (mapVirtualLines.get(axis) != null)
			{
				int splicedNatural = ((SubSetSumBinaryTree) mapVirtualLines.get(axis)).headSetSize(newLine, inclusive) + newLine.getLineNumber();
				return splicedNatural;
			}
			return newLine.getLineNumber();
		}

		/// <summary>
		/// Also called by addLine after every insert; the other axis's cache is left as it is.
		/// </summary>
		public virtual void clearCache(TdAxis axis)
		{
			((HashMap) virtualLineRangeCache.get(axis)).clear();
		}
	}

}
