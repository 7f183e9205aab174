/*
 * Represents a table line address made of natural tuple elements, keyed by their characteristic,
 * plus an optional virtual element. Element order is not stored; queries derive it from the
 * characteristics on the opposite axis as reported by the matrix information. Focus
 * characteristic, span and location adjustment go to the virtual element when there is one.
 * Otherwise they rely on the last natural element, and span and adjustment only change the range
 * when that element is a result element. The context is built on first request and cached.
 * Equality and hashing use the element map and the virtual element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections;
using System.Text;

using java;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.@base.constants;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line
{
	using Collection = java.util.Collection;
	using Collections = java.util.Collections;
	using IllegalArgumentException = java.lang.IllegalArgumentException;
	using Iterator = java.util.Iterator;
	using List = java.util.List;
	using Map = java.util.Map;
	using Set = java.util.Set;
	using ArrayList = java.util.ArrayList;
	using HashMap = java.util.HashMap;
	using HashSet = java.util.HashSet;
	using Arrays = java.util.Arrays;
	using StringBuilder = java.lang.StringBuilder;

	using ITableDesignContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContext;
	using QvCharacteristicResultAggregationType = dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType;
	using TdAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis;
	using TableDesignManager = dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;
	using ITdCharacteristic = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristic;
	using TdCharacteristicSpecial = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicSpecial;
	using TdTupleElementResult = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.TdTupleElementResult;
	using IMatrixInformation = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation;
	using TdMxGridMatrixEngine = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine;
	using ITdVirtualTupleElement = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement;
	using TdLineRangeContainer = dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer;
	public abstract class AbstractTdTupleLine : AbstractTdLineAddress, ITdTupleLine, ITdSpanAddress
	{

		/// <summary>
		/// Maps each natural characteristic to its tuple element. The collection constructor keys
		/// each element by its own characteristic, so two elements with the same characteristic
		/// leave only the one put last.
		/// </summary>
		private Map naturalElements;
		/// <summary>
		/// Optional. When set, it decides the focus characteristic, span, location adjustment and
		/// parent operations.
		/// </summary>
		private ITdVirtualTupleElement virtualElement;

		/// <summary>
		/// Cached result of getContext. It is assigned only once, so later changes to the elements
		/// are not reflected in it.
		/// </summary>
		private TdContext context;

		public virtual ITdVirtualTupleElement getVirtualElement()
		{
			return virtualElement;
		}

		public virtual Map getNaturalElements()
		{
			return naturalElements;
		}

		/// <summary>
		/// Without a virtual element, returns the last sorted natural element that comes before the
		/// first result element. For example, sorted [A, B, Result] gives B.
		/// </summary>
		public virtual ITdCharacteristic getFocusCharacteristic(IMatrixInformation matrixInformation)
		{
			// virtual elements contains its characteristic, therefore we do not need to ask matrixInformation
			if (virtualElement != null)
			{
				return virtualElement.getCharacteristic(matrixInformation);
			}
			ITdTupleElementNatural characteristic = null;
			for (Iterator it = getSortedNaturalTupleElements(matrixInformation).iterator(); it.hasNext();)
			{
				ITdTupleElementNatural tupleElement = ((ITdTupleElementNatural)(it.next()));
				if (tupleElement is TdTupleElementResult)
				{
					// Elements after the first result element are never candidates, even if they
					// are natural characteristics.
					break;
				}
				characteristic = tupleElement;
			}

			if (characteristic != null)
			{
				return characteristic.getCharacteristic();
			}
			// Reached when the sorted list is empty or starts with a result element.
			return getLastElement(matrixInformation).getCharacteristic();
		}

		public virtual ITdTupleElementNatural getNaturalTupleElement(ITdCharacteristicNatural naturalCharacteristic)
		{
			return ((ITdTupleElementNatural)(naturalElements.get(naturalCharacteristic)));
		}

		/// <summary>
		/// Orders this line's elements by where their characteristic sits on the opposite axis's
		/// query view. Characteristics with no element here are skipped. Returns null when the axis
		/// has no opposite.
		/// </summary>
		public virtual List getSortedNaturalTupleElements(IMatrixInformation matrixInformation)
		{
			TdAxis axis = getAxis(matrixInformation);
			TdAxis opposite = axis.opposite();
			if (opposite == null)
			{
				return null;
			}
			List characteristcs = matrixInformation.getAddressLocations().getCharacteristicsOnQueryView(opposite);
			List res = new ArrayList();
			Iterator i = characteristcs.iterator();
			for (; i.hasNext();)
			{
				ITdCharacteristicNatural c = ((ITdCharacteristicNatural)(i.next()));
				ITdTupleElementNatural element = ((ITdTupleElementNatural)(naturalElements.get(c)));
				// The contains check drops an element reached a second time through another
				// characteristic.
				if (element != null && !res.contains(element))
				{
					res.add(element);
				}
			}
			return res;
		}

		/// <summary>
		/// Scans the opposite axis's characteristics from the end and returns the element of the
		/// last one this line holds. For example, characteristics [A, B, C] with elements for A and
		/// B gives B's element. Returns null when there is no axis or nothing matches.
		/// </summary>
		public virtual ITdTupleElementNatural getLastElement(IMatrixInformation matrixInformation)
		{
			TdAxis axis = getAxis(matrixInformation);
			if (axis == null)
			{
				return null;
			}
			List characteristics = matrixInformation.getCharacteristicsOnQueryView(axis.opposite());
			int i = characteristics.size() - 1;
			for (; i >= 0; i--)
			{
				ITdCharacteristicNatural characteristic = ((ITdCharacteristicNatural)(characteristics.get(i)));
				if (naturalElements.containsKey(characteristic))
				{
					return ((ITdTupleElementNatural)(naturalElements.get(characteristic)));
				}
			}
			return null;
		}

		/// <summary>
		/// Merges the context elements of every natural element, in map iteration order, followed
		/// by those of the virtual element, into one cached context.
		/// </summary>
		public override ITableDesignContext getContext(TableDesignManager tableDesignManager)
		{
			if (context == null)
			{
				List contextElements = new ArrayList();

				context = new TdContext(contextElements);
				for (Iterator it = naturalElements.values().iterator(); it.hasNext();)
				{
					ITdTupleElementNatural tupleElement = ((ITdTupleElementNatural)(it.next()));

					context.getContextElements().addAll(tupleElement.getContext(tableDesignManager).getContextElements());
				}
				if (virtualElement != null)
				{
					context.getContextElements().addAll(virtualElement.getContext(tableDesignManager).getContextElements());
				}
			}
			return context;
		}

		/// <summary>
		/// Rejects a line with neither natural elements nor a virtual element. The caller's map
		/// itself is kept as the field, not a new one.
		/// </summary>
		public AbstractTdTupleLine(Map naturalElements, ITdVirtualTupleElement virtualElement)
		{
			if (naturalElements.isEmpty() && virtualElement == null)
			{
				throw new IllegalArgumentException();
			}
			this.naturalElements = naturalElements;
			this.virtualElement = virtualElement;
		}

		/// <summary>
		/// Builds a new map keyed by each element's characteristic. Unlike the map constructor, it
		/// does no emptiness check.
		/// </summary>
		public AbstractTdTupleLine(Collection naturalElements, ITdVirtualTupleElement virtualElement)
		{
			this.naturalElements = new HashMap();
			for (Iterator it = naturalElements.iterator(); it.hasNext();)
			{
				ITdTupleElementNatural tupleElement = ((ITdTupleElementNatural)(it.next()));
				this.naturalElements.put(tupleElement.getCharacteristic(), tupleElement);
			}
			this.virtualElement = virtualElement;
		}

		/// <summary>
		/// Builds a line holding a single result element on the special EMPTY or
		/// EMPTY_ALTERNATIVE_AXIS characteristic, with default aggregation and no virtual element.
		/// </summary>
		public static TdTupleLine createEmptyTupleLine(bool alternativeAxis)
		{
			TdCharacteristicSpecial c = alternativeAxis ? TdCharacteristicSpecial.EMPTY_ALTERNATIVE_AXIS : TdCharacteristicSpecial.EMPTY;

			Collection elements = new HashSet(Arrays.asList(new TdTupleElementResult[] { new TdTupleElementResult((ITdCharacteristicNatural)c, QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION) }));

			return new TdTupleLine(elements, null);
		}

		/// <summary>
		/// Read-only view of the natural elements only; the virtual element is not part of it.
		/// </summary>
		public virtual Collection getElements()
		{
			return Collections.unmodifiableCollection(naturalElements.values());
		}

		/// <summary>
		/// Collects this line's elements for the given characteristics. Characteristics without an
		/// element here are skipped, and the result set holds each element once.
		/// </summary>
		public virtual Set getNaturalTupleElements(Collection naturalCharacteristic)
		{
			Set tupleElements = new HashSet();
			for (Iterator it = naturalCharacteristic.iterator(); it.hasNext();)
			{
				ITdCharacteristicNatural characteristic = ((ITdCharacteristicNatural)(it.next()));

				if (naturalElements.containsKey(characteristic))
				{
					tupleElements.add(((ITdTupleElementNatural)(naturalElements.get(characteristic))));
				}
			}
			return tupleElements;
		}

		/// <summary>
		/// The characteristic of the virtual element is resolved through the matrix information
		/// before the comparison.
		/// </summary>
		protected internal virtual bool isCharacteristicOfVirtualElement(IMatrixInformation matrixInformation, ITdCharacteristicNatural characteristic)
		{
			return virtualElement.getCharacteristic(matrixInformation).Equals(characteristic);
		}

		/// <summary>
		/// Keeps the natural elements of this line that the given collection reports as contained.
		/// </summary>
		public virtual Set getCommonElements(Collection tupleElements)
		{
			Set common = new HashSet();
			for (Iterator it = naturalElements.values().iterator(); it.hasNext();)
			{
				ITdTupleElementNatural tupleElement = ((ITdTupleElementNatural)(it.next()));

				if (tupleElements.contains(tupleElement))
				{
					common.add(tupleElement);
				}
			}
			return common;
		}



		/// <summary>
		/// A line counts as present exactly when the engine gives it a line location.
		/// </summary>
		public override bool isPresent(TdMxGridMatrixEngine engine)
		{
			if (getLineLocation(engine) != null)
			{
				return true;
			}
			return false;
		}


		/// <summary>
		/// The virtual element is the only possible parent operation. Without one, a new empty list
		/// is returned.
		/// </summary>
		public override List getParentOperations()
		{
			List operations = new ArrayList();
			if (virtualElement == null)
			{
				return operations;
			}

			operations.add(virtualElement);

			return operations;
		}

		/// <summary>
		/// When the last natural element is a result element, the range keeps its own first line
		/// and takes its last line from the result element's adjustment. For example, a range of
		/// 3..5 with a result adjusted to 4..8 becomes 3..8. In any other case the container comes
		/// back unchanged.
		/// </summary>
		public virtual TdLineRangeContainer adjustLineLocation(ITdLineAddress lineAddress, TdLineRangeContainer lineContainer, TdMxGridMatrixEngine engine)
		{
			if (virtualElement != null)
			{
				return virtualElement.adjustLineLocation(lineAddress, lineContainer, engine);
			}

			ITdTupleElementNatural lastElement = getLastElement(engine.getMatrixInformation());
			if (lastElement is TdTupleElementResult)
			{
				TdLineRangeContainer lastLine = ((TdTupleElementResult)lastElement).adjustLineLocation(lineAddress, lineContainer, engine);
				return new TdLineRangeContainer(lineContainer.getFirstLine(), lastLine.getLastLine(), lineContainer.getAxis());
			}

			return lineContainer;
		}

		/// <summary>
		/// Follows the same rules as adjustLineLocation, using each element's span instead of its
		/// adjusted location.
		/// </summary>
		public virtual TdLineRangeContainer getSpan(TdLineRangeContainer lineContainer, TdMxGridMatrixEngine engine)
		{
			if (virtualElement != null)
			{
				return virtualElement.getSpan(lineContainer, engine);
			}
			ITdTupleElementNatural lastElement = getLastElement(engine.getMatrixInformation());
			if (lastElement is TdTupleElementResult)
			{
				TdLineRangeContainer lastLine = ((TdTupleElementResult)lastElement).getSpan(lineContainer, engine);
				return new TdLineRangeContainer(lineContainer.getFirstLine(), lastLine.getLastLine(), lineContainer.getAxis());
			}

			return lineContainer;
		}

		/// <summary>
		/// Produces "[e1, e2, position address]": the natural elements in key-set order, then the
		/// virtual element's position and address.
		/// </summary>
		public override String ToString()
		{
			int counter = 0;
			StringBuilder repr = new StringBuilder();
			repr.append("[");
			for (Iterator it = getNaturalElements().keySet().iterator(); it.hasNext();)
			{
				ITdCharacteristicNatural c = ((ITdCharacteristicNatural)(it.next()));

				counter++;
				repr.append(((ITdTupleElementNatural)(getNaturalElements().get(c))).ToString());
				// Writes a comma after every natural element except the last one.
				if (getNaturalElements().size() > counter)
				{
					repr.append(", ");
				}
			}
			if (getVirtualElement() != null)
			{
				// A separator goes before the virtual element only when at least one natural
				// element was written.
				if (counter > 0)
				{
					repr.append(", ");
				}
				repr.append(getVirtualElement().getPosition().ToString());
				repr.append(" ");
				repr.append(getVirtualElement().getAddress().ToString());
			}
			repr.append("]");
			return repr.ToString();
		}

		/// <summary>
		/// Combines the map and virtual element hashes with the prime 31, so the result depends on
		/// the same two fields that equals compares.
		/// </summary>
		public override int hashCode()
		{
			int prime = 31;
			int result = 1;
			result = prime * result + ((naturalElements == null) ? 0 : naturalElements.GetHashCode());
			result = prime * result + ((virtualElement == null) ? 0 : virtualElement.GetHashCode());
			return result;
		}

		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			// Requires the exact same runtime type, so instances of two different subclasses never
			// compare equal, even with identical elements.
			if (!System.Object.ReferenceEquals(this.GetType(), obj.GetType()))
			{
				return false;
			}
			AbstractTdTupleLine other = (AbstractTdTupleLine)obj;
			if (naturalElements == null)
			{
				if (other.naturalElements != null)
				{
					return false;
				}
			}
			else if (!naturalElements.Equals(other.naturalElements))
			{
				return false;
			}
			if (virtualElement == null)
			{
				if (other.virtualElement != null)
				{
					return false;
				}
			}
			else if (!virtualElement.Equals(other.virtualElement))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Both explicit interface implementations route to the public override, so callers through
		/// either interface get the same cached context.
		/// </summary>
		ITableDesignContext ITdLineAddress.getContext(TableDesignManager tableDesignManager)
		{

			return this.getContext(tableDesignManager);
		}

		ITableDesignContext ITdAddress.getContext(TableDesignManager tableDesignManager)
		{

			return this.getContext(tableDesignManager);
		}
	}

}
