/*
 * An abstract element of a tuple on a table design result set axis: it gives one axis tuple
 * element a tree position and a range of tuples. Subclasses supply the manager, the level index,
 * the line range, the axis kind and the parent/child links. From these, the base class derives the
 * query view, the result set, the axis, the first and last tuple, child and next-level lists,
 * descendants and the tuple used for detail. Every derived lookup starts at
 * getTableDesignManager() and runs through the query view to its result set and axis. The explicit
 * interface members at the end forward to the public virtual methods.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.resultset
{
	using IBIResourceList = dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResourceList;
	using IDocumentsEnabled = dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled;
	using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
	using IQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember;
	using IQvContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext;
	using IObjectProviderAccess = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess;
	using DrillState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState;
	using IntersectionType = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType;
	using Visibility = dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility;
	using ISelection = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection;
	using IContext = dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext;
	using IRsAxisTuple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;
	using IRsAxisTupleElement = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;
	using IRsContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext;
	using IRsDataEntry = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry;
	using IInputEnabled = dramevel.ip.bi.@base.application.@base.IInputEnabled;
	using ISender = dramevel.ip.bi.@base.application.rri.ISender;
	using ITableDesignSemanticPoint = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint;
	using ITableDesignRsAxisTuple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple;
	using ITableDesignRsAxisTupleElement = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement;
	using TableDesignManager = dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;
	using TableDesignQueryView = dramevel.ip.bi.bicsmodules.tabledesign.api.queryview.TableDesignQueryView;
	using TdLineRangeContainer = dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer;
	using TdAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis;

	public abstract partial class AbstractTableDesignRsAxisTupleElement : global::java.lang.Object, ITableDesignRsAxisTupleElement, IRsAxisTupleElement, IRsContext, IQvContext, IContext, IDocumentsEnabled, IRsDataEntry, IInputEnabled, ISender, IObjectProviderAccess
	{
		/// <summary>
		/// The interface members from here to getProviderObject stay abstract, so each concrete
		/// element supplies its own index, input, drill, RRI, sorting and characteristic behaviour.
		/// </summary>
		[IKVM.Attributes.HideFromReflection]
		public abstract int getIndex();

		[IKVM.Attributes.HideFromReflection]
		public abstract bool hasNextObject();

		[IKVM.Attributes.HideFromReflection]
		public abstract bool hasDocuments();

		[IKVM.Attributes.HideFromReflection]
		public abstract IBIResourceList getDocuments();

		[IKVM.Attributes.HideFromReflection]
		public abstract bool hasNewValue();

		[IKVM.Attributes.HideFromReflection]
		public abstract bool hasInvalidValue();

		[IKVM.Attributes.HideFromReflection]
		public abstract global::java.util.List getInvalidValueMessages();

		[IKVM.Attributes.HideFromReflection]
		public abstract bool isDataEntryEnabled();

		[IKVM.Attributes.HideFromReflection]
		public abstract void resetValueCheck();

		[IKVM.Attributes.HideFromReflection]
		public abstract bool supportsStringInput();

		[IKVM.Attributes.HideFromReflection]
		public abstract bool hasInputString();

		[IKVM.Attributes.HideFromReflection]
		public abstract string getInputString();

		[IKVM.Attributes.HideFromReflection]
		public abstract bool setInputString(string @string);

		[IKVM.Attributes.HideFromReflection]
		public abstract bool setInputString(string @string, bool newRow);

		[IKVM.Attributes.HideFromReflection]
		public abstract bool validateInputString(string @string);

		[IKVM.Attributes.HideFromReflection]
		public abstract bool isRRISender();

		[IKVM.Attributes.HideFromReflection]
		public abstract global::java.util.List getRRIReceivers();

		[IKVM.Attributes.HideFromReflection]
		public abstract bool isGenericRRISender();

		[IKVM.Attributes.HideFromReflection]
		public abstract dramevel.ip.bi.@base.application.rri.IResult processGenericRRI();

		[IKVM.Attributes.HideFromReflection]
		public abstract bool subComponentsHaveDifferentRRIReceivers();

		[IKVM.Attributes.HideFromReflection]
		public abstract IQvCharacteristic getCharacteristic();

		[IKVM.Attributes.HideFromReflection]
		public abstract IQvCharacteristicMember getCharacteristicMember();

		[IKVM.Attributes.HideFromReflection]
		public abstract global::java.util.Iterator getOuterCharacteristicMembers();

		[IKVM.Attributes.HideFromReflection]
		public abstract int getDisplayLevel();

		[IKVM.Attributes.HideFromReflection]
		public abstract DrillState getDrillState();

		[IKVM.Attributes.HideFromReflection]
		public abstract global::java.util.Collection getSupportedDrillStates();

		[IKVM.Attributes.HideFromReflection]
		public abstract void setDrillState(DrillState drillState);

		[IKVM.Attributes.HideFromReflection]
		public abstract void drillToLevel(int drillLevel);

		[IKVM.Attributes.HideFromReflection]
		public abstract IQvCharacteristic nextObject();

		[IKVM.Attributes.HideFromReflection]
		public abstract void setCharacteristicMember(IQvCharacteristicMember characteristicMember);

		[IKVM.Attributes.HideFromReflection]
		public abstract void updateCharacteristicMember(IQvCharacteristicMember characteristicMember);

		[IKVM.Attributes.HideFromReflection]
		public abstract bool supportsSortByValue();

		[IKVM.Attributes.HideFromReflection]
		public abstract global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell getSortingDataCell();

		[IKVM.Attributes.HideFromReflection]
		public abstract bool supportsDefaultDrillDown();

		[IKVM.Attributes.HideFromReflection]
		public abstract void applyDefaultDrillDown();

		[IKVM.Attributes.HideFromReflection]
		public abstract bool supportsFocusDrillUp();

		[IKVM.Attributes.HideFromReflection]
		public abstract bool supportsFocusDrillDown();

		[IKVM.Attributes.HideFromReflection]
		public abstract void focusDrillUp();

		[IKVM.Attributes.HideFromReflection]
		public abstract void focusDrillDown();

		[IKVM.Attributes.HideFromReflection]
		public abstract IntersectionType containedInSelection(ISelection selection);

		[IKVM.Attributes.HideFromReflection]
		public abstract bool isPermaObject();

		[IKVM.Attributes.HideFromReflection]
		public abstract bool supportsDrillToNextDrillPathLevel();

		[IKVM.Attributes.HideFromReflection]
		public abstract void drillToNextDrillPathLevel(bool allSiblings);

		[IKVM.Attributes.HideFromReflection]
		public abstract ITableDesignSemanticPoint getSemanticPoint();

		[IKVM.Attributes.HideFromReflection]
		public abstract object getProviderObject();

		/// <summary>
		/// Root of every derived lookup in this class: the query view, result set, axis and engine
		/// are all reached through this manager. It must return non-null before any of those
		/// methods run.
		/// </summary>
		internal abstract TableDesignManager getTableDesignManager();

		/// <summary>
		/// Tree links supplied by subclasses. The methods below treat a null first or last child as
		/// "no children" and never test getParent here.
		/// </summary>
		public abstract ITableDesignRsAxisTupleElement getParent();

		public abstract ITableDesignRsAxisTupleElement getFirstChild();

		public abstract ITableDesignRsAxisTupleElement getLastChild();

		public abstract ITableDesignRsAxisTupleElement getPreviousObjectElement();

		public abstract ITableDesignRsAxisTupleElement getPermaObject();

		/// <summary>
		/// Each call asks the manager afresh rather than caching, so the result follows whatever
		/// query view the manager holds at that moment.
		/// </summary>
		public virtual TableDesignQueryView getQueryView()
		{
			return getTableDesignManager().getQueryView();
		}

		/// <summary>
		/// Gives the axis and the first and last line of the block this element covers;
		/// getFirstTuple and getLastTuple turn those lines into tuples.
		/// </summary>
		internal abstract TdLineRangeContainer getLineLocation();

		/// <summary>
		/// Converts the table design axis kind to the result set's axis key and looks that axis up
		/// in the current result set, so each call walks manager, query view, result set and axis
		/// again.
		/// </summary>
		public virtual TableDesignRsAxis getAxis()
		{
			return getResultSet().getAxis(getTdAxis().toAxis());
		}

		/// <summary>
		/// Returns the table design result set held by the manager's query view, the same object
		/// getAxis searches.
		/// </summary>
		public virtual TableDesignResultSet getResultSet()
		{
			return getTableDesignManager().getQueryView().getTdResultSet();
		}

		/// <summary>
		/// Kind of axis this element lies on, converted with toAxis() in getAxis.
		/// </summary>
		internal abstract TdAxis getTdAxis();

		/// <summary>
		/// Returns an iterator over all children of the element.
		/// </summary>
		/// <returns> An iterator over all children of this element. Never <code>null</code>. </returns>
		public virtual global::java.util.Iterator getChildren()
		{
			// With children, the iterator runs over a tuple range that starts at the first child's
			// first tuple and ends at the last child's first tuple, not its last tuple. For
			// example, children on tuples 4–5 and 6–9 give the range 4 to 6.
			if (getFirstChild() != null)
			{

				return new TdElementChildrenIterator(this, getFirstChild().getFirstTuple(), getLastChild().getFirstTuple());

			}
			else
			{

				// With no first child, an empty list's iterator is returned, which keeps the
				// promise that the result is never null.
				global::java.util.List result = global::java.util.Collections.emptyList();
				return result.iterator();

			}
		}

		/// <returns> An iterator over the elements of the next level within the tuples of this element. </returns>
		public virtual global::java.util.Iterator getNextObjectRoots()
		{
			// Iterates over elements one level deeper (index + 1) across this element's whole
			// tuple range. For example, an element at index 2 spanning tuples 10 to 14 yields
			// level 3 elements within 10 to 14. Unlike getNextObjectRootsList, it does not consult
			// hasNextObject first.
			return new TdElementChildrenIterator(this.getIndex() + 1, getFirstTuple(), getLastTuple());
		}

		public virtual ITableDesignRsAxisTuple getFirstTuple()
		{
			// Line numbers are in the line container's terms, so the engine's result set view
			// first maps the first line to a tuple index on the same axis before the axis fetches
			// the tuple.
			TdLineRangeContainer location = getLineLocation();
			return getAxis().getTuple(getTableDesignManager().getEngine().getResultSetView().toTdRsTupleIndex(location.getAxis(), location.getFirstLine()));
		}

		public virtual ITableDesignRsAxisTuple getLastTuple()
		{
			TdLineRangeContainer location = getLineLocation();
			// Same mapping as getFirstTuple, applied to the last line of the range.
			return getAxis().getTuple(getTableDesignManager().getEngine().getResultSetView().toTdRsTupleIndex(location.getAxis(), location.getLastLine()));
		}

		/// <summary>
		/// Returns the elements of the next level within the tuples of this element.
		/// </summary>
		/// <returns> a list of elements, empty if there is no next object. Never <code>null</code>. </returns>
		public virtual global::java.util.List getNextObjectRootsList()
		{
			// Short-circuits without touching the axis, so the list is empty rather than null when
			// there is no next object.
			if (!hasNextObject())
			{
				return global::java.util.Collections.emptyList();
			}
			// Passes a null parent and level index + 1, bounded by the axis indexes of this
			// element's first and last tuple. The casts expose getAxisIndex from the result set
			// tuple interface.
			return getAxis().getChildElementList(null, getIndex() + 1, ((IRsAxisTuple)getFirstTuple()).getAxisIndex(), ((IRsAxisTuple)getLastTuple()).getAxisIndex());
		}

		public virtual ITableDesignRsAxisTupleElement getLastDescendant()
		{
			// Walks down the chain of last children and returns null when there is no child at
			// all.
			ITableDesignRsAxisTupleElement lastChild = getLastChild();
			if (lastChild == null)
			{
				return null;
			}
			ITableDesignRsAxisTupleElement last;
			// The walk goes one level deeper only while the child's last tuple lies further down
			// the axis than the current node's. For example, with A ending at tuple 20 and A's
			// last child ending at 20, 20 > 20 fails and A is returned; if that child ended at 25,
			// the walk would continue into it.
			do
			{
				last = lastChild;
				lastChild = last.getLastChild();
				if (lastChild == null)
				{
					// A node with no last child ends the walk as the deepest one reached.
					return last;
				}
			} while (((IRsAxisTuple)lastChild.getLastTuple()).getAxisIndex() > ((IRsAxisTuple)last.getLastTuple()).getAxisIndex());

			return last;
		}

		/// <summary>
		/// Answers the selector view with the table design query view, so selector and query view
		/// are the same object here.
		/// </summary>
		public virtual TableDesignQueryView getSelector()
		{
			return getQueryView();
		}

		public virtual ITableDesignRsAxisTupleElement getFirstDescendant()
		{
			// Mirror of getLastDescendant along first children, returning null without any child.
			ITableDesignRsAxisTupleElement probe = getFirstChild();
			if (probe == null)
			{
				return null;
			}
			ITableDesignRsAxisTupleElement first;
			// Goes deeper only while the child's first tuple has a smaller axis index than the
			// current node's. Equal indexes stop the walk and return the current node.
			do
			{
				first = probe;
				probe = first.getFirstChild();
				if (probe == null)
				{
					return first;
				}
			} while (((IRsAxisTuple)probe.getFirstTuple()).getAxisIndex() < ((IRsAxisTuple)first.getFirstTuple()).getAxisIndex());

			return first;
		}

		/// <returns> <code>true</code> if the element has children <code>false</code> else. </returns>
		public virtual bool hasChildren()
		{
			// Decided by the first child alone, the same test getChildren and getChildrenList use.
			return getFirstChild() != null;
		}

		/// <summary>
		/// Returns the same iterator as getChildren, with no extra elements.
		/// </summary>
		public virtual global::java.util.Iterator getChildrenExt()
		{
			return getChildren();
		}

		public virtual global::java.util.List getChildrenList()
		{
			// No first child means an empty list; no axis query is made.
			if (getFirstChild() == null)
			{
				return global::java.util.Collections.emptyList();
			}
			// Reference equality of first and last child means a single child, which is returned
			// in a one-slot list without asking the axis.
			if (getFirstChild() == getLastChild())
			{
				global::java.util.ArrayList result = new global::java.util.ArrayList(1);
				result.add(getFirstChild());
				return result;
			}
			// With several children, the axis builds the list with this element as parent at its
			// own index (not index + 1), bounded by the first child's last tuple and the last
			// child's first tuple.
			return getAxis().getChildElementList(this, getIndex(), ((IRsAxisTuple)getFirstChild().getLastTuple()).getAxisIndex(), ((IRsAxisTuple)getLastChild().getFirstTuple()).getAxisIndex());
		}

		/// <summary>
		/// Returns the same iterator as getNextObjectRoots.
		/// </summary>
		public virtual global::java.util.Iterator getNextObjectRootsExt()
		{
			return getNextObjectRoots();
		}

		/// <summary>
		/// Picks the tuple to use for detail by recursing into next-level elements until an element
		/// without a next object answers with its own first tuple.
		/// </summary>
		public virtual IRsAxisTuple getDetailCandidateTuple()
		{
			if (hasNextObject())
			{
				global::java.util.List list = getNextObjectRootsList();
				// The first next-level element is the default choice for the recursion.
				IRsAxisTupleElement nextObject = (IRsAxisTupleElement)list.get(0);
				// The list is scanned only when that first element's characteristic is not hidden
				// in results and its member is not a result member.
				if (nextObject.getCharacteristic().getResultVisibility() != Visibility.HIDDEN && !nextObject.getCharacteristicMember().getType().isResult())
				{
					global::java.util.Iterator it = list.iterator();
					while (it.hasNext())
					{
						IRsAxisTupleElement drillableObject = (IRsAxisTupleElement)it.next();
						// The first result-type member in the list wins and the recursion
						// continues there. For example, with members [A, B, Total], where Total is
						// a result member, the answer comes from Total.
						if (drillableObject.getCharacteristicMember().getType().isResult())
						{
							return drillableObject.getDetailCandidateTuple();
						}
					}
				}
				// Reached when the first element is hidden or already a result member, or when no
				// result member was found: recursion continues from the first element.
				return nextObject.getDetailCandidateTuple();
			}
			// Without a next object this element is the deepest level, so its own first tuple is
			// the candidate.
			return getFirstTuple();
		}

		/// <summary>
		/// Accepts and ignores the flag; isDeleteData answers false whatever was passed here.
		/// </summary>
		public virtual void setDeleteData(bool deleteData)
		{
		}

		public virtual bool isDeleteData()
		{
			return false;
		}

		/// <summary>
		/// Each explicit interface member below forwards to the public virtual method with the
		/// narrower return type, so overriding the virtual method changes what every interface view
		/// returns.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQueryView global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement.getQueryView()
		{
			return getQueryView();
		}

		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignResultSet global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement.getResultSet()
		{
			return getResultSet();
		}

		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxis global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement.getAxis()
		{
			return getAxis();
		}

		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQueryView global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement.getSelector()
		{
			return getSelector();
		}

		/// <summary>
		/// The result set tuple interface gets the table design tuples, so both views return the
		/// same tuple objects.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getFirstTuple()
		{
			return getFirstTuple();
		}

		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getLastTuple()
		{
			return getLastTuple();
		}

		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getFirstDescendant()
		{
			return getFirstDescendant();
		}

		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getLastDescendant()
		{
			return getLastDescendant();
		}

		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getParent()
		{
			return getParent();
		}

		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getFirstChild()
		{
			return getFirstChild();
		}

		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getLastChild()
		{
			return getLastChild();
		}

		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getPreviousObjectElement()
		{
			return getPreviousObjectElement();
		}

		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getPermaObject()
		{
			return getPermaObject();
		}

		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getAxis()
		{
			return getAxis();
		}

		/// <summary>
		/// The context interfaces below all forward to getQueryView or getSelector, which return
		/// the same table design query view.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext.getQueryView()
		{
			return getQueryView();
		}

		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext.getResultSet()
		{
			return getResultSet();
		}

		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getQueryView()
		{
			return getQueryView();
		}

		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getSelector()
		{
			return getSelector();
		}

		[IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
		{
			return getSelector();
		}
	}

}
