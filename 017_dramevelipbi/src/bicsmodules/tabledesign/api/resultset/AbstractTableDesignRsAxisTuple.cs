/*
 * Wraps a result-set axis tuple so that it can be addressed by lines in the table-design matrix,
 * and adds an optional virtual element after the natural elements. The static getInstance methods
 * map either a plain tuple or a tuple line to the tuple held by a table-design axis. The
 * line-location methods narrow the matrix lines of each element to find where the tuple sits, and
 * getAxisIndex, navigation and comparison are all derived from that location. Most other members
 * forward to the wrapped base tuple when there is no virtual element, and return neutral constants
 * when there is one. The second constructor leaves the element array empty, so initElements must
 * be called before elements are read.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.resultset
{
	using System.Runtime.CompilerServices;

	using DrillState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState;
	using AlertLevel = dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel;
	using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
	using IQueryView = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;
	using IQvContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext;
	using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
	using IQvDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
	using IResultSet = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet;
	using IRsAlertContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext;
	using IRsAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis;
	using IRsAxisHierarchyTupleInfo = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisHierarchyTupleInfo;
	using IRsAxisTuple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;
	using IRsAxisTupleDataCellDetails = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleDataCellDetails;
	using IRsAxisTupleElement = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;
	using IRsContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext;
	using IRsDataEntry = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry;
	using TableDesignQueryView = dramevel.ip.bi.bicsmodules.tabledesign.api.queryview.TableDesignQueryView;
	using TableDesignManager = dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;
	using ITableDesignManager = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignManager;
	using ITableDesignQueryView = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQueryView;
	using ITableDesignResultSet = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignResultSet;
	using ITableDesignRsAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxis;
	using ITableDesignRsAxisTuple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple;
	using ITableDesignRsAxisTupleElement = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement;
	using TdAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis;
	using IContext = dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext;
	using ISelector = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;
	using IMessage = dramevel.ip.bi.@base.application.message.IMessage;
	using ISender = dramevel.ip.bi.@base.application.rri.ISender;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
	using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
	using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;
	using Collection = java.util.Collection;
	using Collections = java.util.Collections;
	using Iterator = java.util.Iterator;
	using List = java.util.List;
	using ArrayList = java.util.ArrayList;
	using Arrays = java.util.Arrays;
	using IllegalArgumentException = java.lang.IllegalArgumentException;
	using IllegalStateException = java.lang.IllegalStateException;
	using Object = java.lang.Object;
	using UnsupportedOperationException = java.lang.UnsupportedOperationException;

	/// <summary>
	/// Besides the tuple contracts, it implements IRsAxisHierarchyTupleInfo itself, and
	/// getAxisHierarchyInfo returns this instance. Many explicit interface members at the end only
	/// forward to the public methods, so every interface view yields the same objects.
	/// </summary>
	public abstract class AbstractTableDesignRsAxisTuple : TdTupleView, ITdRsAxisTuple, IRsAxisHierarchyTupleInfo, System.IComparable
	{
		/// <summary>
		/// The result-set axis object for this tuple, looked up once in the constructor from the
		/// TdAxis key. getTdAxis, getMatrixInformation and the manager lookups all go through it.
		/// </summary>
		private readonly TableDesignRsAxis axis;

		/// <summary>
		/// The underlying non-table-design tuple that most queries forward to; the second
		/// constructor sets it to null.
		/// </summary>
		private readonly IRsAxisTuple baseTuple;

		/// <summary>
		/// Element wrappers by position: natural elements first, then the virtual element if there
		/// is one. getTupleElementList copies it, but the first constructor stores the array it is
		/// given without copying it.
		/// </summary>
		private readonly ITableDesignRsAxisTupleElement[] tupleElementList;

		/// <summary>
		/// Base-tuple constructor: resolves the axis, then rejects an empty base tuple and a base
		/// tuple that is already a table-design tuple, so a wrapper is never wrapped again.
		/// </summary>
		protected internal AbstractTableDesignRsAxisTuple(IMatrixInformation matrixInformation, TdAxis axis, IRsAxisTuple baseTuple, ITdTupleElementNatural[] orderedList, ITableDesignRsAxisTupleElement[] tupleElements) : base(orderedList)
		{
			// Follows manager, query view and table-design result set to the axis instance that
			// matches the given TdAxis key.
			this.axis = matrixInformation.getTableDesignManager().getQueryView().getTdResultSet().getAxis(axis);
			this.baseTuple = baseTuple;
			// An empty base tuple throws IllegalArgumentException; empty tuples are handled by a
			// separate type, as the message says.
			if (getBaseTuple().size() == 0)
			{
				// empty tuple assert
				throw java.lang.Throwable.__unmap(new IllegalArgumentException("Empty Tuple: Use TableDesignRsAxisTupleEmpty"));
			}
			// Wrapping a table-design tuple would put one wrapper inside another, so this throws
			// IllegalStateException instead.
			if (getBaseTuple() is ITableDesignRsAxisTuple)
			{
				throw java.lang.Throwable.__unmap(new IllegalStateException());
			}
			this.tupleElementList = tupleElements;
		}

		/// <summary>
		/// Constructor without a base tuple, used by subclasses that stand for tuples with no
		/// underlying result-set tuple. The element array gets size() slots that stay null until
		/// initElements fills them.
		/// </summary>
		protected internal AbstractTableDesignRsAxisTuple(IMatrixInformation matrixInformation, TdAxis axis) : base()
		{
			this.axis = matrixInformation.getTableDesignManager().getQueryView().getTdResultSet().getAxis(axis);
			this.baseTuple = null;
			this.tupleElementList = new ITableDesignRsAxisTupleElement[size()];
		}

		/// <summary>
		/// Maps a plain result-set tuple to its table-design tuple. Existing table-design tuples
		/// are returned unchanged, an empty tuple maps to the natural tuple view at index 0, and
		/// any other tuple is turned into a tuple view by the address locations.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public static ITdRsAxisTuple getInstance(TableDesignManager tdm, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple baseTuple)
		{
			// return the tuple itself if it is already a table design tuple
			if (baseTuple is ITdRsAxisTuple)
			{
				return (ITdRsAxisTuple) baseTuple;
			}
			// Turns the base axis name into the TdAxis key that the engine lookups below use.
			TdAxis axis = TdAxis.getAxis(baseTuple.getAxis().getAxis().getAxisName());

			if (baseTuple.size() == 0)
			{
				// Only one empty tuple is accepted, at axis index 0; an empty tuple at any other
				// index throws IllegalStateException.
				if (baseTuple.getAxisIndex() != 0)
				{
					throw java.lang.Throwable.__unmap(new IllegalStateException("Empty Tuple must be on index 0"));
				}

				return tdm.getEngine().getResultSetView().getRsNaturalTupleView(axis, 0);
			}

			// The address locations build a new tuple view over the base tuple for this axis.
			ITdRsAxisTuple tupleView = tdm.getEngine().getMatrixInformation().getAddressLocations().createTupleView(baseTuple, axis);
			// Planning tuples are returned as built; any other view is only used to find its axis
			// index.
			if (tupleView is TableDesignRsAxisTuplePlanning)
			{
				return tupleView;
			}
			// Looks up the tuple again through its axis by index, so the caller gets the instance
			// the axis hands out rather than the temporary view.
			return tupleView.getAxis().getTuple(((IRsAxisTuple) tupleView).getAxisIndex());
		}

		/// <summary>
		/// Resolves a tuple line to a tuple: the engine finds its line ranges, and the axis plus
		/// first line are turned into a table-design tuple index on that axis.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static ITableDesignRsAxisTuple getInstance(TableDesignManager tdm, ITdTupleLine tupleLine)
		{
			TdLineRangeContainer container = tupleLine.getLineLocation(tdm.getEngine());
			// Only the first line of the container is used. A line range that spans several lines
			// still maps to the tuple at its first line.
			return tdm.getQueryView().getTdResultSet().getAxis(container.getAxis().toAxis()).getTuple(tdm.getEngine().getResultSetView().toTdRsTupleIndex(container.getAxis(), container.getFirstLine()));
		}

		/// <summary>
		/// Intersects the matrix line ranges of natural elements 0 to index-1, and also of the
		/// virtual element once index reaches the natural count. The result is null when the axis
		/// is missing, when any element has no lines, or when nothing was intersected.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override TdLineRangeContainer getLineLocationUntilIndex(int index)
		{

			// if axis isn't added to the result set, then return null
			if (getTdAxis() == null)
			{
				return null;
			}
			// Stays null until the first element location is found; every later location narrows
			// it with subset.
			TdLineRangeContainer container = null;
			// For example, with index 0 and no virtual element the loop does not run, container
			// stays null and the method returns null.
			for (int i = 0; i < index; i++)
			{
				ITdTupleElementNatural element = getNaturalElements()[i];
				TdLineRangeContainer elementLocation = getMatrixInformation().getEngine().getTupleElementLines(element);
				if (elementLocation == null)
				{
					// One element with no lines in the matrix means the tuple cannot be located at
					// all.
					return null;
				}
				container = container != null ? container.subset(elementLocation) : elementLocation;
			}
			// The virtual element counts only when the requested prefix includes every natural
			// element.
			if (index >= getNaturalElementCount() && getVirtualElement() != null)
			{
				TdLineRangeContainer elementLocation = ((ITdLineLocatable) getVirtualElement()).getLineLocation(getMatrixInformation().getEngine());
				if (elementLocation == null)
				{
					return null;
				}
				container = container != null ? container.subset(elementLocation) : elementLocation;
			}

			if (container == null)
			{
				return null;
			}

			// If the intersection still has several ranges, one range is picked. The base tuple's
			// own axis index plus the axis's fixed count is converted to a matrix index at the
			// level of the last natural element. It uses baseTuple.getAxisIndex rather than
			// this.getAxisIndex, because getAxisIndex calls back into this method.
			if (container.numberOfRanges() > 1)
			{
				TdResultSetView rs = getTableDesignManager().getEngine().getResultSetView();
				int lineIndex = rs.toMxIndex(getTdAxis(), baseTuple.getAxisIndex() + getMatrixInformation().getFixedCount(getTdAxis()), getNaturalElementCount() - 1);
				return new TdLineRangeContainer(container.getLineRange(lineIndex));
			}
			else
			{
				return container;
			}
		}

		/// <summary>
		/// Full location: the prefix up to the natural element count, which brings in the virtual
		/// element as well when present.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override TdLineRangeContainer getLineLocation()
		{
			return getLineLocationUntilIndex(getNaturalElementCount());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override TdAxis getTdAxis()
		{
			return axis.getTdAxis();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override IMatrixInformation getMatrixInformation()
		{
			return axis.getTableDesignManager().getMatrixInformation();
		}

		/// <summary>
		/// Reads straight from the base tuple, so it is not the same as getElement, which returns
		/// this tuple's wrapper.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IRsAxisTupleElement getBaseElement(int index)
		{
			return getBaseTuple().getElement(index);
		}

		/// <summary>
		/// Positional read from the element array; out-of-range indexes throw, and unfilled slots
		/// return null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual ITableDesignRsAxisTupleElement getElement(int index)
		{
			return this.tupleElementList[index];
		}

		/// <summary>
		/// Shallow copy: callers can change the returned array without touching this tuple's slots,
		/// but the element objects are shared.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual ITableDesignRsAxisTupleElement[] getTupleElementList()
		{
			return (ITableDesignRsAxisTupleElement[]) this.tupleElementList.Clone();
		}

		/// <summary>
		/// It must be called to fill current tuple instance (this) elements array </summary>
		/// <param name="size"> is the last number of tuple elements to be initialized </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void initElements(int size)
		{
			// Index i gets a natural wrapper while i is below the natural element count. Otherwise
			// it gets a virtual wrapper, but only when a virtual element exists and i is below
			// size(). Any other slot keeps its old value.
			for (int i = 0; i < size; i++)
			{
				if (i >= 0 && i < getNaturalElementCount())
				{
					tupleElementList[i] = new TableDesignRsAxisTupleElement(this,i);
				}
				else if (getVirtualElement() != null && getNaturalElementCount() >= 0 && i < this.size())
				{
					tupleElementList[i] = new TableDesignRsAxisTupleElementVirtual(this, i);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TableDesignManager getTableDesignManager()
		{
			return getMatrixInformation().getTableDesignManager();
		}

		/// <summary>
		/// returns the last element respecting the ordering of the elements in a complex tuple.
		/// </summary>
		/// <returns> the last element respecting the ordering of the elements in a complex tuple </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal virtual ITdTupleElement getLastElement()
		{
			if (getVirtualElement() != null)
			{
				return getVirtualElement();
			}
			if (getNaturalElementCount() > 0)
			{
				return base.getNaturalTupleElement(getNaturalElementCount() - 1);
			}

			return null;
		}

		/// <summary>
		/// True when the element at index begins at an earlier tuple, that is, when its first tuple
		/// is not this one. It uses Object.Equals on the element's first tuple.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool isElementSameAsPrevious(int index)
		{
			ITableDesignRsAxisTupleElement element = getElement(index);
			return !((Object) ((IRsAxisTupleElement) element).getFirstTuple()).Equals(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TdTupleLine getTupleLine()
		{
			return toTupleLine();
		}

		/// <summary>
		/// checks if the tuple is an empty tuple </summary>
		/// <returns> Returns whether the tuple contains elements or not </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool hasElements()
		{
			return getBaseTuple().hasElements();
		}

		/// <summary>
		/// The overall-result flag always comes from the base tuple.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool isOverallResult()
		{
			if (getVirtualElement() == null)
			{
				return getBaseTuple().isOverallResult();
			}
			else
			{
				return getBaseTuple().isOverallResult();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IQvCharacteristic getCharacteristic(int index)
		{
			// Positional lookup in the axis's characteristic list. It assumes characteristic order
			// matches tuple element order.
			return (IQvCharacteristic) ((List) getAxis().getAxis().getCharacteristics()).get(index);
		}

		/// <summary>
		/// Builds a new list on every call, so later changes to elements are not seen by an
		/// iterator already handed out.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual Iterator getElementsIterator()
		{
			List elements = new ArrayList();

			for (int i = 0; i < size(); i++)
			{
				elements.add(getElement(i));
			}
			return elements.iterator();
		}

		/// <summary>
		/// Goes through getElements and takes the characteristic member of each element. Every slot
		/// must be filled, since a null element fails here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual java.util.Iterator characteristicMemberIterator()
		{
			List memberInfoList = new ArrayList();
			IUnmodifiableList elements = getElements();
			Iterator iter = elements.iterator();
			while (iter.hasNext())
			{
				IRsAxisTupleElement element = (IRsAxisTupleElement) iter.next();
				memberInfoList.add(element.getCharacteristicMember());
			}
			return memberInfoList.iterator();
		}

		/// <summary>
		/// With a virtual element the group level is the full element count; without one it comes
		/// from the base tuple.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getGroupLevel()
		{
			if (getVirtualElement() != null)
			{
				return size();
			}
			else
			{
				return getBaseTuple().getGroupLevel();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getDrillLevel()
		{
			if (getVirtualElement() != null)
			{
				return 0;
			}
			else
			{
				return getBaseTuple().getDrillLevel();
			}
		}

		/// <summary>
		/// Comparing prefixes is only done for the base tuple; with a virtual element this throws
		/// UnsupportedOperationException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int equalsUpToIndex(IRsAxisTuple axisTuple)
		{
			if (getVirtualElement() != null)
			{
				throw java.lang.Throwable.__unmap(new UnsupportedOperationException("Request Implementation from BICS Team"));
			}
			return getBaseTuple().equalsUpToIndex(axisTuple);
		}

		/// <summary>
		/// Gives the provider object only when the base tuple exposes one through
		/// IObjectProviderAccess, otherwise null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual object getProviderObject()
		{
			if (getBaseTuple() is IObjectProviderAccess)
			{
				return ((IObjectProviderAccess) getBaseTuple()).getProviderObject();
			}
			return null;
		}

		/// <summary>
		/// Display level comes from the base tuple's hierarchy info; when there is no base tuple it
		/// is 0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getDisplayLevel()
		{
			if (getVirtualElement() == null && getBaseTuple().getAxisHierarchyInfo() != null)
			{
				return getBaseTuple().getAxisHierarchyInfo().getDisplayLevel();
			}
			else
			{
				if (getBaseTuple() == null)
				{
					return 0;
				}
				return getBaseTuple().getAxisHierarchyInfo().getDisplayLevel();
			}
		}

		/// <summary>
		/// Drill state changes go to the base tuple only when there is no virtual element and it
		/// has hierarchy info; otherwise the call is ignored.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setDrillState(DrillState drillState)
		{
			if (getVirtualElement() == null && getBaseTuple().getAxisHierarchyInfo() != null)
			{
				getBaseTuple().getAxisHierarchyInfo().setDrillState(drillState);
			}
		}

		/// <summary>
		/// Hierarchy queries are answered by this object itself, and only while the axis has an
		/// active hierarchy.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IRsAxisHierarchyTupleInfo getAxisHierarchyInfo()
		{
			if (getAxis().getAxis().isHierarchyActive())
			{
				return this;
			}
			return null;
		}

		/// <summary>
		/// With a virtual element, or a base tuple without hierarchy info, no drill states are
		/// offered.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual Collection getSupportedDrillStates()
		{
			if (getVirtualElement() == null && getBaseTuple().getAxisHierarchyInfo() != null)
			{
				return getBaseTuple().getAxisHierarchyInfo().getSupportedDrillStates();
			}
			else
			{
				return Collections.emptyList();
			}
		}

		/// <summary>
		/// This and the members that follow use one pattern: with a virtual element they return a
		/// fixed neutral answer (empty details, zero alerts, NORMAL level, empty lists, false
		/// flags), otherwise they cast the base tuple to the needed interface and forward.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IRsAxisTupleDataCellDetails getDataCellDetails()
		{
			if (getVirtualElement() != null)
			{
				return new EmptyTdupleDataCellDetails();
			}
			else
			{
				return getBaseTuple().getDataCellDetails();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int countAlerts()
		{
			if (getVirtualElement() != null)
			{
				return 0;
			}
			else
			{
				// The base tuple must implement IRsAlertContext, or the cast throws
				// InvalidCastException; the same holds for the IRsDataEntry and ISender casts
				// below.
				return ((IRsAlertContext) getBaseTuple()).countAlerts();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual AlertLevel getMaxAlertLevel()
		{
			if (getVirtualElement() != null)
			{
				return AlertLevel.NORMAL;
			}
			else
			{
				return ((IRsAlertContext) getBaseTuple()).getMaxAlertLevel();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IQvThreshold getMaxAlertThreshold()
		{
			if (getVirtualElement() != null)
			{
				return null;
			}
			else
			{
				return ((IRsAlertContext) getBaseTuple()).getMaxAlertThreshold();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual List getAlertThresholds()
		{
			if (getVirtualElement() != null)
			{
				return Arrays.asList(new IQvThreshold[0]);
			}
			else
			{
				return ((IRsAlertContext) getBaseTuple()).getAlertThresholds();
			}
		}

		/// <summary>
		/// Forwarded without checking for a virtual element, unlike the members around it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IQvDataCell getSortingDataCell()
		{
			return getBaseTuple().getSortingDataCell();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool hasNewValue()
		{
			if (getVirtualElement() != null)
			{
				return false;
			}
			else
			{
				return ((IRsDataEntry) getBaseTuple()).hasNewValue();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool isRRISender()
		{
			if (getVirtualElement() != null)
			{
				return false;
			}
			else
			{
				return ((ISender) getBaseTuple()).isRRISender();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool hasInvalidValue()
		{
			if (getVirtualElement() != null)
			{
				return false;
			}
			else
			{
				return ((IRsDataEntry) getBaseTuple()).hasInvalidValue();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual List getRRIReceivers()
		{
			if (getVirtualElement() != null)
			{
				return Arrays.asList(new dramevel.ip.bi.@base.application.rri.IReceiver[0]);
			}
			else
			{
				return ((ISender) getBaseTuple()).getRRIReceivers();
			}
		}

		/// <summary>
		/// A tuple with a virtual element always counts as valid, detail, base-members-only and
		/// perma, as the members below show.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool isValid()
		{
			if (getVirtualElement() != null)
			{
				return true;
			}
			else
			{
				return getBaseTuple().isValid();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool isGenericRRISender()
		{
			if (getVirtualElement() != null)
			{
				return false;
			}
			else
			{
				return ((ISender) getBaseTuple()).isGenericRRISender();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual List getInvalidValueMessages()
		{
			if (getVirtualElement() != null)
			{
				return Arrays.asList(new IMessage[0]);
			}
			else
			{
				return ((IRsDataEntry) getBaseTuple()).getInvalidValueMessages();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.application.rri.IResult processGenericRRI()
		{
			if (getVirtualElement() != null)
			{
				return null;
			}
			else
			{
				return ((ISender) getBaseTuple()).processGenericRRI();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool isDataEntryEnabled()
		{
			if (getVirtualElement() != null)
			{
				return false;
			}
			else
			{
				return ((IRsDataEntry) getBaseTuple()).isDataEntryEnabled();
			}
		}

		/// <summary>
		/// Only a tuple without a virtual element has a value check to reset; otherwise nothing
		/// happens.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void resetValueCheck()
		{
			if (getVirtualElement() == null)
			{
				((IRsDataEntry) getBaseTuple()).resetValueCheck();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool subComponentsHaveDifferentRRIReceivers()
		{
			if (getVirtualElement() != null)
			{
				return false;
			}
			else
			{
				return ((ISender) getBaseTuple()).subComponentsHaveDifferentRRIReceivers();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool isDetail()
		{
			if (getVirtualElement() != null)
			{
				return true;
			}
			else
			{
				return getBaseTuple().isDetail();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool hasOnlyBaseMembers()
		{
			if (getVirtualElement() != null)
			{
				return true;
			}
			else
			{
				return getBaseTuple().hasOnlyBaseMembers();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool supportsSortByValue()
		{
			if (getVirtualElement() != null)
			{
				return false;
			}
			else
			{
				return getBaseTuple().supportsSortByValue();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool isEmpty()
		{
			if (getVirtualElement() != null)
			{
				return false;
			}
			else
			{
				return getBaseTuple().isEmpty();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool isPermaObject()
		{
			if (getVirtualElement() != null)
			{
				return true;
			}
			else
			{
				return getBaseTuple().isPermaObject();
			}
		}

		/// <summary>
		/// With a virtual element the tuple is its own perma object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IRsAxisTuple getPermaObject()
		{
			if (getVirtualElement() != null)
			{
				return this;
			}
			else
			{
				return getBaseTuple().getPermaObject();
			}
		}

		/// <summary>
		/// Delete-data state is not stored: setting it does nothing and reading it always returns
		/// false.
		/// </summary>
		public virtual void setDeleteData(bool deleteData)
		{
		} // do nothing

		public virtual bool isDeleteData()
		{
			return false;
		} // do nothing

		/// <summary>
		/// Orders tuples by axis index within one axis. Axes are compared by reference, and tuples
		/// on different axes throw. For example, indexes 7 and 3 give 4, so the first tuple sorts
		/// after the second. Both indexes are worked out again from line locations on every call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int compareTo(IRsAxisTuple o)
		{
			if (this.getAxis() != o.getAxis())
			{
				throw java.lang.Throwable.__unmap(new UnsupportedOperationException());
			}
			return this.getAxisIndex() - o.getAxisIndex();
		}

		/// <summary>
		/// Returns null for a null characteristic, for one on another axis (checked by reference),
		/// or for a negative index. Otherwise the characteristic index is used directly as the
		/// element position.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual ITableDesignRsAxisTupleElement getElement(IQvCharacteristic characteristic)
		{
			if (characteristic == null || characteristic.getAxis() != this.getAxis().getAxis())
			{
				return null;
			}
			int index = characteristic.getIndex();
			if (index < 0)
			{
				return null;
			}

			return getElement(index);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual ITableDesignQueryView getSelector()
		{
			return getQueryView();
		}

		/// <summary>
		/// The index is not stored: it is worked out again from the first line of the tuple's line
		/// location on every call. A tuple that cannot be located has a null container here, and
		/// the range access fails.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getAxisIndex()
		{
			TdLineRangeContainer range = getLineLocation();

			return getTableDesignManager().getEngine().getResultSetView().toTdRsTupleIndex(range.getAxis(), range.getFirstLine());
		}

		/// <summary>
		/// Simple getter for overriding in sub classes </summary>
		/// <returns> Returns the final field axis. </returns>
		public virtual TableDesignRsAxis getAxis()
		{
			return this.axis;
		}

		/// <summary>
		/// Simple getter for overriding in sub classes </summary>
		/// <returns> Returns the final field baseTuple. </returns>
		public virtual IRsAxisTuple getBaseTuple()
		{
			return this.baseTuple;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int size()
		{
			return base.size();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TableDesignQueryView getQueryView()
		{
			return getTableDesignManager().getQueryView();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IUnmodifiableList getElements()
		{
			List elements = new ArrayList();

			for (int i = 0; i < size(); i++)
			{
				elements.add(getElement(i));
			}
			return new TdUnmodifiableList(elements);
		}

		/// <summary>
		/// Maps the base tuple's focus element to the wrapper at the same position in this tuple.
		/// The result is null when there is a virtual element, when there is no hierarchy info, or
		/// when the tuple has no elements.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual ITableDesignRsAxisTupleElement getFocusElement()
		{
			if (getVirtualElement() == null && getBaseTuple().getAxisHierarchyInfo() != null)
			{
				if (size() == 0)
				{
					return null;
				}
				IRsAxisHierarchyTupleInfo baseTupleAxisHierarchyInfo = getBaseTuple().getAxisHierarchyInfo();
				return getElement(baseTupleAxisHierarchyInfo.getFocusElement().getIndex());
			}
			else
			{
				return null;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual DrillState getDrillState()
		{
			if (getVirtualElement() == null && getBaseTuple().getAxisHierarchyInfo() != null)
			{
				return getBaseTuple().getAxisHierarchyInfo().getDrillState();
			}
			else
			{
				return DrillState.LEAF;
			}
		}

		/// <summary>
		/// EXPANDED takes the focus element's own first child. DRILL_DOWN takes the first child of
		/// the element right after the focus element. Any other drill state, or no focus element,
		/// gives null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual ITableDesignRsAxisTuple getFirstChild()
		{
			if (getFocusElement() == null)
			{
				return null;
			}
			if (getDrillState().Equals(DrillState.EXPANDED))
			{
				ITableDesignRsAxisTupleElement childElement = getFocusElement().getFirstChild();
				return childElement.getFirstTuple();
			}
			else if (getDrillState().Equals(DrillState.DRILL_DOWN))
			{
				// In DRILL_DOWN the children belong to the next element, so the focus element must
				// not be the last one.
				return getElement(getFocusElement().getIndex() + 1).getFirstChild().getFirstTuple();
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Mirrors getFirstChild using last children and last tuples, with the virtual-element and
		/// hierarchy-info checks done first.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual ITableDesignRsAxisTuple getLastChild()
		{
			if (getVirtualElement() == null && getBaseTuple().getAxisHierarchyInfo() != null)
			{
				if (getFocusElement() == null)
				{
					return null;
				}
				if (getDrillState().Equals(DrillState.EXPANDED))
				{
					ITableDesignRsAxisTupleElement childElement = getFocusElement().getLastChild();
					return childElement.getLastTuple();
				}
				else if (getDrillState().Equals(DrillState.DRILL_DOWN))
				{
					return getElement(getFocusElement().getIndex() + 1).getLastChild().getLastTuple();
				}
			}

			return null;
		}

		/// <summary>
		/// Uses the focus element's parent when there is one. Otherwise the parent of the element
		/// before the focus element is used, and a focus at index 0 has no parent.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual ITableDesignRsAxisTuple getParent()
		{
			if (getVirtualElement() == null && getBaseTuple().getAxisHierarchyInfo() != null)
			{
				ITableDesignRsAxisTupleElement parent = getFocusElement().getParent();
				if (parent != null)
				{
					return parent.getFirstTuple();
				}

				//parent is virtual 
				if (getFocusElement().getIndex() == 0)
				{
					return null;
				}

				ITableDesignRsAxisTupleElement prevElement = getElement(getFocusElement().getIndex() - 1);
				parent = prevElement.getParent();
				if (parent == null)
				{
					return null;
				}
				return parent.getFirstTuple();
			}
			else
			{
				return null;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TableDesignResultSet getResultSet()
		{
			return getQueryView().getTdResultSet();
		}

		/// <summary>
		/// Adjacent tuple by axis index, or null past either end; for example, index 4 on an axis
		/// of size 5 gives offset 5 and returns null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual ITdRsAxisTuple nextTuple()
		{
			int nextTupleOffset = getAxisIndex() + 1;
			if (nextTupleOffset < 0 || nextTupleOffset >= getAxis().size())
			{
				return null;
			}
			return getAxis().getTuple(nextTupleOffset);
		}

		/// <summary>
		/// The same bounds check as nextTuple; index 0 gives offset -1 and returns null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual ITdRsAxisTuple previousTuple()
		{
			int nextTupleOffset = getAxisIndex() - 1;
			if (nextTupleOffset < 0 || nextTupleOffset >= getAxis().size())
			{
				return null;
			}
			return getAxis().getTuple(nextTupleOffset);
		}

		/// <summary>
		/// The explicit interface members from here on only forward to the public methods above, so
		/// each interface returns the same objects.
		/// </summary>
		ITableDesignQueryView ITableDesignRsAxisTuple.getQueryView()
		{
			return getQueryView();
		}

		ITableDesignResultSet ITableDesignRsAxisTuple.getResultSet()
		{
			return getResultSet();
		}

		ITableDesignRsAxisTuple ITableDesignRsAxisTuple.previousTuple()
		{
			return previousTuple();
		}

		ITableDesignRsAxisTuple ITableDesignRsAxisTuple.nextTuple()
		{
			return nextTuple();
		}

		ITableDesignRsAxis ITableDesignRsAxisTuple.getAxis()
		{
			return getAxis();
		}

		ITableDesignManager ITableDesignRsAxisTuple.getTableDesignManager()
		{
			return getTableDesignManager();
		}

		IRsAxisTupleElement IRsAxisTuple.getElement(IQvCharacteristic characteristic)
		{
			return getElement(characteristic);
		}

		IRsAxisTupleElement IRsAxisTuple.getElement(int index)
		{
			return getElement(index);
		}

		IRsAxisTuple IRsAxisTuple.previousTuple()
		{
			return previousTuple();
		}

		IRsAxisTuple IRsAxisTuple.nextTuple()
		{
			return nextTuple();
		}

		IRsAxis IRsAxisTuple.getAxis()
		{
			return getAxis();
		}

		IQueryView IRsContext.getQueryView()
		{
			return getQueryView();
		}

		IResultSet IRsContext.getResultSet()
		{
			return getResultSet();
		}

		IQueryView IQvContext.getQueryView()
		{
			return getQueryView();
		}

		IQueryView IQvContext.getSelector()
		{
			return getSelector();
		}

		ISelector IContext.getSelector()
		{
			return getSelector();
		}

		/// <summary>
		/// Both comparison contracts cast the argument to IRsAxisTuple, so comparing with any other
		/// type throws InvalidCastException.
		/// </summary>
		int System.IComparable.CompareTo(object o)
		{
			return compareTo((IRsAxisTuple) o);
		}

		int java.lang.Comparable.compareTo(object o)
		{
			return compareTo((IRsAxisTuple) o);
		}

		/// <summary>
		/// These members satisfy IRsAxisHierarchyTupleInfo, which this object serves through
		/// getAxisHierarchyInfo.
		/// </summary>
		IRsAxisTupleElement IRsAxisHierarchyTupleInfo.getFocusElement()
		{
			return getFocusElement();
		}

		IRsAxisTuple IRsAxisHierarchyTupleInfo.getFirstChild()
		{
			return getFirstChild();
		}

		IRsAxisTuple IRsAxisHierarchyTupleInfo.getLastChild()
		{
			return getLastChild();
		}

		IRsAxisTuple IRsAxisHierarchyTupleInfo.getParent()
		{
			return getParent();
		}
	}

}
