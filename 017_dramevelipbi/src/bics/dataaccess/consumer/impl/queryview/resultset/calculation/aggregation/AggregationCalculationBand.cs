using System;
using pritatix.util;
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
		private AggregationCalculator calculator;

		private bool focusAxis;

		protected internal override bool isResult(IRsAxisTupleElement element)
		{
			if (base.isResult(element))
			{
				return true;
			}
			MemberType type = element.getCharacteristicMember().getType();
			// Off the focus axis an expanded hierarchy node also acts as a result line, so its
			// subtree becomes a nested band with the node as result.
			if (!focusAxis && type.isNode() && element.getDrillState() == Hierarchy.DrillState.EXPANDED)
			{
				return true;
			}
			return false;
		}

		private AggregationCalculationBand(AggregationCalculationBand aggregationCalculationBand, IRsAxisTuple resultTuple)
		{
			calculator = aggregationCalculationBand.calculator;
			focusAxis = aggregationCalculationBand.focusAxis;
			this.resultTuple = resultTuple;
			subObjects = new ArrayList();
		}

		private bool isDetailTuple(IRsAxisTuple rsAxisTuple, int elementIndex)
		{
			if (!rsAxisTuple.isDetail())
			{
				return false;
			}
			while (elementIndex < rsAxisTuple.size())
			{
				IRsAxisTupleElement element = rsAxisTuple.getElement(elementIndex);
				// An expanded non-structure element to the right means the tuple still opens into
				// more detail, so it is not a leaf detail row.
				if (!element.getCharacteristic().isStructure() && element.getDrillState() == Hierarchy.DrillState.EXPANDED)
				{
					return false;
				}
				elementIndex++;
			}
			return true;
		}

		private bool skipResultElement(IRsAxisTupleElement element)
		{
			IQvCharacteristicMember member = element.getCharacteristicMember();
			List resultAggregationModes = (List)element.getCharacteristic().getResultAggregationModes();
			// A result member counts for skipping only when the characteristic declares result
			// aggregation modes; with an empty list every result element is kept.
			int num = (member.getType().isResult() && !resultAggregationModes.isEmpty()) ? 1 : 0;
			if (num != 0)
			{
				// When the calculator's aggregation is among the declared modes, only the result
				// member of that same aggregation type is kept.
				if (resultAggregationModes.contains(calculator.getAggregation()))
				{
					num &= ((IQvCharacteristicMemberResult)member).getAggregationType() == calculator.getAggregation() ? 0 : 1;
				}
				else
				{
					// Otherwise the result member for the first declared mode stands in for the
					// aggregation, and every other result member is skipped.
					num &= element.getCharacteristic().getResultMember((QvCharacteristicResultAggregationType)resultAggregationModes.get(0)).Equals(member) ? 0 : 1;
				}
			}
			return num != 0;
		}

		private void addCompatibleElement(IRsAxisTupleElement element)
		{
			int num = isResult(element) ? 1 : 0;
			if (num != 0)
			{
				IRsAxisTuple resultTuple = getResultTuple(element);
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
					object obj = nextObjectRoots(element);
					if (obj != null && (obj is Iterator))
					{
						addElements((Iterator)obj);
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
				// Walks the tuples the element spans; the loop ends at its last tuple or when the
				// axis runs out, so a null next tuple never gets dereferenced.
				while (true)
				{
					if (calculator.isCompatible(tuple))
					{
						// Detail checks start just right of the aggregated characteristic, since
						// its own drill state is already known to be collapsed.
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
				if (!element.getCharacteristicMember().getType().isResult())
				{
					subObjects.add(element.getFirstTuple());
				}
			}
			else
			{
				object obj2 = nextObjectRoots(element);
				if (obj2 != null)
				{
					if (obj2 is RsAxisTupleElementBase)
					{
						subObjects.add(((IRsAxisTupleElement)obj2).getFirstTuple());
					}
					else
					{
						addElements((Iterator)obj2);
					}
				}
			}
		}

		private void processResultElement(IRsAxisTupleElement element)
		{
			int num = skipResultElement(element) ? 1 : 0;
			if (num != 0)
			{
				return;
			}
			IRsAxisTuple resultTuple = getResultTuple(element);
			// The first result line met in a band without a result becomes that band's result; a
			// hierarchy node instead joins as a plain entry so its siblings still aggregate in
			// this band.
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
				// Further result lines open nested bands so that each subtotal keeps its own group
				// of rows.
				AggregationCalculationBand aggregationCalculationBand = new AggregationCalculationBand(this, resultTuple);
				subObjects.add(aggregationCalculationBand);
				aggregationCalculationBand.addElements(element.getChildrenExt());
			}
		}

		private void processDetailElement(IRsAxisTupleElement element)
		{
			Iterator childrenExt = element.getChildrenExt();
			object obj = nextObjectRoots(element);
			if (childrenExt != null && childrenExt.hasNext())
			{
				subObjects.add(element.getFirstTuple());
				addElements(element.getChildrenExt());
				// Roots that follow this element with further tuples are gathered into a band
				// without a result, so they are counted as details and not as one result line.
				if (obj != null && !(obj is IRsAxisTupleElement) && ((Iterator)obj).hasNext())
				{
					AggregationCalculationBand aggregationCalculationBand = new AggregationCalculationBand(this, null);
					aggregationCalculationBand.addElements((Iterator)obj);
					subObjects.add(aggregationCalculationBand);
				}
			}
			else if (obj != null && obj is IRsAxisTupleElement)
			{
				IRsAxisTupleElement iRsAxisTupleElement = (IRsAxisTupleElement)obj;
				checkLeafElement(iRsAxisTupleElement);
				subObjects.add(iRsAxisTupleElement.getFirstTuple());
			}
			else if (obj == null || !((Iterator)obj).hasNext())
			{
				checkLeafElement(element);
				IQvCharacteristic characteristic = element.getCharacteristic();
				// A hierarchy with exactly one root node counts as its own total, so no extra band
				// is added for a conditionally shown result.
				int num = (characteristic.isHierarchyAssigned() && characteristic.getHierarchy().isActive() && characteristic.getHierarchy().getRootNodes().size() == 1) ? 1 : 0;
				bool flag = resultTuple == null && num == 0 && characteristic.getResultVisibility() == Visibility.CONDITIONAL;
				// An empty band without a result leaves room for a conditionally visible result
				// line that may not be present in the rows.
				if (flag)
				{
					subObjects.add(new AggregationCalculationBand(this, null));
				}
				subObjects.add(element.getFirstTuple());
			}
			else
			{
				AggregationCalculationBand aggregationCalculationBand2 = new AggregationCalculationBand(this, null);
				aggregationCalculationBand2.addElements((Iterator)obj);
				subObjects.add(aggregationCalculationBand2);
			}
		}

		public AggregationCalculationBand(IRsAxisCommon rsAxis, AggregationCalculator resultSetCalculator)
		{
			calculator = resultSetCalculator;
			subObjects = new ArrayList();
			Iterator tuplesIterator = rsAxis.getTuplesIterator();
			// With no characteristics the axis has a single tuple, so both index arrays are one
			// zero entry.
			if (rsAxis.getAxis().countCharacteristics() == 0)
			{
				indices = new int[1];
				detailIndices = new int[1];
			}
			else if (rsAxis.getAxis().countNonStructures() == 0)
			{
				// An axis holding only structures takes the first compatible tuple as both result
				// and detail position; if none is compatible the indices stay null and are built
				// from the empty band list.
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
				// On the axis of the aggregated characteristic the walk follows the characteristic
				// order, and expanded nodes are not treated as result lines.
				focusAxis = calculator.getCharacteristic().getAxis() == rsAxis.getAxis();
				Iterator rootsIterator = rsAxis.getRootsIterator();
				addElements(rootsIterator);
			}
		}

		protected internal override void addElement(IRsAxisTupleElement element)
		{
			if (focusAxis)
			{
				int index = calculator.getCharacteristic().getIndex();
				// Elements left of the aggregated characteristic only pass through to their
				// children unless their result member is skipped, which drops the whole subtree.
				if (element.getIndex() < index)
				{
					int num = (element.getCharacteristicMember().getType().isResult() && skipResultElement(element)) ? 1 : 0;
					if (num == 0)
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
				if (element.getCharacteristicMember().getType().isResult() && skipResultElement(element))
				{
					return;
				}
				addElements(element.getChildrenExt());
			}
		}

		public override int[] getIndices(IQvDataCell dataCell)
		{
			// Computed once and cached; a later call returns the same array even when given a
			// different data cell.
			if (indices == null)
			{
				// First pass sizes the array: a tuple or a band with a result takes one slot, a
				// band without a result takes all of its own indices. For example two tuples and a
				// resultless band with three indices give five slots.
				int num = 0;
				Iterator iterator = subObjects.iterator();
				while (iterator.hasNext())
				{
					object obj = iterator.next();
					if (obj is IRsAxisTuple)
					{
						num++;
					}
					else
					{
						AggregationCalculationBand aggregationCalculationBand = (AggregationCalculationBand)obj;
						// A band with a result tuple is represented by that result cell alone
						// rather than by its rows.
						if (aggregationCalculationBand.getResultTuple() != null)
						{
							num++;
						}
						else
						{
							num += aggregationCalculationBand.getIndices(dataCell).Length;
						}
					}
				}
				indices = new int[num];
				int num2 = 0;
				int i = 0;
				int size = subObjects.size();
				while (i < size)
				{
					object obj2 = subObjects.get(i);
					if (obj2 is IRsAxisTuple)
					{
						indices[num2++] = ((IRsAxisTuple)obj2).getAxisIndex();
					}
					else
					{
						CalculationBand calculationBand = (CalculationBand)obj2;
						if (calculationBand.getResultTuple() != null)
						{
							indices[num2++] = calculationBand.getResultTuple().getAxisIndex();
						}
						else
						{
							int[] indices = calculationBand.getIndices(dataCell);
							pritatix.lang.System2.arraycopy(indices, 0, this.indices, num2, indices.Length);
							num2 += indices.Length;
						}
					}
					i++;
				}
			}
			return this.indices;
		}

		public override int[] getDetailIndices()
		{
			// Detail indices flatten every nested band fully, result or not, and are also cached
			// after the first call.
			if (detailIndices == null)
			{
				int num = 0;
				Iterator iterator = subObjects.iterator();
				while (iterator.hasNext())
				{
					object obj = iterator.next();
					if (obj is CalculationBand)
					{
						num += ((CalculationBand)obj).getDetailIndices().Length;
					}
					else
					{
						num++;
					}
				}
				detailIndices = new int[num];
				int num2 = 0;
				Iterator iterator2 = subObjects.iterator();
				while (iterator2.hasNext())
				{
					object obj2 = iterator2.next();
					if (obj2 is CalculationBand)
					{
						int[] detailIndices = ((CalculationBand)obj2).getDetailIndices();
						int[] array = detailIndices;
						for (int i = 0; i < array.Length; i++)
						{
							int detailIndex = array[i];
							this.detailIndices[num2++] = detailIndex;
						}
					}
					else
					{
						this.detailIndices[num2++] = ((IRsAxisTuple)obj2).getAxisIndex();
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
