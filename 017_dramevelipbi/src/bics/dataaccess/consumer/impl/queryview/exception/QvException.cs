/*
 * Holds one alert rule of a query view and applies it to result sets. The rule is made of a
 * threshold list, characteristic contexts, up to two structure contexts and flags that choose
 * whether data cells and/or axis tuples receive alert levels. checkResultSet first runs a staged
 * validation (selection space, then selection state, then list geometry) whose progress is cached
 * in checkState. It then walks the column and row tuples that pass checkTuple, takes each cell's
 * highest matching threshold and stamps it on target cells or tuples. Events from the query view's
 * selection state, axes and the two owned lists roll checkState back or clear the cached unique
 * data cell. Setters refuse changes once the rule is marked as coming from the query design, and
 * announce each change with a child event of EVENT_GENERIC_EXCEPTION.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using Axis = dramevel.ip.bi.bics.dataaccess.@base.constants.Axis;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using QvExceptionConstants = dramevel.ip.bi.bics.dataaccess.@base.constants.QvException;
using ResultSet = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.ResultSet;
using ResultSetConstants = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception
{
	public class QvException : EventSource, dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.@base.service.xml.IStateDomWriter, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase
	{
		// Calling it runs the static initialization of the class first.
		public static void gxw()
		{
		}

		/// <summary>
		/// The methods below write checkState as plain literals with the same values as these
		/// constants: 0 means nothing has passed, 2 is set by checkSelectionSpace, 1 by
		/// checkSelectionState and 3 by checkListGeometry.
		/// </summary>
		internal const int CHECK_STATE_INITIAL = 0;

		internal const int CHECK_STATE_SELECTION_STATE = 1;

		internal const int CHECK_STATE_SELECTION_SPACE = 2;

		internal const int CHECK_STATE_LIST_GEOMETRY = 3;

		/// <summary>
		/// Root event type for this class, created in the static constructor as a child of
		/// STATE_CHANGED; every private event type below is created as its child.
		/// </summary>
		internal static EventType eventGenericException;

		private static EventType EVENT_APPLY_ALERT_LEVEL_TO_DATA_CELLS;

		private static EventType EVENT_SET_AXIS_TO_APPLY_ALERT_LEVELS;

		private static EventType EVENT_SET_ACTIVE;

		private static EventType EVENT_SET_DEFAULT_CHARACTERISTIC_CONTEXT_OP;

		private static EventType EVENT_SET_EVALUATION_AFTER_CALCS;

		private static EventType EVENT_SET_TEXT;

		private static EventType EVENT_SET_CHANGED;

		/// <summary>
		/// Set only by setFromQueryDesign and never cleared; while true, most setters throw
		/// UnsupportedOperation and getThresholds locks the threshold list.
		/// </summary>
		private bool fromQueryDesign;

		private bool active;

		private bool evaluationAfterCalculation;

		private bool evaluatedAfterScaling;

		private int checkState;

		private bool applyToDataCells;

		/// <summary>
		/// NONE makes applyThresholdToAxis a no-op, and isWindowingCompatible requires NONE.
		/// </summary>
		private QvExceptionConstants.AxisToApplyAlertLevels targetAxis;

		/// <summary>
		/// Reused key arrays for getSimilarDataCell lookups, refilled before each lookup instead of
		/// allocating a new array; their contents are only meaningful during that one call.
		/// </summary>
		private IQvCharacteristicMember[] targetHelper1;

		private IQvCharacteristicMember[] targetHelper2;

		private IQueryViewInternal queryView;

		private string name;

		private string text;

		private QvThresholdList thresholds;

		private QvCharacteristicContextList characteristicContext;

		private QvExceptionConstants.CharacteristicContextOperator defaultContextOperator;

		/// <summary>
		/// Created lazily by getStructureContext and null until then; checkListGeometry reaches
		/// getStructureContext through checkStructure for each existing structure, so these are set
		/// before checkTuple reads them.
		/// </summary>
		private QvStructureContext structure1Context;

		private QvStructureContext structure2Context;

		/// <summary>
		/// Separate flag because null is a valid cached result of getUniqueDataCellContext;
		/// setChanged clears both.
		/// </summary>
		private bool uniqueDataCellContextSet;

		private IQvDataCell uniqueDataCellContext;

		/// <summary>
		/// Created only by setCustomParameters; until then the getters return an empty array, an
		/// empty list or null.
		/// </summary>
		private CustomParameterContainer customParamterContainer;

		private Calendar calendar;

		public virtual QvExceptionConstants.CharacteristicContextOperator getDefaultCharacteristicContextOperator()
		{
			return this.defaultContextOperator;
		}

		public virtual bool isChangeable()
		{
			if (this.fromQueryDesign)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Drops the cached unique data cell so the next getUniqueDataCellContext recomputes it,
		/// then raises EVENT_SET_CHANGED. onEvent calls this for events whose source is neither a
		/// selection nor axis characteristics.
		/// </summary>
		internal virtual void setChanged()
		{
			this.uniqueDataCellContextSet = false;
			this.uniqueDataCellContext = null;
			this.raiseEvent(EVENT_SET_CHANGED);
		}

		public virtual bool isActive()
		{
			return this.active;
		}

		public virtual bool checkResultSet(IResultSetMx resultSet)
		{
			// The three checks must run in this order because each requires the checkState value
			// left by the one before; short-circuiting stops at the first failure. This overload
			// only reports whether the rule applies and marks no cells.
			if (!this.checkSelectionSpace() || !this.checkSelectionState() || !this.checkListGeometry())
			{
				return false;
			}
			if (resultSet.getState() != ResultSetConstants.State.DATA_AVAILABLE || !resultSet.containsDataCells())
			{
				return false;
			}
			return true;
		}

		public virtual IModifiableList getCharacteristicContext()
		{
			return this.characteristicContext;
		}

		/// <summary>
		/// Matches the structure by reference against the query view's structures 0 and 1, and
		/// lazily creates and keeps one context per slot so later calls return the same object. A
		/// structure in neither slot, or null, yields null.
		/// </summary>
		public virtual IQvStructureContext getStructureContext(IQvStructure structure)
		{
			if (structure == null)
			{
				return null;
			}
			if (this.queryView.getStructure(0) == structure)
			{
				if (this.structure1Context == null)
				{
					this.structure1Context = new QvStructureContext(this, structure);
				}
				return this.structure1Context;
			}
			if (this.queryView.getStructure(1) == structure)
			{
				if (this.structure2Context == null)
				{
					this.structure2Context = new QvStructureContext(this, structure);
				}
				return this.structure2Context;
			}
			return null;
		}

		public QvException(IQueryViewInternal queryView, string name)
		{
			this.fromQueryDesign = false;
			this.active = false;
			this.evaluationAfterCalculation = true;
			this.evaluatedAfterScaling = true;
			this.checkState = 0;
			this.applyToDataCells = true;
			this.targetAxis = QvExceptionConstants.AxisToApplyAlertLevels.NONE;
			this.targetHelper1 = new IQvCharacteristicMember[1];
			this.targetHelper2 = new IQvCharacteristicMember[2];
			this.queryView = queryView;
			this.name = name;
			this.text = "";
			this.thresholds = new QvThresholdList(this);
			this.thresholds.registerEventListener(EventTypes.LIST_CHANGED, this);
			this.characteristicContext = new QvCharacteristicContextList(this);
			this.characteristicContext.registerEventListener(EventTypes.LIST_CHANGED, this);
			this.defaultContextOperator = QvExceptionConstants.CharacteristicContextOperator.ANY;
			this.queryView.getSelectionState().registerEventListener(EventTypes.STATE_CHANGED, this);
			this.queryView.getColumnsAxis().registerEventListener(EventTypes.STATE_CHANGED, this);
			this.queryView.getRowsAxis().registerEventListener(EventTypes.STATE_CHANGED, this);
		}

		public override ISessionAnchor getSessionAnchor()
		{
			return this.queryView.getSessionAnchor();
		}

		public static EventType EVENT_GENERIC_EXCEPTION
		{
			get
			{
				return QvException.eventGenericException;
			}
		}

		/// <summary>
		/// A missing structure passes. Otherwise the context's fixed member, and its target member
		/// if it has one, must be contained in the structure's current selection state; an
		/// all-members context or all-members target skips that test.
		/// </summary>
		private bool checkStructure(IQvStructure structure)
		{
			if (structure == null)
			{
				return true;
			}
			IQvStructureContext structureContext = this.getStructureContext(structure);
			if (!structureContext.isAllMembers() && !((IComponent)structure.getSelectionState()).containsMember((IInfoObjectMember)structureContext.getMember()))
			{
				return false;
			}
			if (structureContext.hasTarget() && !structureContext.isTargetAllMembers() && !((IComponent)structure.getSelectionState()).containsMember((IInfoObjectMember)structureContext.getTargetMember()))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// checkState is a staged cache: 2 means the selection space passed, 1 means the selection
		/// state also passed, and 3 means the list geometry passed too. If the characteristic
		/// context fails here, checkState is reset to 0 and this returns false.
		/// </summary>
		internal virtual bool checkSelectionSpace()
		{
			if (this.characteristicContext.checkSelectionSpace())
			{
				this.checkState = 2;
			}
			else
			{
				this.checkState = 0;
			}
			if (this.checkState == 2)
			{
				return true;
			}
			return false;
		}

		internal virtual bool checkSelectionState()
		{
			// Runs only after checkSelectionSpace has left checkState at 2. Because success sets
			// it to 1, a second call without rerunning checkSelectionSpace returns false.
			if (this.checkState < 2)
			{
				return false;
			}
			if (!this.characteristicContext.checkSelectionState())
			{
				return false;
			}
			this.checkState = 1;
			return true;
		}

		/// <summary>
		/// Accepts checkState 1, or 3 from an earlier full pass. Both structures are checked before
		/// the characteristic contexts, and success marks the full pass with 3.
		/// </summary>
		internal virtual bool checkListGeometry()
		{
			if (this.checkState < 1)
			{
				return false;
			}
			if (!this.checkStructure(this.queryView.getStructure(0)))
			{
				return false;
			}
			if (!this.checkStructure(this.queryView.getStructure(1)))
			{
				return false;
			}
			if (!this.characteristicContext.checkListGeometry())
			{
				return false;
			}
			this.checkState = 3;
			return true;
		}

		/// <summary>
		/// Returns false unless the full staged check has passed (checkState 3). The tuple must
		/// satisfy the characteristic contexts, and where it carries a structure element, that
		/// structure's context must cover all members or hold the same member object as the
		/// element.
		/// </summary>
		public virtual bool checkTuple(IRsAxisTuple tuple)
		{
			if (this.checkState < 3)
			{
				return false;
			}
			if (!this.characteristicContext.checkTuple(tuple))
			{
				return false;
			}
			IRsAxisTupleElement element = tuple.getElement((IQvCharacteristic)this.queryView.getStructure(0));
			if (element != null)
			{
				if (!this.structure1Context.isAllMembers() && (object)this.structure1Context.getMember() != (object)element.getCharacteristicMember())
				{
					return false;
				}
			}
			element = tuple.getElement((IQvCharacteristic)this.queryView.getStructure(1));
			if (element != null && !this.structure2Context.isAllMembers() && (object)this.structure2Context.getMember() != (object)element.getCharacteristicMember())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Picks the highest threshold the cell meets; with none, nothing is marked and false is
		/// returned, otherwise applyThreshold decides where the alert goes.
		/// </summary>
		private bool checkDataCell(IRsDataCellInternal rsDataCell)
		{
			QvThreshold maxThreshold = (QvThreshold)this.thresholds.getMaxThreshold(rsDataCell);
			return maxThreshold != null && this.applyThreshold(rsDataCell, maxThreshold);
		}

		/// <summary>
		/// A missing context is compatible. An all-members context is compatible only without a
		/// target; a single-member context with a target only when target and member are equal, and
		/// without a target falls through to true.
		/// </summary>
		private bool isStructureContextWindowingCompatible(QvStructureContext structureContext)
		{
			if (structureContext != null)
			{
				if (!structureContext.isAllMembers())
				{
					if (structureContext.hasTarget())
					{
						return ((Object)structureContext.getMember()).Equals((object)structureContext.getTargetMember());
					}
				}
				else
				{
					return !structureContext.hasTarget();
				}
			}
			return true;
		}

		/// <summary>
		/// Chooses the cells to mark by which structure contexts have targets: both, only structure
		/// 1, only structure 2, or neither. Example: structure 1 has three target members and
		/// structure 2 no target, so getSimilarDataCell runs three times with a one-element key.
		/// Each cell it finds gets the threshold with rsDataCell recorded as source, and its axis
		/// tuples too when an axis is set. The result is true if any cell or tuple was written.
		/// </summary>
		private bool applyThreshold(IRsDataCellInternal rsDataCell, QvThreshold threshold)
		{
			int applies = 0;
			if (this.structure1Context != null && this.structure1Context.hasTarget())
			{
				if (this.structure2Context != null && this.structure2Context.hasTarget())
				{
					IQvStructureMember[] targetMembers = this.structure1Context.getTargetMembers();
					IQvStructureMember[] targetMembers2 = this.structure2Context.getTargetMembers();
					foreach (IQvStructureMember member in targetMembers)
					{
						foreach (IQvStructureMember member2 in targetMembers2)
						{
							this.targetHelper2[0] = member;
							this.targetHelper2[1] = member2;
							IRsDataCellInternal similarDataCell = rsDataCell.getSimilarDataCell(this.targetHelper2);
							// When the similar cell shares structure 0's member with rsDataCell
							// and either target is a single member, only a similar cell whose data
							// cell is rsDataCell's own is marked, after which the inner loop
							// stops; other such cells are skipped by continue. When both targets
							// are all members, or the structure 0 members differ, the cell is
							// marked below.
							if (similarDataCell != null && (object)((IRsDataCell)rsDataCell).getDataCell().getStructureMember(0) == (object)((IRsDataCell)similarDataCell).getDataCell().getStructureMember(0))
							{
								if (!this.structure2Context.isTargetAllMembers() || !this.structure1Context.isTargetAllMembers())
								{
									if ((object)((IRsDataCell)similarDataCell).getDataCell() != (object)((IRsDataCell)rsDataCell).getDataCell())
									{
										continue;
									}
									if (this.applyAlertLevelToDataCells())
									{
										similarDataCell.setAlertThreshold(threshold, rsDataCell);
										applies = 1;
									}
									if (this.applyThresholdToAxis(similarDataCell, rsDataCell, threshold))
									{
										applies = 1;
									}
									break;
								}
							}
							if (similarDataCell != null)
							{
								if (this.applyAlertLevelToDataCells())
								{
									similarDataCell.setAlertThreshold(threshold, rsDataCell);
									applies = 1;
								}
								if (this.applyThresholdToAxis(similarDataCell, rsDataCell, threshold))
								{
									applies = 1;
								}
							}
						}
					}
				}
				else
				{
					IQvStructureMember[] targetMembers3 = this.structure1Context.getTargetMembers();
					foreach (IQvStructureMember member3 in targetMembers3)
					{
						this.targetHelper1[0] = member3;
						IRsDataCellInternal similarDataCell2 = rsDataCell.getSimilarDataCell(this.targetHelper1);
						if (similarDataCell2 != null)
						{
							if (this.applyAlertLevelToDataCells())
							{
								similarDataCell2.setAlertThreshold(threshold, rsDataCell);
								applies = 1;
							}
							if (this.applyThresholdToAxis(similarDataCell2, rsDataCell, threshold))
							{
								applies = 1;
							}
						}
					}
				}
			}
			else if (this.structure2Context != null && this.structure2Context.hasTarget())
			{
				IQvStructureMember[] targetMembers4 = this.structure2Context.getTargetMembers();
				foreach (IQvStructureMember member4 in targetMembers4)
				{
					this.targetHelper1[0] = member4;
					IRsDataCellInternal similarDataCell3 = rsDataCell.getSimilarDataCell(this.targetHelper1);
					if (similarDataCell3 != null)
					{
						if (this.applyAlertLevelToDataCells())
						{
							similarDataCell3.setAlertThreshold(threshold, rsDataCell);
							applies = 1;
						}
						if (this.applyThresholdToAxis(similarDataCell3, rsDataCell, threshold))
						{
							applies = 1;
						}
					}
				}
			}
			else
			{
				// Without targets the cell marks itself and is also its own source.
				if (this.applyAlertLevelToDataCells())
				{
					rsDataCell.setAlertThreshold(threshold, rsDataCell);
					applies = 1;
				}
				if (this.applyThresholdToAxis(rsDataCell, rsDataCell, threshold))
				{
					applies = 1;
				}
			}
			return applies != 0;
		}

		public virtual bool applyAlertLevelToDataCells()
		{
			return this.applyToDataCells;
		}

		/// <summary>
		/// ROWS, COLUMNS or BOTH select which tuples of rsDataCell1 receive the threshold, with
		/// rsDataCell2 recorded as its source; a cell with no tuple on a selected axis is skipped
		/// for that axis.
		/// </summary>
		private bool applyThresholdToAxis(IRsDataCellInternal rsDataCell1, IRsDataCellInternal rsDataCell2, QvThreshold threshold)
		{
			if (this.targetAxis == QvExceptionConstants.AxisToApplyAlertLevels.NONE)
			{
				return false;
			}
			int applies = 0;
			if (this.targetAxis == QvExceptionConstants.AxisToApplyAlertLevels.ROWS || this.targetAxis == QvExceptionConstants.AxisToApplyAlertLevels.BOTH)
			{
				RsAxisTuple rsAxisTuple = (RsAxisTuple)rsDataCell1.getAxisTuple(Axis.ROWS);
				if (rsAxisTuple != null)
				{
					rsAxisTuple.setAlertThreshold(threshold, rsDataCell2);
					applies = 1;
				}
			}
			if (this.targetAxis == QvExceptionConstants.AxisToApplyAlertLevels.COLUMNS || this.targetAxis == QvExceptionConstants.AxisToApplyAlertLevels.BOTH)
			{
				RsAxisTuple rsAxisTuple2 = (RsAxisTuple)rsDataCell1.getAxisTuple(Axis.COLUMNS);
				if (rsAxisTuple2 != null)
				{
					rsAxisTuple2.setAlertThreshold(threshold, rsDataCell2);
					applies = 1;
				}
			}
			return applies != 0;
		}

		/// <summary>
		/// Uses one representative cell: the query view's single data cell when there are no
		/// structures, otherwise the first entry of getDataCells. With no cell it returns false;
		/// otherwise it returns true only when that cell does not support native list calculation.
		/// </summary>
		public virtual bool supportsEvaluationBeforeCalculation()
		{
			IQvDataCellInternal qvDataCellInternal = null;
			if (this.getQueryView().countStructures() == 0)
			{
				qvDataCellInternal = this.queryView.getDataCell();
			}
			else if (this.queryView.getDataCells().size() > 0)
			{
				qvDataCellInternal = (IQvDataCellInternal)this.queryView.getDataCells().get(0);
			}
			if (qvDataCellInternal == null)
			{
				return false;
			}
			int supported;
			if (qvDataCellInternal.supportsNativeListCalculation())
			{
				supported = 0;
			}
			else
			{
				supported = 1;
			}
			return supported != 0;
		}

		public virtual IQueryView getQueryView()
		{
			return this.queryView;
		}

		public virtual string getName()
		{
			return this.name;
		}

		/// <summary>
		/// No-op when the value is unchanged. Activation is refused with an INFO message, and no
		/// event, when evaluation before calculation is unsupported and evaluationAfterCalculation
		/// is false; deactivation always goes through.
		/// </summary>
		public virtual void setActive(bool active)
		{
			int activate = active ? 1 : 0;
			if (activate != (this.active ? 1 : 0))
			{
				if (activate != 0 && !this.supportsEvaluationBeforeCalculation() && !this.evaluationAfterCalculation)
				{
					IMessage message = ((IMessageProducer)this.getQueryView().getMessageManagerBase()).createMessage(Level.INFO, ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), "evaluation_before_calculation_na", new object[]
					{
						this.getName()
					});
					((IMessageProducer)this.getQueryView().getMessageManagerBase()).addMessage(message);
				}
				else
				{
					this.active = activate != 0;
					this.raiseEvent(EVENT_SET_ACTIVE, EventFactory.createMethodContext("setActive", new object[]
					{
						ikvm.runtime.Util.getClassFromTypeHandle(typeof(Boolean).TypeHandle),
						Boolean.valueOf(activate != 0)
					}));
				}
			}
		}

		/// <summary>
		/// Computed once and cached, null included, until setChanged. A structure whose context is
		/// restricted to one member contributes that member, structure 0 as the first key and any
		/// later index as the second; all-members structures contribute null.
		/// </summary>
		public virtual IQvDataCell getUniqueDataCellContext()
		{
			if (!this.uniqueDataCellContextSet)
			{
				IQvStructureMember member = null;
				IQvStructureMember member2 = null;
				for (int i = 0; i < this.queryView.countStructures(); i++)
				{
					IQvStructureContext structureContext = this.getStructureContext(this.queryView.getStructure(i));
					if (structureContext != null && !structureContext.isAllMembers())
					{
						if (i == 0)
						{
							member = structureContext.getMember();
						}
						else
						{
							member2 = structureContext.getMember();
						}
					}
				}
				this.uniqueDataCellContext = ((IQueryView)this.queryView).getDataCell(member, member2);
				this.uniqueDataCellContextSet = true;
			}
			return this.uniqueDataCellContext;
		}

		public virtual IQueryView getSelector()
		{
			return this.queryView;
		}

		/// <summary>
		/// eventGenericException must be assigned first because every later line reads it through
		/// EVENT_GENERIC_EXCEPTION.
		/// </summary>
		static QvException()
		{
			QvException.eventGenericException = EventTypes.STATE_CHANGED.createChild("bics.internal.exception.GENERIC");
			QvException.EVENT_APPLY_ALERT_LEVEL_TO_DATA_CELLS = QvException.EVENT_GENERIC_EXCEPTION.createChild("bics.internal.exception.APPLY_ALERT_LEVEL_TO_DATA_CELLS");
			QvException.EVENT_SET_AXIS_TO_APPLY_ALERT_LEVELS = QvException.EVENT_GENERIC_EXCEPTION.createChild("bics.internal.exception.SET_AXIS_TO_APPLY_ALERT_LEVELS");
			QvException.EVENT_SET_ACTIVE = QvException.EVENT_GENERIC_EXCEPTION.createChild("bics.internal.exception.SET_ACTIVE");
			QvException.EVENT_SET_DEFAULT_CHARACTERISTIC_CONTEXT_OP = QvException.EVENT_GENERIC_EXCEPTION.createChild("bics.internal.exception.SET_DEFAULT_CHARACTERISTIC_CONTEXT_OP");
			QvException.EVENT_SET_EVALUATION_AFTER_CALCS = QvException.EVENT_GENERIC_EXCEPTION.createChild("bics.internal.exception.SET_EVALUATION_AFTER_CALCS");
			QvException.EVENT_SET_TEXT = QvException.EVENT_GENERIC_EXCEPTION.createChild("bics.internal.exception.SET_TEXT");
			QvException.EVENT_SET_CHANGED = QvException.EVENT_GENERIC_EXCEPTION.createChild("bics.internal.exception.SET_CHANGED");
		}

		internal virtual int getCheckState()
		{
			return this.checkState;
		}

		/// <summary>
		/// Same staged checks as the other overload, then marks cells. Column tuples passing
		/// checkTuple are collected by index, and each passing row tuple is combined with them to
		/// fetch data cells that checkDataCell marks.
		/// </summary>
		internal virtual bool checkResultSet(ResultSet resultSet)
		{
			if (!this.checkSelectionSpace() || !this.checkSelectionState() || !this.checkListGeometry())
			{
				return false;
			}
			if (resultSet.getState() != ResultSetConstants.State.DATA_AVAILABLE || !resultSet.containsDataCells())
			{
				return false;
			}
			// num records whether any cell was marked; num2 counts passing column tuples, whose
			// indices are stored in order at the front of array.
			int num = 0;
			int num2 = 0;
			int tuplesCount = resultSet.getColumnsAxis().getTuplesCount();
			int[] array = new int[tuplesCount];
			// Example: 4 column tuples with tuples 1 and 3 passing gives array {1,3,0,0} and num2
			// 2. If columns has tuples and none pass, no cell can match and false is returned;
			// with no column tuples, num2 stays 0 and column index 0 is used.
			if (tuplesCount > 0)
			{
				Iterator tuplesIterator = resultSet.getColumnsAxis().getTuplesIterator();
				int num3 = 0;
				while (tuplesIterator.hasNext())
				{
					RsAxisTupleBase rsAxisTupleBase = (RsAxisTupleBase)tuplesIterator.next();
					if (this.checkTuple(rsAxisTupleBase))
					{
						int[] array2 = array;
						int num4 = num2;
						num2++;
						array2[num4] = num3;
					}
					num3++;
				}
				if (num2 == 0)
				{
					return false;
				}
			}
			Iterator tuplesIterator2 = resultSet.getRowsAxis().getTuplesIterator();
			int tuplesCount2 = resultSet.getRowsAxis().getTuplesCount();
			RsAxisTupleBase rsAxisTupleBase2 = null;
			// The i == 0 term makes the loop run once even when the rows axis has no tuples; then
			// no tuple is read, checkTuple is skipped and only row 0 is examined.
			for (int i = 0; tuplesIterator2.hasNext() || i == 0; i++)
			{
				if (tuplesCount2 > 0)
				{
					rsAxisTupleBase2 = (RsAxisTupleBase)tuplesIterator2.next();
				}
				if (tuplesCount2 == 0 || this.checkTuple(rsAxisTupleBase2))
				{
					// The j == 0 term likewise makes one pass with column 0 when num2 is 0.
					for (int j = 0; j < num2 || j == 0; j++)
					{
						IRsDataCellInternal rsDataCell;
						if (num2 == 0)
						{
							rsDataCell = resultSet.getDataCell(0, i);
						}
						else
						{
							rsDataCell = resultSet.getDataCell(array[j], i);
						}
						// The loop does not stop on a hit, so every qualifying cell gets marked.
						if (this.checkDataCell(rsDataCell))
						{
							num = 1;
						}
					}
				}
			}
			return num != 0;
		}

		/// <summary>
		/// Requires that both structure contexts and the characteristic contexts are
		/// windowing-compatible, that alert levels go to data cells, and that no axis is selected.
		/// </summary>
		public virtual bool isWindowingCompatible()
		{
			return this.isStructureContextWindowingCompatible(this.structure1Context) && this.isStructureContextWindowingCompatible(this.structure2Context) && this.characteristicContext.isWindowingCompatible() && this.applyToDataCells && this.targetAxis == QvExceptionConstants.AxisToApplyAlertLevels.NONE;
		}

		/// <summary>
		/// Stamps the highest matching threshold straight onto the given cell, ignoring structure
		/// targets and axis settings.
		/// </summary>
		public virtual bool checkDataCell(IRsDataCellMx dataCell)
		{
			QvThreshold qvThreshold = (QvThreshold)this.thresholds.getMaxThreshold(dataCell);
			if (qvThreshold != null)
			{
				dataCell.setAlertThreshold(qvThreshold);
				return true;
			}
			return false;
		}

		/// <summary>
		/// For a query-design rule, each call locks the list and registers this object as a
		/// listener before returning it.
		/// </summary>
		public virtual IModifiableList getThresholds()
		{
			if (this.fromQueryDesign)
			{
				this.thresholds.setLocked(true);
				this.thresholds.registerListObjectStateChangedListener(this);
			}
			return this.thresholds;
		}

		public virtual IQvThreshold createThreshold()
		{
			if (this.fromQueryDesign)
			{
				throw new BicsBaseRuntimeException("UnsupportedOperation");
			}
			return new QvThreshold(this);
		}

		/// <summary>
		/// The characteristic must belong to this rule's query view, compared by reference, or
		/// InvalidSubcomponent is thrown.
		/// </summary>
		public virtual IQvCharacteristicContext createCharacteristicContext(IQvCharacteristic characteristic)
		{
			if (this.fromQueryDesign)
			{
				throw new BicsBaseRuntimeException("UnsupportedOperation");
			}
			if ((object)characteristic.getQueryView() != (object)this.getQueryView())
			{
				throw new BicsBaseRuntimeException("InvalidSubcomponent");
			}
			return new QvCharacteristicContext(this, (IQvCharacteristicInternal)characteristic);
		}

		/// <summary>
		/// Only ANY and RESULT are accepted; any other new value throws, and setting the current
		/// value again does nothing.
		/// </summary>
		public virtual void setDefaultCharacteristicContextOperator(QvExceptionConstants.CharacteristicContextOperator @operator)
		{
			if (this.fromQueryDesign)
			{
				throw new BicsBaseRuntimeException("UnsupportedOperation");
			}
			if ((object)this.defaultContextOperator != (object)@operator)
			{
				if ((object)@operator == (object)QvExceptionConstants.CharacteristicContextOperator.ANY || (object)@operator == (object)QvExceptionConstants.CharacteristicContextOperator.RESULT)
				{
					this.defaultContextOperator = @operator;
				}
				else
				{
					throw new BicsBaseRuntimeException("UnsupportedOperation");
				}
				this.raiseEvent(EVENT_SET_DEFAULT_CHARACTERISTIC_CONTEXT_OP, @operator);
			}
		}

		public virtual string getText()
		{
			return this.text;
		}

		public virtual bool isEvaluatedAfterCalculations()
		{
			return this.evaluationAfterCalculation;
		}

		/// <summary>
		/// Switching to evaluation before calculation while active, when the query view cannot
		/// support it, first deactivates the rule through setActive(false), which raises its own
		/// event, and posts an INFO message. The new value is then stored and announced either way.
		/// </summary>
		public virtual void setEvaluationAfterCalculations(bool afterCalculations)
		{
			int afterCalcs = afterCalculations ? 1 : 0;
			if (this.fromQueryDesign)
			{
				throw new BicsBaseRuntimeException("UnsupportedOperation");
			}
			if (afterCalcs != (this.evaluationAfterCalculation ? 1 : 0))
			{
				if (this.active && !this.supportsEvaluationBeforeCalculation() && afterCalcs == 0)
				{
					this.setActive(false);
					IMessage message = ((IMessageProducer)this.getQueryView().getMessageManagerBase()).createMessage(Level.INFO, ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), "evaluation_before_calculation", new object[]
					{
						this.getName()
					});
					((IMessageProducer)this.getQueryView().getMessageManagerBase()).addMessage(message);
				}
				this.evaluationAfterCalculation = (afterCalcs != 0);
				this.raiseEvent(EVENT_SET_EVALUATION_AFTER_CALCS, Boolean.valueOf(afterCalcs != 0));
			}
		}

		public virtual bool isEvaluatedAfterScaling()
		{
			return this.evaluatedAfterScaling;
		}

		/// <summary>
		/// Not blocked for query-design rules; a real change goes through setChanged, which also
		/// drops the cached unique data cell.
		/// </summary>
		public virtual void setEvaluatedAfterScaling(bool evaluatedAfterScaling)
		{
			int afterScaling = evaluatedAfterScaling ? 1 : 0;
			if ((this.evaluatedAfterScaling ? 1 : 0) != afterScaling)
			{
				this.evaluatedAfterScaling = (afterScaling != 0);
				this.setChanged();
			}
		}

		/// <summary>
		/// Raises EVENT_SET_TEXT even when the text is unchanged.
		/// </summary>
		public virtual void setText(string text)
		{
			if (this.fromQueryDesign)
			{
				throw new BicsBaseRuntimeException("UnsupportedOperation");
			}
			this.text = text;
			this.raiseEvent(EVENT_SET_TEXT, text);
		}

		/// <summary>
		/// With 0 or 2 structures, or one structure restricted to a single member, this is
		/// getUniqueDataCellContext; with more than 2 it is null. Otherwise the cell of each
		/// structure member is fetched, and the first is returned only if all share one base value
		/// type, compared by reference. Example: types X, X, Y give null, as does a structure
		/// without members.
		/// </summary>
		public virtual IQvDataCell getUniqueValueTypeDataCellContext()
		{
			int structureCount = this.queryView.countStructures();
			if (structureCount == 0)
			{
				return this.getUniqueDataCellContext();
			}
			if (structureCount == 1)
			{
				IQvStructureContext structureContext = this.getStructureContext(this.queryView.getStructure(0));
				if (structureContext != null && !structureContext.isAllMembers())
				{
					return this.getUniqueDataCellContext();
				}
				List members = ((IInfoObjectMemberAccessor)this.getQueryView().getStructure(0)).getMembers();
				IQvDataCell[] array = new IQvDataCell[members.size()];
				for (int i = 0; i < members.size(); i++)
				{
					IQvStructureMember structureMember = (IQvStructureMember)members.get(i);
					array[i] = this.getQueryView().getDataCell(structureMember);
				}
				int unique = 1;
				ValueType valueType = null;
				for (int j = 0; j < array.Length; j++)
				{
					IQvDataCell qvDataCell = array[j];
					if (j > 0 && (object)valueType != (object)qvDataCell.getBaseValueType())
					{
						unique = 0;
						break;
					}
					valueType = qvDataCell.getBaseValueType();
				}
				if (unique != 0 && array.Length > 0)
				{
					return array[0];
				}
				return null;
			}
			else
			{
				if (structureCount == 2)
				{
					return this.getUniqueDataCellContext();
				}
				return null;
			}
		}

		/// <summary>
		/// Same selection as getUniqueValueTypeDataCellContext but comparing scaling factors; e.g.
		/// factors 3, 3, 3 return the first member's cell and 3, 3, 0 return null.
		/// </summary>
		public virtual IQvDataCell getUniqueScalingFactorDataCellContext()
		{
			int structureCount = this.queryView.countStructures();
			if (structureCount == 0)
			{
				return this.getUniqueDataCellContext();
			}
			if (structureCount == 1)
			{
				IQvStructureContext structureContext = this.getStructureContext(this.queryView.getStructure(0));
				if (structureContext != null && !structureContext.isAllMembers())
				{
					return this.getUniqueDataCellContext();
				}
				List members = ((IInfoObjectMemberAccessor)this.getQueryView().getStructure(0)).getMembers();
				IQvDataCell[] array = new IQvDataCell[members.size()];
				for (int i = 0; i < members.size(); i++)
				{
					IQvStructureMember structureMember = (IQvStructureMember)members.get(i);
					array[i] = this.getQueryView().getDataCell(structureMember);
				}
				int unique = 1;
				int scalingFactor = 0;
				for (int j = 0; j < array.Length; j++)
				{
					IQvDataCell qvDataCell = array[j];
					if (j > 0 && scalingFactor != qvDataCell.getScalingFactor())
					{
						unique = 0;
						break;
					}
					scalingFactor = qvDataCell.getScalingFactor();
				}
				if (unique != 0 && array.Length > 0)
				{
					return array[0];
				}
				return null;
			}
			else
			{
				if (structureCount == 2)
				{
					return this.getUniqueDataCellContext();
				}
				return null;
			}
		}

		/// <summary>
		/// With no structures this asks the query view for its data cell directly, not through the
		/// cache; with one structure the context is not consulted. Null cells are skipped in the
		/// comparison, yet array[0] is returned even if it is null.
		/// </summary>
		public virtual IQvDataCell getUniqueSignDataCellContext()
		{
			int structureCount = this.queryView.countStructures();
			if (structureCount == 0)
			{
				return this.getQueryView().getDataCell();
			}
			if (structureCount == 1)
			{
				List members = ((IInfoObjectMemberAccessor)this.getQueryView().getStructure(0)).getMembers();
				IQvDataCell[] array = new IQvDataCell[members.size()];
				for (int i = 0; i < members.size(); i++)
				{
					IQvStructureMember structureMember = (IQvStructureMember)members.get(i);
					array[i] = this.getQueryView().getDataCell(structureMember);
				}
				int unique = 1;
				int signReversal = 0;
				for (int j = 0; j < array.Length; j++)
				{
					IQvDataCell qvDataCell = array[j];
					if (qvDataCell != null)
					{
						if (j > 0 && signReversal != (qvDataCell.hasSignReversal() ? 1 : 0))
						{
							unique = 0;
							break;
						}
						signReversal = (qvDataCell.hasSignReversal() ? 1 : 0);
					}
				}
				if (unique != 0 && array.Length > 0)
				{
					return array[0];
				}
				return null;
			}
			else
			{
				if (structureCount == 2)
				{
					return this.getUniqueDataCellContext();
				}
				return null;
			}
		}

		/// <summary>
		/// A selection event sends any progress back to 2, so selection state and list geometry are
		/// checked again; an axis-characteristics event sends a full pass back to 1, so list
		/// geometry is rechecked. Any other event, such as list changes from the thresholds or
		/// characteristic contexts, goes to setChanged.
		/// </summary>
		public virtual void onEvent(IEvent @event)
		{
			object sourceObject = @event.getSourceObject();
			if (sourceObject is ISelection)
			{
				if (this.checkState >= 1)
				{
					this.checkState = 2;
				}
			}
			else if (sourceObject is IQvAxisCharacteristicsInternal)
			{
				if (this.checkState >= 3)
				{
					this.checkState = 1;
				}
			}
			else
			{
				this.setChanged();
			}
		}

		public virtual QvExceptionConstants.AxisToApplyAlertLevels getAxisToApplyAlertLevels()
		{
			return this.targetAxis;
		}

		/// <summary>
		/// Raises its event only when the axis actually changes.
		/// </summary>
		public virtual void setAxisToApplyAlertLevels(QvExceptionConstants.AxisToApplyAlertLevels axisToApply)
		{
			if (this.fromQueryDesign)
			{
				throw new BicsBaseRuntimeException("UnsupportedOperation");
			}
			if ((object)axisToApply != (object)this.targetAxis)
			{
				this.targetAxis = axisToApply;
				this.raiseEvent(EVENT_SET_AXIS_TO_APPLY_ALERT_LEVELS, axisToApply);
			}
		}

		/// <summary>
		/// Stores the flag and raises its event even when the value is unchanged.
		/// </summary>
		public virtual void setApplyAlertLevelToDataCells(bool apply)
		{
			int applyToCells = apply ? 1 : 0;
			if (this.fromQueryDesign)
			{
				throw new BicsBaseRuntimeException("UnsupportedOperation");
			}
			this.applyToDataCells = (applyToCells != 0);
			this.raiseEvent(EVENT_APPLY_ALERT_LEVEL_TO_DATA_CELLS, Boolean.valueOf(applyToCells != 0));
		}

		public virtual bool hasAlternativeName()
		{
			return false;
		}

		public virtual string getAlternativeName()
		{
			return null;
		}

		public virtual string[] getCustomParameterNamespaces()
		{
			if (this.customParamterContainer == null)
			{
				return new string[0];
			}
			return this.customParamterContainer.getCustomParameterNamespaces();
		}

		public virtual IParameterList getCustomParameters(string @namespace)
		{
			if (this.customParamterContainer == null)
			{
				return ParameterFactory.createParameterList();
			}
			return this.customParamterContainer.getCustomParameters(@namespace);
		}

		public virtual Map getCustomParameters()
		{
			if (this.customParamterContainer == null)
			{
				return null;
			}
			return this.customParamterContainer.getCustomParameters();
		}

		public virtual ICustomParameterContainerBase getCustomParameterContainer()
		{
			return this.customParamterContainer;
		}

		/// <summary>
		/// Stores a copy of parameterList, so later changes by the caller do not reach this rule,
		/// and creates the container on first use.
		/// </summary>
		public virtual void setCustomParameters(string @namespace, IParameterList parameterList)
		{
			if (this.customParamterContainer == null)
			{
				this.customParamterContainer = new CustomParameterContainer();
			}
			this.customParamterContainer.setCustomParameters(@namespace, parameterList.copy());
			this.raiseEvent(EventTypes.CUSTOM_PARAMETERS_CHANGED, (object)this);
		}

		/// <summary>
		/// One GMT calendar per rule, created on first use and then reused.
		/// </summary>
		public virtual Calendar getGMTCalendar()
		{
			if (this.calendar == null)
			{
				this.calendar = Calendar.getInstance(TimeZone.getTimeZone("GMT"));
			}
			return this.calendar;
		}

		/// <summary>
		/// Serialization is delegated to a serializer created for this rule's session anchor, with
		/// mode passed through unchanged.
		/// </summary>
		public virtual void writeStateIntoDom(IDomWriter domWriter, long mode)
		{
			IStateDomSerializer stateDomSerializer = (IStateDomSerializer)IStateDomSerializer.FACTORY.instantiateObject(this.getSessionAnchor());
			stateDomSerializer.serializeQvException(this, domWriter, mode);
		}

		public virtual void setFromQueryDesign()
		{
			this.fromQueryDesign = true;
		}

		public override string ToString()
		{
			return StateDomConverterServices.getString((IStateDomWriter)this, 5L);
		}

		/// <summary>
		/// Explicit IContext member that forwards to the public getSelector.
		/// </summary>
		ISelector IContext.getSelector()
		{
			return this.getSelector();
		}
	}
}
