/*
 * Keeps the ordered, auto-sorted list of drill operations for one query view and applies them to
 * its result set. createDrillOperation builds an operation from a tuple element, and
 * add(IQvDrillOperation) decides how to store it. If the view has an in-sync result set, no visual
 * selection text (empty or "Empty") and no zero-suppressed tuples on the other drill axis, add
 * either runs the operation at once as a delta or, in symmetric drill mode, first removes
 * operations that conflict with it. execute replays the stored operations against a result set and
 * drops those that fail. The verify methods drop operations that no longer match the result set or
 * the characteristic settings, with change events off during these bulk removals.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy
{
	using Hierarchy = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy;
	using ResultSetState = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet;
	using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
	using IQueryViewInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal;
	using IResultSetBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBase;
	using IRsAxisBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisBase;
	using IQvAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis;
    using IQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember;
    using IQvNode = dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode;
    using IQvDrillOperation = dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation;
	using IRsAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis;
	using IRsAxisHierarchyTupleInfo = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisHierarchyTupleInfo;
	using IRsAxisTuple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;
	using IRsAxisTupleElement = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;
	using IResultSet = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet;
    using IDomReader = dramevel.ip.bi.@base.service.xml.IDomReader;
    using IStatisticEvent = dramevel.ip.bi.@base.application.statistic.IStatisticEvent;
	using IStatisticManagerBase = dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase;
	using RSAdminParameter = dramevel.ip.bi.@base.rsadmin.RSAdminParameter;
    using ModifiableList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList;
    using BicsProgrammErrorException = dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException;

    public class QvDrillOperations : ModifiableList, IQvDrillOperationsInternal, IStateDomListExtension
	{

		/// <summary>
		/// Admin parameter whose configured string value is read once in the constructor; only the
		/// value "X", compared without regard to case, makes a delta drill in add end with
		/// sortTuples.
		/// </summary>
		internal static RSAdminParameter explicitDrillSortingParameter = new RSAdminParameter("BICS_HIER_DRILL_SORT", 3158346, "Execute explicit sorting for hierarchy drill operations details result.");
        
		public static RSAdminParameter PROPERTY_EXPLICIT_HIERACHY_DRILL_SORTING
		{
			get
			{
				return explicitDrillSortingParameter;
			}
		}

		private IQueryViewInternal queryView;

		private IStatisticManagerBase statisticManager;

		/// <summary>
		/// Holds the parameter value captured at construction, so later property changes are not
		/// seen by this instance; it may be null.
		/// </summary>
		private string useExplicitDrillSorting;
        
		public QvDrillOperations(IQueryViewInternal queryView)
		{
			// Initializes the base list with the view's session anchor before any other state is
			// set.
			setup(queryView.getSessionAnchor(), 0);

			this.queryView = queryView;
			statisticManager = queryView.getApplication().getStatisticManagerBase();
			// Auto sorting keeps entries in the base list's sort order, so indices used by remove
			// and get do not reflect insertion order.
			setAutoSorting(true);
			useExplicitDrillSorting = this.queryView.getApplication().getProperties().getStringValue(PROPERTY_EXPLICIT_HIERACHY_DRILL_SORTING.getName());
		}

		public new virtual IQvDrillOperation remove(int index)
		{
			return (IQvDrillOperation)base.remove(index);
		}

		/// <summary>
		/// Builds an operation whose drill path holds perma members; a level of 0 or less leaves
		/// the operation's own default level. With notifyCondensationElement set, the element is
		/// recorded as the condensation element and the operation is stored through base.add,
		/// skipping the delta and symmetric logic of add(IQvDrillOperation).
		/// </summary>
		public virtual IQvDrillOperation createDrillOperation(IRsAxisTupleElement element, Hierarchy.DrillState newDrillState, int level, bool notifyCondensationElement)
		{
			int i = (notifyCondensationElement) ? 1 : 0;
			IQvDrillOperation drillOperation = (IQvDrillOperation)queryView.createDrillOperation();

			if (i != 0)
			{
				((IQvDrillOperationInternal)drillOperation).setCondensationElement(element);
			}
			drillOperation.setDrillState(newDrillState);
			if (level > 0)
			{
				drillOperation.setDrillLevel(level);
			}
			// In symmetric mode the path is only the element's own member; otherwise it is every
			// outer characteristic member, in iterator order.
			if (element.getAxis().getAxis().hasSymmetricDrillMode())
			{
				IQvCharacteristicMember characteristicMember = element.getCharacteristicMember();
				if (!characteristicMember.isPermaObject())
				{
					characteristicMember = characteristicMember.getPermaObject();
				}
				drillOperation.addDrillPathMember(characteristicMember);
			}
			else
			{
				java.util.Iterator iterator = element.getOuterCharacteristicMembers();

				while (iterator.hasNext())
				{
                    IQvCharacteristicMember characteristicMember = (IQvCharacteristicMember)(object)iterator.next();
					if (!characteristicMember.isPermaObject())
					{
						characteristicMember = characteristicMember.getPermaObject();
					}
					drillOperation.addDrillPathMember(characteristicMember);
				}
			}

			if (i != 0)
			{
                base.add(drillOperation);

			}
			return drillOperation;
		}

		/// <summary>
		/// Walks backwards so removing entry i does not shift entries not yet visited; returns true
		/// if any were removed and returns false at once when the list is empty, without touching
		/// event settings.
		/// </summary>
		private bool verifyAgainstResultSet(IResultSet resultSet)
		{
			if (this.size() == 0)
			{
				return false;
			}
			bool hasChanges = false;
			bool oldRaiseEvents = getRaiseEvents();
			setRaiseEvents(false);

			for (int i = this.size() - 1; i >= 0; i--)
			{
				QvDrillOperation drillOp = (QvDrillOperation) this.get(i);

				if (!drillOp.verifyAgainstResultSet(resultSet))
				{
					hasChanges = true;
					this.remove(i);
				}
			}
			setRaiseEvents(oldRaiseEvents);
			return hasChanges;
		}

        /// <summary>
        /// Returns false when the new operation's first path member is not a node, so add rejects
        /// it. Otherwise it prunes existing operations on the same axis: those whose first member
        /// is not a node, those on the same node with a different drill state, and, when the new
        /// operation collapses, those on any descendant node. Example: collapsing node A removes an
        /// existing expand on A and any operation on a child B whose parent chain reaches A.
        /// </summary>
        private bool verifyInSymmetricDrillMode(IQvDrillOperation drillOperation, IQvAxis axis)
        {
            // get chracteristic member, this may also be a node
            IQvCharacteristicMember characteristicMember = drillOperation.getDrillPathElement(0).getCharacteristicMember();
            if (!characteristicMember.getType().isNode())
            {
                return false;
            }
            IQvNode node = (IQvNode)characteristicMember;

            // remove all drill operations, which are not on the current node.
            bool savedRaiseEvents = base.getRaiseEvents();
            base.setRaiseEvents(false);
            for (int index = size() - 1; index >= 0; index -= 1)
            {
                bool allowed = true;

                IQvDrillOperation drillOp = (IQvDrillOperation) this.get(index);
                // Axes are compared by reference; operations on other axes are never removed here.
                if (axis == drillOp.getAxisForDrillOperation())
                {
                    // compare characteristic
                    characteristicMember = drillOp.getDrillPathElement(0).getCharacteristicMember();
                    if (characteristicMember.getType().isNode())
                    {
                        IQvNode node2 = (IQvNode)characteristicMember;

                        if (node2.Equals(node))
                        {
                            // compare states
                            allowed = (drillOperation.getDrillState() == drillOp.getDrillState());
                        }
                        else if (drillOperation.getDrillState() == Hierarchy.DrillState.COLLAPSED)
                        {
                            // if this drill operation collapses a node, check whether the operation 
                            // under which also collapses the node.
                            while (node2.hasParent())
                            {
                                node2 = (IQvNode)node2.getParent();
                                if (node2.Equals(node))
                                {
                                    allowed = false;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        allowed = false;
                    }
                    if (!allowed)
                    {
                        this.remove(index);
                    }
                }
            }
            base.setRaiseEvents(savedRaiseEvents);
            return true;
        }
        
		/// <summary>
		/// Requires an active hierarchy on the tuple's axis and otherwise throws; a tuple already
		/// in the requested state adds nothing, and level 0 leaves the drill level unset.
		/// </summary>
		public virtual void add(IRsAxisTuple tuple, Hierarchy.DrillState newDrillState)
		{
			if (!tuple.getAxis().getAxis().isHierarchyActive())
			{
				BicsProgrammErrorException.fly();
				throw new BicsProgrammErrorException();
			}

			IRsAxisHierarchyTupleInfo info = tuple.getAxisHierarchyInfo();
			if (info.getDrillState() != newDrillState)
			{
				this.add(info.getFocusElement(), newDrillState, 0);
			}
		}

        public virtual void add(IRsAxisTupleElement element, Hierarchy.DrillState newDrillState, int level)
        {
            this.add(element, newDrillState, level, false);
        }

        public virtual void add(IRsAxisTupleElement element, Hierarchy.DrillState newDrillState, int level, bool notifyCondensationElement)
        {
            int i = (notifyCondensationElement) ? 1 : 0;
            IQvDrillOperation drillOperation = this.createDrillOperation(element, newDrillState, level, i != 0);
                        
            this.add(drillOperation);
        }

		/// <summary>
		/// Returns whether the base list accepted the operation; the direct base.add at the end is
		/// reached when there is visual selection text, no in-sync result set, zero-suppressed
		/// tuples on the other axis, or neither delta support nor symmetric mode.
		/// </summary>
		public virtual bool add(IQvDrillOperation drillOperation)
		{
			int i;
			// Treats an empty display string and the literal "Empty" alike as no visual selection.
			if (queryView.getVisualSelectionStateForResultSet().getDisplayString().Length != 0 && !queryView.getVisualSelectionStateForResultSet().getDisplayString().Equals("Empty"))
			{
				i = 0;
			}
			else

			{
				i = 1;
			}
			if (queryView.hasInSyncResultSet() && i != 0)
			{
                IResultSetBase resultSetBase = queryView.getResultSetManager().getResultSet();

				IQvAxis axis = drillOperation.getAxisForDrillOperation();
                
				IQvAxis otherDrillAxis = axis.getOtherDrillAxis();

				IRsAxis otherAxis = resultSetBase.getAxis(otherDrillAxis.getAxisName());

				// Zero suppression on the opposite axis means tuples are missing there, so the
				// operation is only stored and not run as a delta.
				bool hasRemovedTuplesByZeroSuppression = ((IRsAxisBase)otherAxis).hasRemovedTuplesByZeroSuppression();
				if (!hasRemovedTuplesByZeroSuppression)
				{
					if (resultSetBase.supportsDeltaOperations())
					{
						// Sync state is taken before execute, because only a result set that was
						// in sync is brought back in sync afterwards.
						bool flag = resultSetBase.isInSync();
						bool result = ((QvDrillOperation)drillOperation).execute(resultSetBase);

						bool added = false;
						if (result)
						{
							// A delta that fails to execute is not stored.
							added = base.add(drillOperation);
						}
						// Under auto retry the result set is only marked out of sync; verification
						// and post-processing are skipped.
						if (resultSetBase.isAutoRetry())
						{
							resultSetBase.setOutOfSync();
							return added;
						}
						// Drops stored operations the changed result set no longer supports.
						this.verifyAgainstResultSet(resultSetBase);
						// Zero suppression and post-processing are reapplied before setInSync.
						if (flag)
						{
							resultSetBase.applyZeroSuppression();
							resultSetBase.applyPostProcessing(true);

							if (this.useExplicitDrillSorting != null && useExplicitDrillSorting.Equals("X", System.StringComparison.OrdinalIgnoreCase))
							{
								resultSetBase.sortTuples();
							}

							resultSetBase.setInSync();
						}

						return added;
					}
					else if (axis.hasSymmetricDrillMode())
					{
						bool flag = verifyInSymmetricDrillMode(drillOperation, axis);

						bool addedSymmetric = false;
						if (flag)
						{
							addedSymmetric = base.add(drillOperation);
						}
						return addedSymmetric;
					}
				}
			}
			return base.add(drillOperation);
		}

		public override bool add(object o)
		{
			return add((IQvDrillOperation)o);
		}

		/// <summary>
		/// Does nothing, not even a profiling event, when the list is empty. The result set is
		/// marked out of sync first, and each operation runs in list order.
		/// </summary>
		public virtual void execute(IResultSetBase resultSet, bool skipHidden)
		{
            if (this.size() > 0)
			{
				IStatisticEvent e = statisticManager.startProfilingEvent("Perform drill operations");
				bool oldRaiseEvents = getRaiseEvents();
				setRaiseEvents(false);

				resultSet.setOutOfSync();
				bool oldAutoRetry = resultSet.isAutoRetry();
				bool wasFailure;

                // Failure state is captured before the loop so that only a failure that newly
                // appears during it stops the run.
                if (resultSet.getState() == ResultSetState.State.DATA_ACCESS_PROBLEMS || resultSet.getState() == ResultSetState.State.STEP_FAILED_AUTORETRY)
				{
					wasFailure = true;
				}
				else
				{
					wasFailure = false;
				}

				for (int i = 0; i < this.size();)
				{
                    QvDrillOperation drillOperation = (QvDrillOperation) this.get(i);

					bool success = drillOperation.execute(resultSet, skipHidden);

					bool newAutoRetry = resultSet.isAutoRetry();

                    bool isFailure = resultSet.getState() == ResultSetState.State.DATA_ACCESS_PROBLEMS || resultSet.getState() == ResultSetState.State.STEP_FAILED_AUTORETRY;

					// Stops at once when an operation switches auto retry on or causes a new
					// failure; later operations stay stored and verification is skipped.
					if ((!oldAutoRetry && newAutoRetry) || (!wasFailure && isFailure))
					{
						setRaiseEvents(oldRaiseEvents);
						statisticManager.endEvent(e);
						return;
					}

					// i advances only on success, because remove shifts the next entry into
					// position i.
					if (success)
					{
						i++;
					}
					else
					{
						remove(i);
					}
				}

				setRaiseEvents(oldRaiseEvents);
				// Events are restored before this call, which turns them off again for its own
				// removals.
				this.verifyAgainstResultSet(resultSet);
				statisticManager.endEvent(e);
			}
		}

		public virtual void execute(IResultSetBase resultSet)
		{
			execute(resultSet, false);
		}

		/// <summary>
		/// Same backward removal pattern as verifyAgainstResultSet, using each operation's
		/// characteristic-settings check.
		/// </summary>
		public virtual bool verifyAgainstCharacteristicsSettings()
		{
			if (this.size() == 0)
			{
				return false;
			}
			bool hasChanges = false;
			bool oldRaiseEvents = getRaiseEvents();
			setRaiseEvents(false);

			for (int i = this.size() - 1; i >= 0; i--)
			{
				QvDrillOperation drillOp = (QvDrillOperation) this.get(i);

				if (!drillOp.verifyAgainstCharacteristicsSettings())
				{
					hasChanges = true;
					this.remove(i);
				}
			}
			setRaiseEvents(oldRaiseEvents);
			return hasChanges;
		}

		/// <summary>
		/// The global identifier is turned off before parsing, and the parsed operation passes
		/// through the full add logic, including delta execution.
		/// </summary>
		public virtual void createInstance(string name, IStateDomParser parser, IDomReader domReader, bool defaultState)
		{
			int i = (defaultState) ? 1 : 0;
			IQvDrillOperation drillOperation = queryView.createDrillOperation();
			((QvDrillOperation)drillOperation).setUseGlobalIdentifier(false);
			parser.parseQvDrillOperation(drillOperation, domReader, i != 0);
			add(drillOperation);
		}

		public virtual void objectNotListedInDom(object @object, bool defaultState)
		{
			remove(@object);
		}

		/// <summary>
		/// Returns the parser's result for the operation at the given index; setStateFromDom by
		/// name does the same for the operation found by name.
		/// </summary>
		public virtual bool setStateFromDom(int index, IStateDomParser parser, IDomReader domReader, bool defaultState)
		{
			int i = (defaultState) ? 1 : 0;
			return parser.parseQvDrillOperation(((IQvDrillOperation)this.get(index)), domReader, i != 0);
		}

		public virtual bool setStateFromDom(string name, IStateDomParser parser, IDomReader domReader, bool defaultState)
		{
			int i = (defaultState) ? 1 : 0;
			return parser.parseQvDrillOperation(((IQvDrillOperation)get(name)), domReader, i != 0);
		}
        
	}

    
}
