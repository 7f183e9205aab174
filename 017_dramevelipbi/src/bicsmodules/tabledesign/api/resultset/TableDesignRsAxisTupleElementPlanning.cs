/*
 * Wraps one result-set axis tuple element so that it can be used through the table design
 * interfaces, and pairs it with a TableDesignManager. Nearly every query and command is handed
 * straight to the wrapped element. Navigation that returns another element wraps that element in a
 * new instance of this class. Navigation that returns a tuple goes through
 * AbstractTableDesignRsAxisTuple.getInstance with the same manager. The result set, query view and
 * selector come from the manager's query view, not from the wrapped element, and the explicit
 * interface members at the end route base-typed calls to the public table-design members.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.bicsmodules.tabledesign.api.address;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.resultset
{
	/// <summary>
	/// The navigation methods here only hand out wrappers for elements whose isDataEntryEnabled is
	/// true. Parent and descendant navigation is not supported, and the delete-data flag always
	/// reads false.
	/// </summary>
	public class TableDesignRsAxisTupleElementPlanning : object, ITableDesignRsAxisTupleElement
	{
		/// <summary>
		/// Passed on to every element and tuple built from this one, so all of them resolve the
		/// same query view and result set.
		/// </summary>
		internal TableDesignManager tdm;

		/// <summary>
		/// Holds all element state; this class keeps none of its own beyond the manager.
		/// </summary>
		internal IRsAxisTupleElement baseTupleElement;

		/// <summary>
		/// Neither argument is checked, so a null tupleElement only fails, with
		/// NullReferenceException, on the first call that uses it.
		/// </summary>
		internal TableDesignRsAxisTupleElementPlanning(TableDesignManager tdm, IRsAxisTupleElement tupleElement)
		{
			this.tdm = tdm;
			this.baseTupleElement = tupleElement;
		}

		public virtual IQvCharacteristic getCharacteristic()
		{
			return this.baseTupleElement.getCharacteristic();
		}

		public virtual ITableDesignResultSet getResultSet()
		{
			return this.tdm.getQueryView().getTdResultSet();
		}

		public virtual ITableDesignQueryView getQueryView()
		{
			return this.tdm.getQueryView();
		}

		public virtual ITableDesignRsAxisTupleElement getFirstChild()
		{
			// A child whose isDataEntryEnabled is false is never wrapped, and the call throws
			// IllegalStateException instead of returning it.
			IRsAxisTupleElement rsAxisTupleElement = this.baseTupleElement.getFirstChild();
			if (rsAxisTupleElement.isDataEntryEnabled())
			{
				return new TableDesignRsAxisTupleElementPlanning(this.tdm, rsAxisTupleElement);
			}
			else
			{
				throw new IllegalStateException();
			}
		}

		public virtual ITableDesignRsAxisTupleElement getLastChild()
		{
			// Follows the same rule as getFirstChild: only a child with data entry enabled is
			// wrapped, and any other child raises IllegalStateException.
			IRsAxisTupleElement rsAxisTupleElement = this.baseTupleElement.getLastChild();
			if (rsAxisTupleElement.isDataEntryEnabled())
			{
				return new TableDesignRsAxisTupleElementPlanning(this.tdm, rsAxisTupleElement);
			}
			else
			{
				throw new IllegalStateException();
			}
		}

		public virtual ITableDesignRsAxisTuple getFirstTuple()
		{
			// The base tuple is passed to AbstractTableDesignRsAxisTuple.getInstance with this
			// element's manager, so the tuple shares the same query view.
			return AbstractTableDesignRsAxisTuple.getInstance(this.tdm, this.baseTupleElement.getFirstTuple());
		}

		public virtual ITableDesignRsAxisTuple getLastTuple()
		{
			return AbstractTableDesignRsAxisTuple.getInstance(this.tdm, this.baseTupleElement.getLastTuple());
		}

		public virtual ITableDesignRsAxisTupleElement getParent()
		{
			// This also throws when reached through the explicit IRsAxisTupleElement.getParent,
			// which forwards here.
			throw new UnsupportedOperationException();
		}

		public virtual ITableDesignRsAxisTupleElement getFirstDescendant()
		{
			throw new UnsupportedOperationException();
		}

		public virtual ITableDesignRsAxisTupleElement getLastDescendant()
		{
			throw new UnsupportedOperationException();
		}

		public virtual ITableDesignRsAxisTupleElement getPermaObject()
		{
			// Follows the data-entry rule used for children: a perma object without data entry
			// enabled raises IllegalStateException.
			IRsAxisTupleElement rsAxisTupleElement = this.baseTupleElement.getPermaObject();
			if (rsAxisTupleElement.isDataEntryEnabled())
			{
				return new TableDesignRsAxisTupleElementPlanning(this.tdm, rsAxisTupleElement);
			}
			else
			{
				throw new IllegalStateException();
			}
		}

		public virtual ITableDesignRsAxisTupleElement getPreviousObjectElement()
		{
			// The previous object element is wrapped only if it has data entry enabled; otherwise
			// the call throws IllegalStateException.
			IRsAxisTupleElement rsAxisTupleElement = this.baseTupleElement.getPreviousObjectElement();
			if (rsAxisTupleElement.isDataEntryEnabled())
			{
				return new TableDesignRsAxisTupleElementPlanning(this.tdm, rsAxisTupleElement);
			}
			else
			{
				throw new IllegalStateException();
			}
		}

		public virtual ITableDesignQueryView getSelector()
		{
			// Returns the same object as getQueryView, so the selector and the query view of this
			// element are never different.
			return this.tdm.getQueryView();
		}

		public virtual ITableDesignRsAxis getAxis()
		{
			// Looks the axis up by name: it takes the wrapped element's axis, then the axis under
			// it and that axis's name, and asks the table design result set for the axis with that
			// name. The returned axis is therefore the table-design one, not the base axis.
			return this.getResultSet().getAxis(this.baseTupleElement.getAxis().getAxis().getAxisName());
		}

		public virtual ITableDesignSemanticPoint getSemanticPoint()
		{
			// Builds a natural characteristic address from this element's characteristic only,
			// wraps it as a planning tuple-element address, puts it on a semantic line and
			// converts that line to a point. New objects are created on each call, and the current
			// characteristic member does not affect the result.
			return new TableDesignSemanticLine(this.tdm, new TdTupleElementPlanning(TdCharacteristicNatural.getInstance(this.getCharacteristic()))).toPoint();
		}

		public virtual bool hasNewValue()
		{
			// From here to setDrillState, every status, RRI, document, validation and drill call
			// is passed unchanged to the wrapped element.
			return this.baseTupleElement.hasNewValue();
		}

		public virtual bool isRRISender()
		{
			return this.baseTupleElement.isRRISender();
		}

		public virtual bool hasDocuments()
		{
			return this.baseTupleElement.hasDocuments();
		}

		public virtual bool hasInvalidValue()
		{
			return this.baseTupleElement.hasInvalidValue();
		}

		public virtual List getRRIReceivers()
		{
			return this.baseTupleElement.getRRIReceivers();
		}

		public virtual IBIResourceList getDocuments()
		{
			return this.baseTupleElement.getDocuments();
		}

		public virtual bool isGenericRRISender()
		{
			return this.baseTupleElement.isGenericRRISender();
		}

		public virtual List getInvalidValueMessages()
		{
			return this.baseTupleElement.getInvalidValueMessages();
		}

		public virtual IResult processGenericRRI()
		{
			return this.baseTupleElement.processGenericRRI();
		}

		public virtual bool isDataEntryEnabled()
		{
			return this.baseTupleElement.isDataEntryEnabled();
		}

		public virtual IQvCharacteristicMember getCharacteristicMember()
		{
			return this.baseTupleElement.getCharacteristicMember();
		}

		public virtual void resetValueCheck()
		{
			this.baseTupleElement.resetValueCheck();
		}

		public virtual bool subComponentsHaveDifferentRRIReceivers()
		{
			return this.baseTupleElement.subComponentsHaveDifferentRRIReceivers();
		}

		public virtual Iterator getOuterCharacteristicMembers()
		{
			return this.baseTupleElement.getOuterCharacteristicMembers();
		}

		public virtual int getIndex()
		{
			return this.baseTupleElement.getIndex();
		}

		public virtual int getDisplayLevel()
		{
			return this.baseTupleElement.getDisplayLevel();
		}

		public virtual bool supportsStringInput()
		{
			return this.baseTupleElement.supportsStringInput();
		}

		public virtual bool hasInputString()
		{
			return this.baseTupleElement.hasInputString();
		}

		public virtual Hierarchy.DrillState getDrillState()
		{
			return this.baseTupleElement.getDrillState();
		}

		public virtual string getInputString()
		{
			return this.baseTupleElement.getInputString();
		}

		public virtual bool setInputString(string @string)
		{
			// Forwards to the wrapped element, which makes the decision, so the returned bool is
			// exactly its result.
			return this.baseTupleElement.setInputString(@string);
		}

		public virtual Collection getSupportedDrillStates()
		{
			return this.baseTupleElement.getSupportedDrillStates();
		}

		public virtual bool setInputString(string @string, bool isStrictEarlyCorrection)
		{
			// Passes isStrictEarlyCorrection through untouched, so the wrapped element alone
			// decides how the input string is treated.
			return this.baseTupleElement.setInputString(@string, isStrictEarlyCorrection);
		}

		public virtual void setDrillState(Hierarchy.DrillState drillState)
		{
			this.baseTupleElement.setDrillState(drillState);
		}

		public virtual bool validateInputString(string @string)
		{
			return this.baseTupleElement.validateInputString(@string);
		}

		public virtual void drillToLevel(int level)
		{
			this.baseTupleElement.drillToLevel(level);
		}

		public virtual IRsAxisTuple getDetailCandidateTuple()
		{
			// Unlike the navigation methods above, the tuple returned here is the base tuple, not
			// a table design wrapper.
			return this.baseTupleElement.getDetailCandidateTuple();
		}

		public virtual bool hasChildren()
		{
			return this.baseTupleElement.hasChildren();
		}

		public virtual Iterator getChildren()
		{
			// The iterators and lists from here on also come straight from the wrapped element, so
			// their items are not wrapped in table design types.
			return this.baseTupleElement.getChildren();
		}

		public virtual Iterator getChildrenExt()
		{
			return this.baseTupleElement.getChildrenExt();
		}

		public virtual List getChildrenList()
		{
			return this.baseTupleElement.getChildrenList();
		}

		public virtual bool hasNextObject()
		{
			return this.baseTupleElement.hasNextObject();
		}

		public virtual IQvCharacteristic nextObject()
		{
			return this.baseTupleElement.nextObject();
		}

		public virtual Iterator getNextObjectRoots()
		{
			return this.baseTupleElement.getNextObjectRoots();
		}

		public virtual Iterator getNextObjectRootsExt()
		{
			return this.baseTupleElement.getNextObjectRootsExt();
		}

		public virtual List getNextObjectRootsList()
		{
			return this.baseTupleElement.getNextObjectRootsList();
		}

		public virtual void setCharacteristicMember(IQvCharacteristicMember member)
		{
			// Both member setters change the wrapped element directly; this wrapper holds no copy
			// of the member that could go stale.
			this.baseTupleElement.setCharacteristicMember(member);
		}

		public virtual void updateCharacteristicMember(IQvCharacteristicMember member)
		{
			this.baseTupleElement.updateCharacteristicMember(member);
		}

		public virtual bool supportsSortByValue()
		{
			return this.baseTupleElement.supportsSortByValue();
		}

		public virtual IQvDataCell getSortingDataCell()
		{
			return this.baseTupleElement.getSortingDataCell();
		}

		public virtual bool supportsDefaultDrillDown()
		{
			return this.baseTupleElement.supportsDefaultDrillDown();
		}

		public virtual void applyDefaultDrillDown()
		{
			this.baseTupleElement.applyDefaultDrillDown();
		}

		public virtual bool supportsFocusDrillUp()
		{
			return this.baseTupleElement.supportsFocusDrillUp();
		}

		public virtual bool supportsFocusDrillDown()
		{
			return this.baseTupleElement.supportsFocusDrillDown();
		}

		public virtual void focusDrillUp()
		{
			this.baseTupleElement.focusDrillUp();
		}

		public virtual void focusDrillDown()
		{
			this.baseTupleElement.focusDrillDown();
		}

		public virtual Selection.IntersectionType containedInSelection(ISelection selection)
		{
			// The intersection result is computed entirely by the wrapped element for the given
			// selection.
			return this.baseTupleElement.containedInSelection(selection);
		}

		public virtual bool isPermaObject()
		{
			return this.baseTupleElement.isPermaObject();
		}

		public virtual void drillToNextDrillPathLevel(bool keepOnAxis)
		{
			this.baseTupleElement.drillToNextDrillPathLevel(keepOnAxis);
		}

		public virtual bool supportsDrillToNextDrillPathLevel()
		{
			return this.baseTupleElement.supportsDrillToNextDrillPathLevel();
		}

		/// <summary>
		/// The argument is not stored, so this call has no effect on isDeleteData.
		/// </summary>
		public virtual void setDeleteData(bool deleteData)
		{
		}

		public virtual bool isDeleteData()
		{
			// Returns false regardless of any earlier setDeleteData call.
			return false;
		}

		/// <summary>
		/// Callers that hold this object as IRsAxisTupleElement still get the table design wrappers
		/// and data-entry checks, because each of these members calls the matching public method.
		/// </summary>
		IRsAxisTuple IRsAxisTupleElement.getFirstTuple()
		{
			return this.getFirstTuple();
		}

		IRsAxisTuple IRsAxisTupleElement.getLastTuple()
		{
			return this.getLastTuple();
		}

		IRsAxisTupleElement IRsAxisTupleElement.getParent()
		{
			return this.getParent();
		}

		IRsAxisTupleElement IRsAxisTupleElement.getFirstChild()
		{
			return this.getFirstChild();
		}

		IRsAxisTupleElement IRsAxisTupleElement.getLastChild()
		{
			return this.getLastChild();
		}

		IRsAxisTupleElement IRsAxisTupleElement.getPreviousObjectElement()
		{
			return this.getPreviousObjectElement();
		}

		IRsAxisTupleElement IRsAxisTupleElement.getFirstDescendant()
		{
			return this.getFirstDescendant();
		}

		IRsAxisTupleElement IRsAxisTupleElement.getLastDescendant()
		{
			return this.getLastDescendant();
		}

		IRsAxisTupleElement IRsAxisTupleElement.getPermaObject()
		{
			return this.getPermaObject();
		}

		IRsAxis IRsAxisTupleElement.getAxis()
		{
			return this.getAxis();
		}

		/// <summary>
		/// Both IRsContext.getQueryView and IQvContext.getQueryView resolve to the manager's query
		/// view.
		/// </summary>
		IQueryView IRsContext.getQueryView()
		{
			return this.getQueryView();
		}

		IResultSet IRsContext.getResultSet()
		{
			return this.getResultSet();
		}

		IQueryView IQvContext.getQueryView()
		{
			return this.getQueryView();
		}

		IQueryView IQvContext.getSelector()
		{
			return this.getSelector();
		}

		/// <summary>
		/// The base ISelector view returns the same query view that getSelector returns.
		/// </summary>
		ISelector IContext.getSelector()
		{
			return this.getSelector();
		}
	}
}
