/*
 * A range-type formula variable. For one input point in a table-design grid matrix, it finds the
 * cells that a range along one axis covers, crossed with a single line on the other axis. Its
 * members come either from query-view characteristic members, which may include at most one
 * virtual member, or from a DOM read by deserialize, and serializeAddress writes the same
 * structure back. getResult calls getPointList. getPointList first checks the fixed members
 * against the characteristics on the query view and then chooses a range characteristic and axis.
 * For each axis it intersects the line locations of fixed members, members taken from the input
 * point, and virtual elements, and then widens the range with adjustResultLineRange. The three
 * fields are assigned only in the constructors.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.api.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.api.resultset;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable
{
	/// <summary>
	/// The state is a range characteristic (possibly null), the fixed natural member for each other
	/// characteristic, and an optional virtual tuple element.
	/// </summary>
	public class TdRangeVariable : Object, ITdFormulaVariable
	{
		// Maps characteristics to their natural tuple elements.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/Map<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElementNatural;>;")]
		private Map characteristicMembersMap;

		// The virtual member.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement<*>;")]
		private ITdVirtualTupleElement virtualElement;

		/// <summary>
		/// The characteristic the range runs over. When it is null, getPointList derives the range
		/// characteristic from the last characteristics on the query view. The public constructor
		/// rejects a value that is also a key of characteristicMembersMap.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ITdCharacteristicNatural characteristic;

		/// <summary>
		/// Returns null whenever the variable cannot be resolved at inputPoint. That happens when:
		/// a fixed characteristic is missing from the query view; the range characteristic is not
		/// last on either axis; both last characteristics are fixed; a needed member is missing
		/// from the point; a line set splits into several ranges; the range-axis set is not exactly
		/// one line; or the input point lies inside the result.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			66, 167, 108, 226, 69, 108, 140, 108, 107, 159,
			1, 255, 13, 70, 107, 119, 130, 119, 130, 127,
			15, 130, 103, 110, 101, 127, 3, 102, 102, 103,
			101, 98, 142, 127, 8, 102, 102, 103, 101, 98,
			142, 191, 8, 107, 110, 108, 114, 103, 101, 114,
			167, 112, 102, 102, 101, 130, 135, 133, 102, 134,
			101, 130, 135, 101, 226, 70, 135, 99, 122, 119,
			108, 105, 105, 137, 127, 7, 63, 1, 233, 57,
			239, 77, 99, 131, 157, 154, 111, 98, 131, 99,
			124, 115, 133, 99, 109, 127, 5, 103, 153, 119,
			116, 108, 131, 109, 127, 9, 113, 101, 110, 112,
			108, 131, 141, 223, 1, 109, 133, 226, 31, 236,
			101, 108, 118, 106, 101, 235, 69, 116, 130, 115,
			109, 130, 100, 101, 228, 2, 239, 160, 66, 139,
			127, 33, 130
		})]
		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/TdMxGridMatrixEngine;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual List getPointList(TdMxGridMatrixEngine mxEngine, TdAxis inputAxis, TdPoint inputPoint)
		{
			IMatrixInformation matrixInformation = mxEngine.getMatrixInformation();
			// Every key of the member map must be on the rows or the columns. Otherwise no line on
			// the grid can match it.
			if (isInputMembersInvalid(matrixInformation))
			{
				return null;
			}
			ITdCharacteristicNatural lastRowCharacteristic = getLastCharacteristicOnQv(matrixInformation, TdAxis.ROWS);
			ITdCharacteristicNatural lastColumnCharacteristic = getLastCharacteristicOnQv(matrixInformation, TdAxis.COLUMNS);
			// With no characteristics on either axis, the only natural lines are the empty ones.
			// The result is their crossing, or the virtual element's own lines crossed with the
			// empty line of the opposite axis.
			if (lastRowCharacteristic == null && lastColumnCharacteristic == null)
			{
				if (virtualElement == null)
				{
					return getNaturalEmptyLineLocation(mxEngine, TdAxis.ROWS).getLineIntersections(getNaturalEmptyLineLocation(mxEngine, TdAxis.COLUMNS));
				}
				return ((ITdLineLocatable)virtualElement).getLineLocation(mxEngine).getLineIntersections(getNaturalEmptyLineLocation(mxEngine, virtualElement.getAxis(matrixInformation).opposite()));
			}
			ITdCharacteristicNatural rangeCharacteristic;
			TdAxis rangeAxis;
			// An explicit range characteristic must be the last one on some axis. When one axis
			// has no characteristics, it must equal the last one on the other axis. Both being
			// null was already handled above.
			if (characteristic != null)
			{
				if (lastRowCharacteristic == null && !lastColumnCharacteristic.Equals(characteristic))
				{
					return null;
				}
				if (lastColumnCharacteristic == null && !lastRowCharacteristic.Equals(characteristic))
				{
					return null;
				}
				if (lastRowCharacteristic != null && lastColumnCharacteristic != null && !lastRowCharacteristic.Equals(characteristic) && !lastColumnCharacteristic.Equals(characteristic))
				{
					return null;
				}
				rangeCharacteristic = characteristic;
				rangeAxis = rangeCharacteristic.getAxis(matrixInformation);
			}
			else if (!characteristicMembersMap.containsKey(lastRowCharacteristic) && characteristicMembersMap.containsKey(lastColumnCharacteristic))
			{
				if (lastRowCharacteristic == null)
				{
					rangeCharacteristic = TdCharacteristicSpecial.EMPTY;
					rangeAxis = TdAxis.COLUMNS;
				}
				else
				{
					rangeCharacteristic = lastRowCharacteristic;
					rangeAxis = rangeCharacteristic.getAxis(matrixInformation);
				}
			}
			else if (characteristicMembersMap.containsKey(lastRowCharacteristic) && !characteristicMembersMap.containsKey(lastColumnCharacteristic))
			{
				if (lastColumnCharacteristic == null)
				{
					rangeCharacteristic = TdCharacteristicSpecial.EMPTY;
					rangeAxis = TdAxis.ROWS;
				}
				else
				{
					rangeCharacteristic = lastColumnCharacteristic;
					rangeAxis = rangeCharacteristic.getAxis(matrixInformation);
				}
			}
			else if (!characteristicMembersMap.containsKey(lastRowCharacteristic) && !characteristicMembersMap.containsKey(lastColumnCharacteristic))
			{
				if (virtualElement != null)
				{
					TdAxis virtualAxis = virtualElement.getAxis(matrixInformation);
					if (virtualAxis == TdAxis.COLUMNS)
					{
						rangeCharacteristic = ((lastColumnCharacteristic != null) ? lastColumnCharacteristic : TdCharacteristicSpecial.EMPTY);
						rangeAxis = TdAxis.COLUMNS;
					}
					else
					{
						rangeCharacteristic = ((lastRowCharacteristic != null) ? lastRowCharacteristic : TdCharacteristicSpecial.EMPTY);
						rangeAxis = TdAxis.ROWS;
					}
				}
				else if (inputAxis == TdAxis.ROWS)
				{
					if (lastColumnCharacteristic == null)
					{
						rangeCharacteristic = TdCharacteristicSpecial.EMPTY;
					}
					else
					{
						rangeCharacteristic = lastColumnCharacteristic;
					}
					rangeAxis = TdAxis.COLUMNS;
				}
				else
				{
					if (lastRowCharacteristic == null)
					{
						rangeCharacteristic = TdCharacteristicSpecial.EMPTY;
					}
					else
					{
						rangeCharacteristic = lastRowCharacteristic;
					}
					rangeAxis = TdAxis.ROWS;
				}
			}
			else
			{
				// Both last characteristics are fixed by the map, so nothing is left to range
				// over.
				return null;
			}
			// Collects the natural elements of the input point's tuple lines on both axes. A
			// characteristic seen on a later axis overwrites the earlier entry. A virtual element
			// is taken only from the line on the range axis.
			HashMap pointElements = new HashMap();
			ITdVirtualTupleElement pointVirtualElement = null;
			TdAxis[] axes = TdAxis.values();
			int axisCount = axes.Length;
			for (int i = 0; i < axisCount; i++)
			{
				TdAxis axis = axes[i];
				ITdLineAddress lineAddress = mxEngine.getMatrix().getLineAddress(axis, inputPoint.getPosition(axis));
				if (lineAddress is TdTupleLine)
				{
					TdTupleLine tupleLine = (TdTupleLine)lineAddress;
					if (axis == rangeAxis)
					{
						pointVirtualElement = tupleLine.getVirtualElement();
					}
					Iterator entryIterator = tupleLine.getNaturalElements().entrySet().iterator();
					while (entryIterator.hasNext())
					{
						MapEntry mapEntry = (MapEntry)entryIterator.next();
						pointElements.put((ITdCharacteristicNatural)mapEntry.getKey(), (ITdTupleElementNatural)mapEntry.getValue());
					}
				}
			}
			TdLineRangeContainer rangeLines = null;
			TdLineRangeContainer singleLine = null;
			TdAxis[] lineAxes = TdAxis.values();
			int lineAxisCount = lineAxes.Length;
			// For each axis, walks the characteristics listed for the opposite axis and intersects
			// their line locations into one container. The container whose axis is rangeAxis must
			// be exactly one line; the other becomes the range.
			for (int j = 0; j < lineAxisCount; j++)
			{
				TdAxis lineAxis = lineAxes[j];
				List charsOnQvs = matrixInformation.getCharacteristicsOnQueryView(lineAxis.opposite());
				TdLineRangeContainer lines = null;
				// Once a result element has been applied, later non-structure characteristics are
				// skipped until the next structure.
				bool afterResult = false;
				Iterator charIterator = charsOnQvs.iterator();
				while (charIterator.hasNext())
				{
					ITdCharacteristicNatural charOnQv = (ITdCharacteristicNatural)charIterator.next();
					if (afterResult && !charOnQv.isStructure())
					{
						continue;
					}
					afterResult = false;
					// The range characteristic contributes all lines of its group rather than a
					// single member, which is what makes the span.
					if (charOnQv.Equals(rangeCharacteristic))
					{
						TdLineRangeContainer groupLines = mxEngine.getGroupLines(rangeCharacteristic);
						if (groupLines != null)
						{
							lines = ((lines != null) ? lines.subset(groupLines) : groupLines);
						}
					}
					else if (characteristicMembersMap.containsKey(charOnQv))
					{
						ITdLineAddress memberAddress = (ITdLineAddress)characteristicMembersMap.get(charOnQv);
						if (memberAddress is TdTupleElementResult)
						{
							afterResult = true;
						}
						lines = setLineLocation(mxEngine, memberAddress, lines);
					}
					else if (virtualElement != null && virtualElement.getCharacteristic(matrixInformation).Equals(charOnQv))
					{
						// The variable's own virtual element ends the walk for this axis;
						// characteristics after it are not applied.
						lines = setLineLocation(mxEngine, virtualElement, lines);
						break;
					}
					else
					{
						// Characteristics that are neither ranged nor fixed take their member from
						// the input point. If the point lacks one, its virtual element may match;
						// failing that, the variable is unresolvable.
						if (!pointElements.containsKey(charOnQv))
						{
							if (pointVirtualElement != null && pointVirtualElement.getCharacteristic(matrixInformation).Equals(charOnQv))
							{
								lines = setLineLocation(mxEngine, pointVirtualElement, lines);
								break;
							}
							return null;
						}
						ITdLineAddress pointAddress = (ITdLineAddress)pointElements.get(charOnQv);
						if (pointAddress is TdTupleElementResult)
						{
							afterResult = true;
						}
						lines = setLineLocation(mxEngine, pointAddress, lines);
					}
				}
				// An axis with no characteristics gets the point's virtual line when that element
				// lies on this axis, and the natural empty line otherwise.
				if (charsOnQvs.isEmpty())
				{
					if (pointVirtualElement != null && pointVirtualElement.getAxis(matrixInformation) == lineAxis)
					{
						lines = ((ITdLineLocatable)pointVirtualElement).getLineLocation(mxEngine);
					}
					else
					{
						lines = getNaturalEmptyLineLocation(mxEngine, lineAxis);
					}
				}
				// A null container or one with several disjoint ranges cannot form one contiguous
				// rectangle.
				if (lines == null || lines.numberOfRanges() > 1)
				{
					return null;
				}
				if (lines.getAxis().Equals(rangeAxis))
				{
					if (lines.numberOfLines() != 1)
					{
						return null;
					}
					singleLine = lines;
				}
				else
				{
					rangeLines = lines;
				}
			}
			rangeLines = adjustResultLineRange(mxEngine, rangeLines);
			// Returns null when adjusting fails, or when the input point itself lies within both
			// the single line and the range.
			if (rangeLines == null || (singleLine != null && singleLine.isWithinAnySpan(inputPoint.getPosition(singleLine.getAxis())) && rangeLines.isWithinAnySpan(inputPoint.getPosition(rangeLines.getAxis()))))
			{
				return null;
			}
			// Every crossing of a range line with the single line becomes one point.
			return rangeLines.getLineIntersections(singleLine);
		}

		/// <summary>
		/// True when some fixed characteristic appears on neither axis of the query view. An empty
		/// member map is never invalid.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 255, 102, 114, 114, 118, 130
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool isInputMembersInvalid(IMatrixInformation matrixInformation)
		{
			HashSet hashSet = new HashSet();
			((Set)hashSet).addAll((Collection)matrixInformation.getCharacteristicsOnQueryView(TdAxis.ROWS));
			((Set)hashSet).addAll((Collection)matrixInformation.getCharacteristicsOnQueryView(TdAxis.COLUMNS));
			return !((Set)hashSet).containsAll((Collection)((Map)characteristicMembersMap).keySet());
		}

		/// <summary>
		/// Returns the final entry of the axis's characteristic list, or null when the axis has
		/// none.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			46, 104, 103, 102, 130
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ITdCharacteristicNatural getLastCharacteristicOnQv(IMatrixInformation matrixInformation, TdAxis axis)
		{
			List characteristicsOnQueryView = matrixInformation.getCharacteristicsOnQueryView(axis);
			int count = ((Collection)characteristicsOnQueryView).size();
			if (count == 0)
			{
				return null;
			}
			return (ITdCharacteristicNatural)characteristicsOnQueryView.get(((List)characteristicsOnQueryView).size() - 1);
		}

		/// <summary>
		/// Returns the line location of the base-matrix tuple at the index equal to the axis's
		/// fixed count. getPointList uses this as the line for an axis without characteristics.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 187, 121
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdLineRangeContainer getNaturalEmptyLineLocation(TdMxGridMatrixEngine engine, TdAxis axis)
		{
			ITdRsAxisTuple tupleViewOfBaseMatrix = engine.getMatrix().getTupleViewOfBaseMatrix(axis, engine.getMatrix().getFixedCountByAxis(axis));
			return tupleViewOfBaseMatrix.getTupleLine().getLineLocation(engine);
		}

		/// <summary>
		/// Intersects lineRange with the address's location. A null range adopts the location, and
		/// a null location leaves the range unchanged.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161, 10, 104, 102, 99, 107, 137
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private TdLineRangeContainer setLineLocation(TdMxGridMatrixEngine mxEngine, ITdLineAddress lineAddress, TdLineRangeContainer lineRange)
		{
			TdLineRangeContainer lineLocation = lineAddress.getLineLocation(mxEngine);
			if (lineRange == null)
			{
				lineRange = lineLocation;
			}
			else if (lineLocation != null)
			{
				lineRange = lineRange.subset(lineLocation);
			}
			return lineRange;
		}

		[LineNumberTable(new byte[]
		{
			160, 209, 103, 103, 135, 103, 107, 107, 101, 115,
			127, 22, 194, 111, 108, 144, 105, 101, 118, 127,
			17, 228, 61, 239, 73, 111, 108, 144, 105, 101,
			118, 127, 17, 228, 61, 241, 73
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private TdLineRangeContainer adjustResultLineRange(TdMxGridMatrixEngine mxEngine, TdLineRangeContainer tupleLineNumbers)
		{
			int firstLine = tupleLineNumbers.getFirstLine();
			int lastLine = tupleLineNumbers.getLastLine();
			TdAxis axis = tupleLineNumbers.getAxis();
			if (firstLine != lastLine)
			{
				firstLine = adjustLineToNonResultMember(mxEngine, firstLine, axis, true);
				lastLine = adjustLineToNonResultMember(mxEngine, lastLine, axis, false);
			}
			else
			{
				// A single line is rejected when it is a result of a real characteristic. Results
				// of EMPTY and EMPTY_ALTERNATIVE_AXIS are accepted.
				ITdTupleElementNatural lastNaturalTupleElement = ((ITdTupleView)mxEngine.getMatrix().getTupleView(axis, firstLine)).getLastNaturalTupleElement();
				if (lastNaturalTupleElement is TdTupleElementResult && !lastNaturalTupleElement.getCharacteristic().Equals(TdCharacteristicSpecial.EMPTY) && !lastNaturalTupleElement.getCharacteristic().Equals(TdCharacteristicSpecial.EMPTY_ALTERNATIVE_AXIS))
				{
					return null;
				}
			}
			ITdRsAxisTuple firstTupleView = mxEngine.getMatrix().getTupleView(axis, firstLine);
			// After trimming, both ends must be natural tuples; a virtual one throws
			// IllegalStateException.
			if (firstTupleView.getVirtualElement() != null)
			{
				throw Throwable.__unmap(new IllegalStateException("Is expected to be natural at this point!"));
			}
			ITdTupleElementNatural firstNaturalElement = ((ITdTupleView)firstTupleView).getLastNaturalTupleElement();
			// Walks back over virtual lines inserted BEFORE the first element, stopping at the
			// fixed count so fixed lines are never included.
			while (firstLine > mxEngine.getMatrix().getFixedCountByAxis(axis))
			{
				ITdRsAxisTuple previousTupleView = mxEngine.getMatrix().getTupleView(axis, firstLine - 1);
				ITdVirtualTupleElement previousVirtualElement = previousTupleView.getVirtualElement();
				if (previousVirtualElement == null || !firstNaturalElement.Equals(previousVirtualElement.getAddress()) || previousVirtualElement.getOperation().getPosition() != TdPosition.BEFORE)
				{
					break;
				}
				firstLine--;
			}
			ITdRsAxisTuple lastTupleView = mxEngine.getMatrix().getTupleView(axis, lastLine);
			if (lastTupleView.getVirtualElement() != null)
			{
				throw Throwable.__unmap(new IllegalStateException("Is expected to be natural at this point!"));
			}
			ITdTupleElementNatural lastNaturalElement = ((ITdTupleView)lastTupleView).getLastNaturalTupleElement();
			// Walks forward over virtual lines inserted AFTER the last element, stopping before
			// the axis's cell count.
			while (lastLine + 1 < mxEngine.getMatrix().getCellCount(axis))
			{
				ITdRsAxisTuple nextTupleView = mxEngine.getMatrix().getTupleView(axis, lastLine + 1);
				ITdVirtualTupleElement nextVirtualElement = nextTupleView.getVirtualElement();
				if (nextVirtualElement == null || !lastNaturalElement.Equals(nextVirtualElement.getAddress()) || nextVirtualElement.getOperation().getPosition() != TdPosition.AFTER)
				{
					break;
				}
				lastLine++;
			}
			TdLineRangeContainer result = new TdLineRangeContainer(firstLine, lastLine, axis);
			return result;
		}

		/// <summary>
		/// If the line is a result, steps in the given direction until it reaches a line that is
		/// neither virtual nor a result; otherwise returns the line unchanged. The loop has no
		/// bound of its own, so such a line is expected to exist in that direction.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 66, 131, 188, 102, 101, 101, 133, 142, 181
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int adjustLineToNonResultMember(TdMxGridMatrixEngine mxEngine, int line, TdAxis axis, bool increment)
		{
			if (((ITdTupleView)mxEngine.getMatrix().getTupleView(axis, line)).getLastNaturalTupleElement() is TdTupleElementResult)
			{
				ITdRsAxisTuple tupleView;
				do
				{
					if (increment)
					{
						line++;
					}
					else
					{
						line--;
					}
					tupleView = mxEngine.getMatrix().getTupleView(axis, line);
				}
				while (tupleView.getVirtualElement() != null || ((ITdTupleView)tupleView).getLastNaturalTupleElement() is TdTupleElementResult);
			}
			return line;
		}

		/// <summary>
		/// serializeAddress writes this value as the type attribute.
		/// </summary>
		[LineNumberTable((ushort)391)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdVariableType getVariableType()
		{
			return TdVariableType.RANGE;
		}

		/// <summary>
		/// Used by deserialize. It copies the given map into a new HashMap and, unlike the public
		/// constructor, performs no validation.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			39, 232, 20, 235, 109, 103, 108, 103
		})]
		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;Ljava/util/Map<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElementNatural;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private TdRangeVariable(ITdCharacteristicNatural characteristic, Map characteristicMembersMap, ITdVirtualTupleElement virtualElement)
		{
			this.characteristicMembersMap = new HashMap();
			this.characteristic = characteristic;
			((Map)this.characteristicMembersMap).putAll(characteristicMembersMap);
			this.virtualElement = virtualElement;
		}

		/// <summary>
		/// Splits the members into one optional virtual element and natural members keyed by
		/// characteristic; a null list gives an empty map. It throws IllegalArgumentException on a
		/// second virtual member, on a virtual insert whose address is one of the natural members,
		/// and on a range characteristic that is also a key of the map.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			1, 232, 58, 235, 71, 130, 102, 120, 107, 102,
			123, 101, 208, 253, 55, 232, 78, 102, 127, 4,
			107, 114, 110, 255, 38, 60, 235, 74, 113, 176,
			103, 135
		})]
		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TdRangeVariable(ITdCharacteristicNatural characteristic, List characteristicMembers)
		{
			characteristicMembersMap = new HashMap();
			ITdVirtualTupleElement memberVirtualElement = null;
			if (characteristicMembers != null)
			{
				Iterator memberIterator = characteristicMembers.iterator();
				while (memberIterator.hasNext())
				{
					IQvCharacteristicMember member = (IQvCharacteristicMember)memberIterator.next();
					if (member is ITableDesignQvCharacteristicMemberVirtual)
					{
						if (memberVirtualElement != null)
						{
							throw Throwable.__unmap(new IllegalArgumentException("There can at most be only one virtual member be used in a range variable"));
						}
						// The virtual member's operation is unwrapped twice to reach the virtual
						// tuple element kept in virtualElement.
						memberVirtualElement = (ITdVirtualTupleElement)((TableDesignOperationAddLineTuple)((ITableDesignQvCharacteristicMemberVirtual)member).getOperation()).getOperation();
					}
					else
					{
						((Map)characteristicMembersMap).put((ITdCharacteristicNatural)TdCharacteristicNatural.getInstance(member.getCharacteristic()), (ITdTupleElementNatural)AbstractTdTupleElementNatural.getInstance(member));
					}
				}
			}
			if (memberVirtualElement != null)
			{
				Iterator elementIterator = ((Map)characteristicMembersMap).values().iterator();
				while (elementIterator.hasNext())
				{
					ITdTupleElementNatural naturalElement = (ITdTupleElementNatural)elementIterator.next();
					// Only insert-type virtual elements carry an address that can equal a natural
					// member, so only they are checked.
					if (memberVirtualElement is TdOperationAddLineTupleElement)
					{
						ITdTupleElementNatural insertAddress = (ITdTupleElementNatural)((TdOperationAddLineTupleElement)memberVirtualElement).getAddress();
						if (insertAddress.Equals(naturalElement))
						{
							throw Throwable.__unmap(new IllegalArgumentException(new StringBuilder().append(new StringBuilder().append(new StringBuilder().append(new StringBuilder().append("The virtual member variable ").append(memberVirtualElement.ToString()).append(" is inserted on a supplied natural member variable ").ToString()).append(naturalElement.ToString()).ToString())).append(". This formula can never resolve and is illegal.")
								.ToString()));
						}
					}
				}
			}
			if (((Map)characteristicMembersMap).containsKey(characteristic))
			{
				throw Throwable.__unmap(new IllegalArgumentException("Range Characteristic cannot be in elements member map"));
			}
			virtualElement = memberVirtualElement;
			this.characteristic = characteristic;
		}

		/// <summary>
		/// Returns null when no points resolve. Otherwise the points are sorted in place before
		/// being wrapped together with this variable and the table design manager.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			56, 106, 113, 130, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ITdVariableResult getResult(TdMxGridMatrixEngine engine, TdAxis inputAxis, TdPoint inputPoint)
		{
			List pointList = getPointList(engine, inputAxis, inputPoint);
			if (pointList == null || ((List)pointList).isEmpty())
			{
				return null;
			}
			java.util.Collections.sort(pointList);
			return new TdVariableResult(pointList, this, engine.getMatrixInformation().getTableDesignManager());
		}

		/// <summary>
		/// Writes the type attribute, then an optional LINE_ADDRESS node for the virtual element
		/// and an optional ADDRESS node for the range characteristic. Each map entry becomes a
		/// MAP_ELEMENT holding two ADDRESS nodes, key first, then value. deserialize matches these
		/// element names.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161, 26, 123, 107, 107, 108, 166, 107, 107, 108,
			166, 112, 127, 3, 112, 107, 103, 102, 107, 119,
			102, 230, 56, 232, 74, 134
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void serializeAddress(IDomWriter domWriter)
		{
			domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.type.ToString(), getVariableType().ToString());
			if (virtualElement != null)
			{
				domWriter.addNode("LINE_ADDRESS");
				virtualElement.serializeAddress(domWriter);
				domWriter.nodeCompleted();
			}
			if (characteristic != null)
			{
				domWriter.addNode("ADDRESS");
				characteristic.serializeAddress(domWriter);
				domWriter.nodeCompleted();
			}
			domWriter.addNode(TdAddressDeserializer.TdDomElements.MAP_ELEMENT_LIST.ToString());
			Iterator keyIterator = ((Map)characteristicMembersMap).keySet().iterator();
			while (keyIterator.hasNext())
			{
				ITdCharacteristicNatural memberCharacteristic = (ITdCharacteristicNatural)keyIterator.next();
				domWriter.addNode(TdAddressDeserializer.TdDomElements.MAP_ELEMENT.ToString());
				domWriter.addNode("ADDRESS");
				memberCharacteristic.serializeAddress(domWriter);
				domWriter.nodeCompleted();
				domWriter.addNode("ADDRESS");
				ITdTupleElementNatural memberElement = (ITdTupleElementNatural)characteristicMembersMap.get(memberCharacteristic);
				memberElement.serializeAddress(domWriter);
				domWriter.nodeCompleted();
				domWriter.nodeCompleted();
			}
			domWriter.nodeCompleted();
		}

		/// <summary>
		/// Reads the child nodes by name. Missing nodes leave the characteristic or virtual element
		/// null and the map empty, and a repeated name overwrites the earlier value.
		/// addLineOperationsMap is passed to every sub-deserializer so virtual addresses can be
		/// resolved.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161, 55, 134, 130, 162, 107, 134, 103, 117, 136,
			112, 178, 112, 141, 104, 166
		})]
		[Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/variable/TdRangeVariable;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TdRangeVariable deserialize(IDomReader domReader, Map addLineOperationsMap)
		{
			Map map = new HashMap();
			ITdCharacteristicNatural characteristic = null;
			ITdVirtualTupleElement lineAddress = null;
			if (domReader.hasChildren())
			{
				domReader.firstChild();
				do
				{
					string name = domReader.getName();
					if (name.Equals(TdAddressDeserializer.TdDomElements.MAP_ELEMENT_LIST.ToString()))
					{
						map = TdAddressDeserializer.deserializeMapElementListForTuple(domReader, addLineOperationsMap);
					}
					if (name.Equals("ADDRESS"))
					{
						characteristic = (ITdCharacteristicNatural)TdAddressDeserializer.CHARACTERISTIC.deserialize(domReader, addLineOperationsMap);
					}
					if (name.Equals("LINE_ADDRESS"))
					{
						lineAddress = (ITdVirtualTupleElement)TdAddressDeserializer.getLineAddress(domReader, addLineOperationsMap);
					}
				}
				while (domReader.next());
				domReader.childrenCompleted();
			}
			return new TdRangeVariable(characteristic, (Map)map, lineAddress);
		}

		/// <summary>
		/// The virtual list always has exactly one entry, which is null when there is no virtual
		/// element. The natural members are copied into a new list.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161, 85, 102, 109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ITdAddress getAddress()
		{
			ArrayList virtualElements = new ArrayList();
			((List)virtualElements).add(virtualElement);
			TdDataCellExpanding.gxx();
			return new TdDataCellExpanding(new ArrayList(characteristicMembersMap.values()), (List)virtualElements);
		}
	}
}
