/*
 * Represents one position of a virtual (table-design generated) line inside a base tuple on a
 * result-set axis, where no real query-view member exists at that position. Context such as the
 * manager, the axis, the line location and the virtual element is taken from the base tuple. The
 * characteristic is picked by position from the manager's characteristic list for the opposite
 * axis. getParent finds a parent through a creator element in the underlying tuple, or, when there
 * is none, by scanning the axis tuples for a result member. Data entry, RRI, documents, drilling
 * and input are reported as unavailable, and equality depends only on the shared virtual element.
 */
using System;
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.resultset
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElementSpan"})]
	public class TableDesignRsAxisTupleElementVirtual:AbstractTableDesignRsAxisTupleElement, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElementSpan, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, global::dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, global::dramevel.ip.bi.@base.application.@base.IInputEnabled, global::dramevel.ip.bi.@base.application.rri.ISender
	{
		// Tuple this element belongs to; getTableDesignManager, getTdAxis, getLineLocation and
		// getVirtualElement all delegate to it, so every element of one tuple shares that context.
		private readonly global::dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.AbstractTableDesignRsAxisTuple baseTuple;

		// Position fixed at construction; used directly by getTdCharacteristic, getCharacteristic,
		// getParent and getResultElement, while getIndex recomputes the position with indexOf.
		private readonly int index;

		// Cache filled on the first call to getCharacteristicMember; setCharacteristicMember and
		// updateCharacteristicMember leave it unchanged.
		private global::dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.TableDesignQvCharacteristicMemberVirtual characteristicMember;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{23, 104, 103, 103})]
		public TableDesignRsAxisTupleElementVirtual(global::dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.AbstractTableDesignRsAxisTuple baseTuple, int index):base()
		{
			// No argument checks are made here; a null base tuple or an index outside the
			// characteristic list only fails later, when a delegating method runs.
			this.baseTuple = baseTuple;
			this.index = index;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 70)]
		internal override global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager getTableDesignManager()
		{
			// Every element of the same base tuple therefore works with one manager instance.
			return baseTuple.getTableDesignManager();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 61)]
		internal override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getTdAxis()
		{
			return baseTuple.getTdAxis();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 44)]
		internal virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural getTdCharacteristic()
		{
			// Reads the characteristic list for the axis opposite to this tuple's axis at the
			// stored index; java.util.List.get throws IndexOutOfBoundsException when index is
			// negative or not below the list size, and the cast requires the entry to be an
			// ITdCharacteristicNatural.
			return (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural) getTableDesignManager().getMatrixInformation().getCharacteristicsOnQueryView(getTdAxis().opposite()).get(index);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdVirtualisableTuple;>;")][global::IKVM.Attributes.LineNumberTableAttribute((ushort) 65)]
		internal virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement getVirtualElement()
		{
			// All elements of one base tuple return the same virtual element, and hashCode and
			// equals rest on it alone.
			return baseTuple.getVirtualElement();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 56)]
		internal override global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer getLineLocation()
		{
			// Line ranges of the whole base tuple; getPoint intersects them with the
			// characteristic's own ranges.
			return baseTuple.getLineLocation();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;>;")]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 123)]
		public virtual global::java.util.List getCharacteristicsOnQueryView()
		{
			// Same list getTdCharacteristic indexes into; it is fetched again on each call, so
			// getIndex, hasNextObject and nextObject always see the manager's current state.
			return getTableDesignManager().getMatrixInformation().getCharacteristicsOnQueryView(getTdAxis().opposite());
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{105, 103, 102, 137, 113, 130, 108, 143})]
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement getParent()
		{
			// The creator is the element of the underlying tuple for the characteristic named by
			// the virtual element, or null for add-line group/header lines or when that
			// characteristic is not in the query view.
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement creatorTupleElement = getCreatorTupleElement();
			if (creatorTupleElement == null)
			{
				// no creator element -> implicit virtual element for full virtual view (e.g. UM_03 m_da_rank_by_value1_vie41)
				return getResultElement();
			}
			// A creator at a lower position than this element yields no parent; for example a
			// creator at 0 and this element at 1 returns null, while a creator at 2 and this
			// element at 1 goes on to isChildVirtualLine.
			if (creatorTupleElement.getIndex() < index)
			{
				return null;
			}
			// the creator is the parent
			if (isChildVirtualLine(creatorTupleElement))
			{
				// The creator itself is the parent when it is a result member, or when alignment
				// and insert position place this line as the creator's first child.
				return TableDesignRsAxisTupleElement.getInstance(getTableDesignManager(), creatorTupleElement);
			}
			else
			{
				// Otherwise this line sits beside the creator, so the creator's own parent is
				// used.
				return TableDesignRsAxisTupleElement.getInstance(getTableDesignManager(), creatorTupleElement.getParent());
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 136)]
		public override bool hasNextObject()
		{
			// Uses the recomputed position; with three characteristics, position 1 gives 2 < 3 and
			// true, position 2 gives false.
			if (getIndex() + 1 < getCharacteristicsOnQueryView().size())
			{
				return true;
			}
			return false;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 111)]
		public override int getIndex()
		{
			// indexOf returns the first equal entry, so with duplicate characteristics in the list
			// this can be lower than the stored index.
			return getCharacteristicsOnQueryView().indexOf(getTdCharacteristic());
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 113, 127, 1, 130, 119, 102, 130})]
		private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement getCreatorTupleElement()
		{
			// workaround - see TableDesignCreatorInformation.getAllTuples
			if (getVirtualElement() is global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineGroupLine || getVirtualElement() is global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineHeaderLine)
			{
				// Both branches call getVirtualElement, which goes to the base tuple each time.
				return null;
			}

			// Maps the creator characteristic into the base tuple's query view; null means it has
			// no counterpart there.
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic creatorBaseCharacteristic = getCreatorCharacteristic().getQvCharacteristic(baseTuple.getQueryView());
			if (creatorBaseCharacteristic == null)
			{
				// no implicit Characteristic
				return null;
			}
			// Looks up the element for that characteristic in the tuple beneath the base tuple,
			// not in the base tuple itself.
			return baseTuple.getBaseTuple().getElement(creatorBaseCharacteristic);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 75, 98, 103, 118, 130, 107, 108, 101, 209, 108, 126, 126, 101, 98, 174, 107, 104, 127, 13, 27, 235, 69, 101, 104, 127, 13, 27, 235, 70})]
		private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement getResultElement()
		{
			// get result element
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic resultCharacteristic = getCharacteristic();
			// No parent is found when this position has no axis characteristic or its results are
			// hidden.
			if (resultCharacteristic == null || resultCharacteristic.getResultVisibility() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.HIDDEN)
			{
				// not an axis characteristic OR result visibility is hidden
				return null;
			}

			global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment alignment;
			// A hierarchy's node alignment takes precedence; without a hierarchy the axis' result
			// alignment is used.
			if (resultCharacteristic.getHierarchy() != null)
			{
				alignment = resultCharacteristic.getHierarchy().getNodeAlignment();
			}
			else
			{
				alignment = getAxis().getAxis().getResultAlignment();
			}

			// if getParent() != null -> get boundaries of results from characteristics tuple of index-1
			// otherwise -> tuple, first axis tuple, last axis tuple, there can be only 1 member
			int start;
			int end;
			// For positions after the first, only the tuples spanned by the preceding element
			// (index - 1) are searched; the first position searches the whole axis, e.g. 5 tuples
			// give 0 to 4, and 0 tuples give end = -1 so no loop runs.
			if (index > 0)
			{
				// The preceding element's first and last tuples supply the inclusive bounds of the
				// search as axis indexes.
				start = ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple) baseTuple.getElement(index - 1).getFirstTuple()).getAxisIndex();
				end = ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple) baseTuple.getElement(index - 1).getLastTuple()).getAxisIndex();
			}
			else
			{
				start = 0;
				end = getAxis().getTuplesCount() - 1;
			}

			// TOP alignment scans forward and any other alignment backward; with bounds 3 to 7 and
			// result members in tuples 4 and 6, TOP returns the element of tuple 4 and the others
			// that of tuple 6.
			if (alignment == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.TOP)
			{
				for (int i = start; i <= end; i++)
				{
					// Each candidate is the element at this same position in tuple i, tested for a
					// result-type member.
					if (((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple) getAxis().getTuple(i)).getElement(index).getCharacteristicMember().getType().isResult())
					{
						return ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple) getAxis().getTuple(i)).getElement(index);
					}
				}
			}
			else
			{
				for (int i = end; i >= start; i--)
				{
					if (((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple) getAxis().getTuple(i)).getElement(index).getCharacteristicMember().getType().isResult())
					{
						return ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple) getAxis().getTuple(i)).getElement(index);
					}
				}
			}
			// Reached when the range holds no result member at this position.
			return null;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{119, 117, 130, 107, 130, 98, 103, 113, 140, 127, 1, 98, 127, 1, 130})]
		private bool isChildVirtualLine(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement creatorTupleElement)
		{
			// Checks run in order: a result-type creator, then a creator without children, then
			// alignment against the virtual element's insert position.
			if (creatorTupleElement.getCharacteristicMember().getType().isResult())
			{
				// creator is result -> creator is the parent
				return true;
			}

			// A creator without children cannot be the parent of an inserted line.
			if (creatorTupleElement.getFirstChild() == null)
			{
				// creator has no children -> creator is not the parent
				return false;
			}

			// Stays null when the characteristic or its hierarchy is missing, which makes both
			// alignment checks below fail and the method return false.
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment alignment = null;
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic = getCharacteristic();
			if (characteristic != null && characteristic.getHierarchy() != null)
			{
				// Only TOP with an AFTER insert or BOTTOM with a BEFORE insert makes the creator
				// the parent.
				alignment = characteristic.getHierarchy().getNodeAlignment();
			}

			// creator has children -> find next child to decided if creator is the parent
			if (alignment == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.TOP && getVirtualElement().getPosition() == global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition.AFTER)
			{
				// aligned to top -> creator is parent because it is the first element in a resultset
				return true;
			}
			else if (alignment == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.BOTTOM && getVirtualElement().getPosition() == global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition.BEFORE)
			{
				// aligned to bottom -> creator is parent because it is the first element in a resultset
				return true;
			}
			// Covers alignment null, alignment other than TOP or BOTTOM, or a position that does
			// not match the alignment.
			return false;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 106)]
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic getCharacteristic()
		{
			// Resolved by the base tuple from the stored index, not from the recomputed getIndex.
			return baseTuple.getCharacteristic(index);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 238)]
		private global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural getCreatorCharacteristic()
		{
			// The virtual element resolves its characteristic against the base tuple's matrix
			// information.
			return getVirtualElement().getCharacteristic(baseTuple.getMatrixInformation());
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 339)]
		public override global::dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState getDrillState()
		{
			// Virtual elements are always leaves; getSupportedDrillStates offers only this state
			// and setDrillState does nothing.
			return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.LEAF;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{159, 190, 107, 159, 8})]
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember getCharacteristicMember()
		{
			// The member is built once from the base tuple's manager, this position's
			// characteristic and the virtual element, then reused by later calls.
			if (this.characteristicMember == null)
			{
				// query view is null - the cloned single CM has not been added to the axis in the query view, it exists only in TD
				// or element is permaobject (members do not match the assignment anymore)
				this.characteristicMember = new global::dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.TableDesignQvCharacteristicMemberVirtual(baseTuple.getTableDesignManager(), getTdCharacteristic(), baseTuple.getVirtualElement());
			}
			return characteristicMember;
		}
		
		// A virtual element has no children, so isChildVirtualLine called on one returns false
		// unless it is a result member.
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement getFirstChild()
		{
			return null;
		}
		
		// No last child either, matching getFirstChild.
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement getLastChild()
		{
			return null;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 141)]
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement getPreviousObjectElement()
		{
			// The previous element is the parent and is null wherever getParent is null.
			return getParent();
		}
		
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement getPermaObject()
		{
			// No perma object exists; isPermaObject also returns false.
			return null;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 82)]
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint getSemanticPoint()
		{
			// The point address combines the virtual element with its characteristic resolved
			// through the manager's matrix information.
			return global::dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticPoint.getInstance(getTableDesignManager(), new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdPointAddress(getVirtualElement(), getVirtualElement().getCharacteristic(getTableDesignManager().getMatrixInformation())));
		}
		
		// isEqual does not work on virtual members, see ResultCompareHelper which
		// does not compare virtual members
		public virtual bool isElementSameAsPreviousOnTuple()
		{
			// Each virtual element is thus treated as different from the one before it on the
			// tuple.
			return false;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{42, 119, 103, 108, 130, 104, 107, 130})]
		private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint getPoint()
		{
			// Line ranges covered by this position's characteristic, taken from the manager's
			// engine.
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer intervals = getTdCharacteristic().getLineLocation(getTableDesignManager().getEngine());
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer tupleLocation = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer) getLineLocation();
			// Returns no point when either side has no line ranges.
			if (intervals == null || tupleLocation == null)
			{
				return null;
			}
			// Only the first intersection is returned; an empty list gives null.
			global::java.util.List intersections = intervals.getLineIntersections(tupleLocation);
			if (intersections.isEmpty())
			{
				return null;
			}
			return (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint) intersections.get(0);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{66, 127, 43, 130})]
		// copied from AbstractTableDesignRsAxisTupleElement
		public override int getDisplayLevel()
		{
			// The level is 0 below a missing parent, a parent without member or type, or a result
			// parent; otherwise one more than the parent, so a parent at level 2 gives 3.
			if (getParent() == null || getParent().getCharacteristicMember() == null || getParent().getCharacteristicMember().getType() == null || getParent().getCharacteristicMember().getType().isResult())
			{
				return 0;
			}
			// getParent is evaluated again here, repeating its lookups.
			return (sbyte) (getParent().getDisplayLevel() + 1);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{78, 107, 159, 17})]
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic nextObject()
		{
			// Takes the characteristic after this one and maps it into the base query view of the
			// manager's query view; at the last position null is returned.
			if (hasNextObject())
			{
				return ((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural) getCharacteristicsOnQueryView().get(getIndex() + 1)).getQvCharacteristic(getTableDesignManager().getQueryView().getBaseQueryView());
			}
			return null;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{96, 114, 108, 147})]
		public override global::java.util.Iterator getOuterCharacteristicMembers()
		{
			// drill path implementation may create long lines - keep it short - only 1 row where only 1 cell exists for this type (m_da_bks_multi_hierarchy_drill_path)
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement firstTupleElement = getFirstTuple().getElement(getIndex());
			// Only the element at this position in the first tuple has outer members; when that
			// element is this one an empty iterator is returned, otherwise the call is delegated
			// to it.
			if (firstTupleElement.Equals(this))
			{
				// no predecessing members
				return global::java.util.Arrays.asList(new global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember[0]).iterator();
			}
			// The first tuple's element supplies the members, keeping repeated drill-path lines
			// short.
			return firstTupleElement.getOuterCharacteristicMembers();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 243)]
		public override string ToString()
		{
			// Produces the insert position, the virtual element's address and the base tuple's
			// text, in that order.
			return global::java.lang.String.format("%1s %2s in %3s", new object[]{getVirtualElement().getPosition().ToString(), getVirtualElement().getAddress().ToString(), baseTuple.ToString()});
		}
		
		public override object getProviderObject()
		{
			// There is no provider object behind a virtual element; the next members likewise
			// report no new value, no RRI sender role, no documents and no invalid value.
			return null;
		}
		
		public override bool hasNewValue()
		{
			return false;
		}
		
		public override bool isRRISender()
		{
			return false;
		}

		public override bool hasDocuments()
		{
			return false;
		}
		
		public override bool hasInvalidValue()
		{
			return false;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/rri/IReceiver;>;")]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 290)]
		public override global::java.util.List getRRIReceivers()
		{
			// An empty list from Arrays.asList is fixed-size, so adding receivers to it throws
			// UnsupportedOperationException.
			return global::java.util.Arrays.asList(new global::dramevel.ip.bi.@base.application.rri.IReceiver[0]);
		}
		
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResourceList getDocuments()
		{
			return null;
		}
		
		public override bool isGenericRRISender()
		{
			return false;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 305)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/message/IMessage;>;")]
		public override global::java.util.List getInvalidValueMessages()
		{
			// Also an empty fixed-size list, matching hasInvalidValue returning false.
			return global::java.util.Arrays.asList(new global::dramevel.ip.bi.@base.application.message.IMessage[0]);
		}
		
		public override global::dramevel.ip.bi.@base.application.rri.IResult processGenericRRI()
		{
			return null;
		}
		
		public override bool isDataEntryEnabled()
		{
			// Data entry is disabled; the input-string members below return false or do nothing,
			// except getInputString.
			return false;
		}
		
		public override void  resetValueCheck()
		{
		}
		
		public override bool subComponentsHaveDifferentRRIReceivers()
		{
			return false;
		}
		
		public override bool supportsStringInput()
		{
			return false;
		}
		
		public override bool hasInputString()
		{
			return false;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 344)]
		public override string getInputString()
		{
			// Throws instead of returning a value; callers can test hasInputString or
			// supportsStringInput, which both return false.
			throw new global::java.lang.UnsupportedOperationException();
		}
		
		public override bool setInputString(string @string)
		{
			return false;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 354)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Hierarchy$DrillState;>;")]
		public override global::java.util.Collection getSupportedDrillStates()
		{
			// A one-element list holding LEAF from getDrillState.
			return global::java.util.Arrays.asList(new global::dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState[]{getDrillState()});
		}
		
		public override bool setInputString(string @string, bool isStrictEarlyCorrection)
		{
			return false;
		}
		
		// Ignored; getDrillState keeps returning LEAF.
		public override void setDrillState(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState drillState)
		{
		}
		
		public override bool validateInputString(string @string)
		{
			return false;
		}
		
		// Drilling to a level has no effect on a virtual element.
		public override void drillToLevel(int level)
		{
		}
		
		// Ignored; the cached member built in getCharacteristicMember stays as it is.
		public override void setCharacteristicMember(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember member)
		{
		}
		
		// Also ignored, like setCharacteristicMember.
		public override void updateCharacteristicMember(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember member)
		{
		}
		
		public override bool supportsSortByValue()
		{
			// No sorting by value; getSortingDataCell accordingly returns null.
			return false;
		}
		
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell getSortingDataCell()
		{
			return null;
		}
		
		public override bool supportsDefaultDrillDown()
		{
			// Default drill-down is not offered and applyDefaultDrillDown does nothing.
			return false;
		}
		
		public override void applyDefaultDrillDown()
		{
		}
		
		public override bool supportsFocusDrillUp()
		{
			// Focus drill up and down are neither offered nor performed.
			return false;
		}
		
		public override bool supportsFocusDrillDown()
		{
			return false;
		}
		
		public override void focusDrillUp()
		{
		}
		
		public override void focusDrillDown()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 422)]
		public override global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType containedInSelection(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection selection)
		{
			// never contained implicit members are not found in selections because they are not in the QV
			return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType.NOT_CONTAINED;
		}
		
		public override bool isPermaObject()
		{
			// Consistent with getPermaObject returning null.
			return false;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 63, 98, 127, 3})]
		public override int hashCode()
		{
			// Depends only on the virtual element, matching equals: a hash of 10 gives 31 * 1 + 10
			// = 41, and a null virtual element gives 31.
			int prime = 31;
			int result = 1;
			result = prime * result + ((getVirtualElement() == null) ? 0 : getVirtualElement().GetHashCode());
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 70, 103, 130, 102, 130, 107, 130, 103, 107, 107, 130, 118, 130})]
		public override bool equals(object obj)
		{
			// Reference identity short-circuits before any lookup.
			if (this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			// The type test also accepts subclasses of this class.
			if (!(obj is global::dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.TableDesignRsAxisTupleElementVirtual))
			{
				return false;
			}
			global::dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.TableDesignRsAxisTupleElementVirtual other = (global::dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.TableDesignRsAxisTupleElementVirtual) obj;
			// Two elements are equal exactly when their virtual elements are both null or equal,
			// regardless of base tuple or position.
			if (getVirtualElement() == null)
			{
				if (other.getVirtualElement() != null)
				{
					return false;
				}
			}
			else if (!getVirtualElement().Equals(other.getVirtualElement()))
			{
				return false;
			}
			return true;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 462)]
		public override void drillToNextDrillPathLevel(bool keepOnAxis)
		{
			// unsupported operation
			throw new global::java.lang.UnsupportedOperationException();
		}
		
		public override bool supportsDrillToNextDrillPathLevel()
		{
			return false;
		}
		
		// These explicit interface members forward to the class's own or inherited members, so
		// calls through the interfaces give the same results as direct calls.
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getCharacteristicMember()
		{
			return getCharacteristicMember();
		}
		
		// getFirstTuple, getLastTuple, the descendant accessors, getAxis, getQueryView,
		// getResultSet and getSelector come from the base class.
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getFirstTuple()
		{
			return getFirstTuple();
		}
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getLastTuple()
		{
			return getLastTuple();
		}
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getParent()
		{
			return getParent();
		}
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getFirstChild()
		{
			return getFirstChild();
		}
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getLastChild()
		{
			return getLastChild();
		}
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getPreviousObjectElement()
		{
			return getPreviousObjectElement();
		}
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getFirstDescendant()
		{
			return getFirstDescendant();
		}
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getLastDescendant()
		{
			return getLastDescendant();
		}
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getPermaObject()
		{
			return getPermaObject();
		}
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getAxis()
		{
			return getAxis();
		}
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext.getQueryView()
		{
			return getQueryView();
		}
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext.getResultSet()
		{
			return getResultSet();
		}
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getQueryView()
		{
			return getQueryView();
		}
		
		// Returns whatever the inherited getSelector gives, typed here as a query view.
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getSelector()
		{
			return getSelector();
		}
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
		{
			return getSelector();
		}
	}
}
