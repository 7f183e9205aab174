/*
 * Builds a tree of aggregation bands over one result-set axis, grouping the axis tuples that an
 * AggregationCalculator accepts as compatible so each band can report the axis indices it covers.
 * The public constructor walks the axis roots, and addElement sends each element either down the
 * focus-axis path (the calculator's characteristic sits on this axis) or to the structure, result
 * or detail handlers. Result elements open nested bands through the private constructor, which
 * shares the parent's calculator and focus flag. getIndices and getDetailIndices later flatten the
 * mixed subObjects list of tuples and child bands into int arrays and cache them in the inherited
 * fields.
 */
using System;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.aggregation
{
	public class AggregationCalculationBand : CalculationBand
	{
		/// <summary>
		/// Supplies the aggregation mode, the aggregated characteristic and the compatibility test
		/// used everywhere below; child bands reuse the parent's instance.
		/// </summary>
		private AggregationCalculator calculator;

		/// <summary>
		/// True when the calculator's characteristic lies on the axis being banded; set only by the
		/// public constructor and copied into child bands.
		/// </summary>
		private bool focusAxis;

		/// <summary>
		/// Widens the base result test: off the focus axis, an expanded hierarchy node also counts
		/// as a result, so its subtree gets its own band.
		/// </summary>
		protected internal override bool isResult(IRsAxisTupleElement element)
		{
			if (base.isResult(element))
			{
				return true;
			}
			MemberType type = element.getCharacteristicMember().getType();
			if (!focusAxis && type.isNode() && element.getDrillState() == Hierarchy.DrillState.EXPANDED)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Child band: inherits calculator and focusAxis and takes the given result tuple, which is
		/// null for a band that only groups rows.
		/// </summary>
		private AggregationCalculationBand(AggregationCalculationBand aggregationCalculationBand, IRsAxisTuple resultTuple)
		{
			calculator = aggregationCalculationBand.calculator;
			focusAxis = aggregationCalculationBand.focusAxis;
			this.resultTuple = resultTuple;
			subObjects = new ArrayList();
		}

		/// <summary>
		/// True only for a detail tuple whose non-structure elements from elementIndex onward are
		/// all unexpanded; with elements [A, B expanded, S structure] and elementIndex 1, B makes
		/// it false.
		/// </summary>
		private bool isDetailTuple(IRsAxisTuple rsAxisTuple, int elementIndex)
		{
			if (!rsAxisTuple.isDetail())
			{
				return false;
			}
			while (elementIndex < rsAxisTuple.size())
			{
				IRsAxisTupleElement element = rsAxisTuple.getElement(elementIndex);
				if (!element.getCharacteristic().isStructure() && element.getDrillState() == Hierarchy.DrillState.EXPANDED)
				{
					return false;
				}
				elementIndex++;
			}
			return true;
		}

		/// <summary>
		/// Skips result members that belong to another aggregation. Non-result members and
		/// characteristics with no result aggregation modes are kept. If the calculator's
		/// aggregation is among the modes, the member is kept only when its own aggregation type
		/// matches. Otherwise it is kept only when it is the result member of the first listed
		/// mode.
		/// </summary>
		private bool skipResultElement(IRsAxisTupleElement element)
		{
			IQvCharacteristicMember member = element.getCharacteristicMember();
			List resultAggregationModes = (List)element.getCharacteristic().getResultAggregationModes();
			// Kept as 0 or 1 so the &= below clears it on a match and leaves it at 1 on a
			// mismatch.
			int skip = (member.getType().isResult() && !resultAggregationModes.isEmpty()) ? 1 : 0;
			if (skip != 0)
			{
				if (resultAggregationModes.contains(calculator.getAggregation()))
				{
					skip &= ((IQvCharacteristicMemberResult)member).getAggregationType() == calculator.getAggregation() ? 0 : 1;
				}
				else
				{
					skip &= element.getCharacteristic().getResultMember((QvCharacteristicResultAggregationType)resultAggregationModes.get(0)).Equals(member) ? 0 : 1;
				}
			}
			return skip != 0;
		}

		/// <summary>
		/// Focus-axis handling of a compatible element. Result elements open a child band. Expanded
		/// elements follow their next roots (only when they belong to another characteristic) and
		/// then their children. Collapsed elements of the aggregated characteristic add their
		/// detail tuples. Elements after it add their first tuple. Earlier elements descend through
		/// nextObjectRoots.
		/// </summary>
		private void addCompatibleElement(IRsAxisTupleElement element)
		{
			int isResultElement = isResult(element) ? 1 : 0;
			if (isResultElement != 0)
			{
				IRsAxisTuple resultTuple = getResultTuple(element);
				// With no result tuple, no band is made and the element's children are not
				// visited.
				if (resultTuple != null)
				{
					AggregationCalculationBand aggregationCalculationBand = new AggregationCalculationBand(this, resultTuple);
					subObjects.add(aggregationCalculationBand);
					if (element.hasChildren())
					{
						aggregationCalculationBand.addElements(element.getChildrenExt());
					}
				}
			}
			else if (element.getDrillState() == Hierarchy.DrillState.EXPANDED)
			{
				if (element.getCharacteristic() != calculator.getCharacteristic())
				{
					object roots = nextObjectRoots(element);
					// nextObjectRoots can yield an element or an iterator; only the iterator form
					// is followed in this branch.
					if (roots != null && (roots is Iterator))
					{
						addElements((Iterator)roots);
					}
				}
				if (element.hasChildren())
				{
					addElements(element.getChildrenExt());
				}
			}
			else if (element.getCharacteristic() == calculator.getCharacteristic())
			{
				IRsAxisTuple tuple = element.getFirstTuple();
				IRsAxisTuple lastTuple = element.getLastTuple();
				// Walks the tuples from first to last inclusive. The lastTuple check comes before
				// advancing so the last tuple is still handled, and a null next tuple ends the
				// walk.
				while (true)
				{
					if (calculator.isCompatible(tuple))
					{
						// Expansion is checked only on elements after this one, since this
						// element's own drill state has already been handled.
						int elementIndex = element.getIndex() + 1;
						if (isDetailTuple(tuple, elementIndex))
						{
							subObjects.add(tuple);
						}
						if (tuple == lastTuple)
						{
							break;
						}
						tuple = tuple.nextTuple();
					}
					else
					{
						if (tuple == lastTuple)
						{
							break;
						}
						tuple = tuple.nextTuple();
					}
					if (tuple == null)
					{
						break;
					}
				}
			}
			else if (element.getIndex() > calculator.getCharacteristic().getIndex())
			{
				// Elements after the aggregated characteristic stand for a single tuple; result
				// members among them are left out.
				if (!element.getCharacteristicMember().getType().isResult())
				{
					subObjects.add(element.getFirstTuple());
				}
			}
			else
			{
				object nextRoots = nextObjectRoots(element);
				if (nextRoots != null)
				{
					// A single element from nextObjectRoots contributes its first tuple; an
					// iterator is recursed into.
					if (nextRoots is RsAxisTupleElementBase)
					{
						subObjects.add(((IRsAxisTupleElement)nextRoots).getFirstTuple());
					}
					else
					{
						addElements((Iterator)nextRoots);
					}
				}
			}
		}

		/// <summary>
		/// Off the focus axis, a result element either fills this band's empty result slot or
		/// becomes a nested band over its children. An expanded node is added as a plain tuple and
		/// does not claim the slot.
		/// </summary>
		private void processResultElement(IRsAxisTupleElement element)
		{
			int skip = skipResultElement(element) ? 1 : 0;
			if (skip != 0)
			{
				return;
			}
			IRsAxisTuple resultTuple = getResultTuple(element);
			if (this.resultTuple == null)
			{
				Iterator childrenExt = element.getChildrenExt();
				if (element.getCharacteristicMember().getType().isNode())
				{
					subObjects.add(resultTuple);
				}
				else
				{
					this.resultTuple = resultTuple;
				}
				addElements(childrenExt);
			}
			else
			{
				AggregationCalculationBand aggregationCalculationBand = new AggregationCalculationBand(this, resultTuple);
				subObjects.add(aggregationCalculationBand);
				aggregationCalculationBand.addElements(element.getChildrenExt());
			}
		}

		/// <summary>
		/// A detail element with children adds its first tuple and children, and any remaining
		/// roots form a separate null-result band. A single element from nextObjectRoots adds its
		/// first tuple. With no further roots the element is a leaf. Any other iterator of roots
		/// becomes a null-result band.
		/// </summary>
		private void processDetailElement(IRsAxisTupleElement element)
		{
			Iterator childrenExt = element.getChildrenExt();
			object roots = nextObjectRoots(element);
			if (childrenExt != null && childrenExt.hasNext())
			{
				subObjects.add(element.getFirstTuple());
				addElements(element.getChildrenExt());
				if (roots != null && !(roots is IRsAxisTupleElement) && ((Iterator)roots).hasNext())
				{
					AggregationCalculationBand aggregationCalculationBand = new AggregationCalculationBand(this, null);
					aggregationCalculationBand.addElements((Iterator)roots);
					subObjects.add(aggregationCalculationBand);
				}
			}
			else if (roots != null && roots is IRsAxisTupleElement)
			{
				IRsAxisTupleElement iRsAxisTupleElement = (IRsAxisTupleElement)roots;
				checkLeafElement(iRsAxisTupleElement);
				subObjects.add(iRsAxisTupleElement.getFirstTuple());
			}
			else if (roots == null || !((Iterator)roots).hasNext())
			{
				checkLeafElement(element);
				IQvCharacteristic characteristic = element.getCharacteristic();
				// Set to 1 only for an assigned, active hierarchy with exactly one root node.
				int hierarchyRoot = (characteristic.isHierarchyAssigned() && characteristic.getHierarchy().isActive() && characteristic.getHierarchy().getRootNodes().size() == 1) ? 1 : 0;
				// When true, an empty band is inserted ahead of the leaf's tuple.
				bool conditionalResult = resultTuple == null && hierarchyRoot == 0 && characteristic.getResultVisibility() == Visibility.CONDITIONAL;
				if (conditionalResult)
				{
					subObjects.add(new AggregationCalculationBand(this, null));
				}
				subObjects.add(element.getFirstTuple());
			}
			else
			{
				AggregationCalculationBand aggregationCalculationBand2 = new AggregationCalculationBand(this, null);
				aggregationCalculationBand2.addElements((Iterator)roots);
				subObjects.add(aggregationCalculationBand2);
			}
		}

		/// <summary>
		/// An axis with no characteristics gets [0] for both index arrays. A structure-only axis
		/// takes the first compatible tuple's axis index, so a tuple at axis index 3 gives [3]. If
		/// none is compatible the arrays stay null and later compute to empty arrays. Any other
		/// axis sets focusAxis and traverses the roots.
		/// </summary>
		public AggregationCalculationBand(IRsAxisCommon rsAxis, AggregationCalculator resultSetCalculator)
		{
			calculator = resultSetCalculator;
			subObjects = new ArrayList();
			Iterator tuplesIterator = rsAxis.getTuplesIterator();
			if (rsAxis.getAxis().countCharacteristics() == 0)
			{
				indices = new int[1];
				detailIndices = new int[1];
			}
			else if (rsAxis.getAxis().countNonStructures() == 0)
			{
				while (tuplesIterator.hasNext())
				{
					RsAxisTupleBase rsAxisTupleBase = (RsAxisTupleBase)tuplesIterator.next();
					if (resultSetCalculator.isCompatible(rsAxisTupleBase))
					{
						int axisIndex = rsAxisTupleBase.getAxisIndex();
						indices = new int[]
						{
							axisIndex
						};
						detailIndices = new int[]
						{
							axisIndex
						};
						break;
					}
				}
			}
			else
			{
				focusAxis = calculator.getCharacteristic().getAxis() == rsAxis.getAxis();
				Iterator rootsIterator = rsAxis.getRootsIterator();
				addElements(rootsIterator);
			}
		}

		/// <summary>
		/// On the focus axis, elements before the aggregated characteristic are dropped if they are
		/// results of another aggregation; otherwise they go to addCompatibleElement if compatible,
		/// or are descended into. Elements at or after it count only if compatible, and
		/// incompatible ones are dropped with their subtrees.
		/// </summary>
		protected internal override void addElement(IRsAxisTupleElement element)
		{
			if (focusAxis)
			{
				int index = calculator.getCharacteristic().getIndex();
				if (element.getIndex() < index)
				{
					int skip = (element.getCharacteristicMember().getType().isResult() && skipResultElement(element)) ? 1 : 0;
					if (skip == 0)
					{
						if (calculator.isCompatible(element))
						{
							addCompatibleElement(element);
						}
						else
						{
							addElements(element.getChildrenExt());
						}
					}
				}
				else if (calculator.isCompatible(element))
				{
					addCompatibleElement(element);
				}
			}
			else if (calculator.isCompatible(element))
			{
				if (element.getCharacteristic().isStructure())
				{
					processStructureElement(element);
				}
				else if (isResult(element))
				{
					processResultElement(element);
				}
				else
				{
					processDetailElement(element);
				}
			}
			else
			{
				// Off the focus axis, incompatible elements are passed through to their children
				// unless they are results of another aggregation.
				if (element.getCharacteristicMember().getType().isResult() && skipResultElement(element))
				{
					return;
				}
				addElements(element.getChildrenExt());
			}
		}

		/// <summary>
		/// Computed once and cached, in two passes: count, then fill. A tuple adds its axis index,
		/// a child band with a result tuple adds that tuple's index, and a band without one adds
		/// all of its own indices. Example: [tuple 4, band with result 7, band giving [1,2]] yields
		/// [4,7,1,2]. Later calls return the cache whatever dataCell is.
		/// </summary>
		public override int[] getIndices(IQvDataCell dataCell)
		{
			if (indices == null)
			{
				int count = 0;
				Iterator iterator = subObjects.iterator();
				while (iterator.hasNext())
				{
					object subObject = iterator.next();
					if (subObject is IRsAxisTuple)
					{
						count++;
					}
					else
					{
						AggregationCalculationBand aggregationCalculationBand = (AggregationCalculationBand)subObject;
						if (aggregationCalculationBand.getResultTuple() != null)
						{
							count++;
						}
						else
						{
							count += aggregationCalculationBand.getIndices(dataCell).Length;
						}
					}
				}
				indices = new int[count];
				int position = 0;
				int i = 0;
				int size = subObjects.size();
				while (i < size)
				{
					object subObject = subObjects.get(i);
					if (subObject is IRsAxisTuple)
					{
						indices[position++] = ((IRsAxisTuple)subObject).getAxisIndex();
					}
					else
					{
						CalculationBand calculationBand = (CalculationBand)subObject;
						if (calculationBand.getResultTuple() != null)
						{
							indices[position++] = calculationBand.getResultTuple().getAxisIndex();
						}
						else
						{
							int[] indices = calculationBand.getIndices(dataCell);
							java.lang.System2.arraycopy(indices, 0, this.indices, position, indices.Length);
							position += indices.Length;
						}
					}
					i++;
				}
			}
			return this.indices;
		}

		/// <summary>
		/// Unlike getIndices, every child band adds its full detail indices even when it has a
		/// result tuple; tuples add their axis index.
		/// </summary>
		public override int[] getDetailIndices()
		{
			if (detailIndices == null)
			{
				int count = 0;
				Iterator iterator = subObjects.iterator();
				while (iterator.hasNext())
				{
					object subObject = iterator.next();
					if (subObject is CalculationBand)
					{
						count += ((CalculationBand)subObject).getDetailIndices().Length;
					}
					else
					{
						count++;
					}
				}
				detailIndices = new int[count];
				int position = 0;
				Iterator iterator2 = subObjects.iterator();
				while (iterator2.hasNext())
				{
					object subObject = iterator2.next();
					if (subObject is CalculationBand)
					{
						int[] detailIndices = ((CalculationBand)subObject).getDetailIndices();
						int[] array = detailIndices;
						for (int i = 0; i < array.Length; i++)
						{
							int detailIndex = array[i];
							this.detailIndices[position++] = detailIndex;
						}
					}
					else
					{
						this.detailIndices[position++] = ((IRsAxisTuple)subObject).getAxisIndex();
					}
				}
			}
			return this.detailIndices;
		}

		protected internal override ResultSetCalculator getCalculator()
		{
			return calculator;
		}

		internal virtual bool isFocusAxis()
		{
			return focusAxis;
		}
	}
}
