/*
 * Models one condition of a query view: a list of data-cell conditions plus a drill context,
 * per-characteristic hierarchy level or leaf restrictions, a flag to ignore null values and custom
 * parameters, and it raises STATE_CHANGED events when these change. Instances come from create,
 * which gets the object from the session's object factory and then calls setup to attach the query
 * view and name. getSessionAnchor and the capability checks read through that query view, so setup
 * must run first. A condition marked by setFromQueryDesign refuses edits to its text, drill
 * context and new data-cell conditions, and its lists come back locked. Bound provider conditions
 * decide when the state moves to ACTIVE, and setDefaultResultSetSorting derives sort directions
 * from top and bottom operators.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition
{
	using System;
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using ikvm.runtime;
	using global::dramevel.ip.bi.bics.dataaccess.@base;
	using global::dramevel.ip.bi.bics.dataaccess.@base.constants;
	using static global::dramevel.ip.bi.bics.dataaccess.@base.constants.Condition;
	using static global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting;
	using global::dramevel.ip.bi.bics.dataaccess.@base.impl;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.selector;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
	using global::dramevel.ip.bi.bics.dataaccess.provider.queryview;
	using global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
	using global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition;
	using global::dramevel.ip.bi.bics.exceptions;
	using global::dramevel.ip.bi.@base.application.@base;
	using global::dramevel.ip.bi.@base.application.@base.impl;
	using global::dramevel.ip.bi.@base.@event;
	using global::dramevel.ip.bi.@base.parameter;
	using global::dramevel.ip.bi.@base.service.objectfactory;
	using global::dramevel.ip.bi.@base.service.session;
	using global::dramevel.ip.bi.@base.service.xml;
	using Throwable = java.lang.Throwable;
	using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;

	/// <summary>
	/// Implementation of <code>IQvCondition</code>.
	/// </summary>
	/// <seealso cref= dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvCondition </seealso>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.IQvConditionInternal", "dramevel.ip.bi.base.service.xml.IStateDomWriter" })]
	public class QvCondition : EventSource, IQvConditionInternal, dramevel.ip.bi.@base.service.xml.IStateDomWriter
	{
		// Activation flag set through setActive; it is kept apart from conditionState, which
		// checkConditionStateAfterResultSetAccess moves to ACTIVE when a provider condition
		// reports it was applied.
		private bool active;

		/// <summary>
		/// Determines whether this condition has been retrieved from the query design.
		/// </summary>
		internal bool fromQueryDesign;

		// Created lazily by getDataCellConditions; while it is still null, hasValidTerms and
		// removeInvalidTerms treat the condition as having no terms.
		private QvDataCellConditionList dataCellConditions;

		// Starts INACTIVE; checkConditionStateAfterResultSetAccess can raise it to ACTIVE and
		// setActive(false) resets it to INACTIVE.
		private ConditionState conditionState;

		// Null until setDrillContext is called; setDefaultResultSetSorting changes nothing for a
		// null context.
		private DrillContext drillContext;

		// Characteristics used when the drill context is CHARACTERISTICS; created lazily by
		// getDrillContextCharacteristics for this condition's session anchor.
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;")]

		private IModifiableListBase drillContextCharacteristics;

		// Changed only through setIgnoringNullValuesActive and setIgnoringNullValuesInActive.
		private bool ignoreNullValues;

		// Set by setup and dereferenced without a null check by getSessionAnchor and the
		// capability and sorting methods.
		private IQueryViewInternal queryView;

		private string name;

		private string text;

		// Provider-side conditions bound to this condition; emptied by
		// resetProviderConditionBindings and scanned by checkConditionStateAfterResultSetAccess.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/condition/IProviderQvCondition;>;")]

		private java.util.List providerConditions;

		// Created on the first setCustomParameters call; while it is null, the getters return an
		// empty array, a new empty parameter list or null.
		private CustomParameterContainer customParamterContainer;

		// Maps a characteristic to the number of the level it is restricted to; when the setters
		// add an entry here they remove the characteristic from characteristicLeafRestriction, and
		// the reverse also holds.
		[Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;Ljava/lang/Integer;>;")]

		private java.util.Map characteristicLevelRestriction;

		// Characteristics restricted to hierarchy leaves; the list is created on the first leaf
		// restriction.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;")]

		private java.util.List characteristicLeafRestriction;

		// Sets only defaults; queryView and name stay null until setup, which create calls
		// immediately.
		public  QvCondition()
		{
			fromQueryDesign = false;
			conditionState = ConditionState.INACTIVE;
			ignoreNullValues = false;
		}

		[LineNumberTable(51)]
		public static IQvConditionInternal create(IQueryViewInternal queryView, string name)
		{
			// The object is instantiated through ObjectFactoryService for the query view's session
			// anchor and cast to IQvConditionInternal before the query view and name are attached.
			IQvConditionInternal iQvConditionInternal = (IQvConditionInternal)ObjectFactoryService.getInstance().instantiateObject(queryView.getSessionAnchor(), ikvm.runtime.Util.getClassFromTypeHandle(typeof(QvCondition).TypeHandle));

			iQvConditionInternal.setup(queryView, name);
			return iQvConditionInternal;
		}

		// Raises no event and resets no other state, so calling it again only rebinds the query
		// view and name.
		public virtual void setup(IQueryViewInternal queryView, string name)
		{
			this.queryView = queryView;
			this.name = name;
		}

		/// <exception cref="BicsBaseRuntimeException"></exception>
		[LineNumberTable(160)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IQvDataCellCondition createDataCellCondition()
		{
			// A condition from the query design cannot get new terms; the exception is thrown
			// before anything is created.
			if (fromQueryDesign)
			{
				BicsBaseRuntimeException.dky();
				throw Throwable.__unmap(new BicsBaseRuntimeException("UnsupportedOperation"));
			}
			return new QvDataCellCondition(this);
		}

		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/condition/IQvDataCellCondition;>;")]
		[LineNumberTable(160)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IModifiableList getDataCellConditions()
		{
			// On first access the list is created and this condition registers as its state-change
			// listener; onEvent then re-raises STATE_CHANGED while the condition is active.
			if (dataCellConditions == null)
			{
				dataCellConditions = new QvDataCellConditionList(this);
				dataCellConditions.registerListObjectStateChangedListener(this);
			}
			// Locking is applied on every call, so a list that was created before
			// setFromQueryDesign is still locked when fetched afterwards.
			if (fromQueryDesign)
			{
				dataCellConditions.setLocked(true);
			}
			return dataCellConditions;
		}

		[LineNumberTable(153)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ConditionState getState()
		{
			return conditionState;
		}

		[LineNumberTable(147)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasValidTerms()
		{
			// A list that was never created counts as having no terms, just like an empty one.
			if (dataCellConditions != null && dataCellConditions.size() > 0)
			{
				return true;
			}
			return false;
		}

		[LineNumberTable(169)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual DrillContext getDrillContext()
		{
			return drillContext;
		}

		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;")]
		[LineNumberTable(131)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IModifiableList getDrillContextCharacteristics()
		{
			if (drillContextCharacteristics == null)
			{
				drillContextCharacteristics = UniqueModifiableList.createUniqueModifiableList(getSessionAnchor(), 0);
			}
			if (fromQueryDesign)
			{
				drillContextCharacteristics.setLocked(true);
			}
			return drillContextCharacteristics;
		}

		[LineNumberTable(120)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override ISessionAnchor getSessionAnchor()
		{
			// Reads through queryView, so any caller that needs the session anchor, such as
			// getDrillContextCharacteristics or writeStateIntoDom, depends on setup having run.
			return queryView.getSessionAnchor();
		}

		[LineNumberTable(new byte[] { 161, 158, 159, 1, 139, 123, 108, 204 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setDefaultSorting(IQvCharacteristic characteristic, IQvDataCell dataCell, Direction direction)
		{
			// Sorting is set only for a drillable characteristic that is not a structure, sits on
			// a drill axis and has no active hierarchy; in every other case the call changes
			// nothing.
			if (characteristic.supportsDrillDown() && characteristic.getAxis().getAxisName().isDrillAxis() && !(characteristic is IQvStructure) && (!characteristic.isHierarchyAssigned() || !characteristic.getHierarchy().isActive()))
			{
				characteristic.getResultSetSorting().setDirection(direction);
				characteristic.getResultSetSorting().setSortByDataCell(dataCell);
			}
		}

		[LineNumberTable(new byte[]
		{
			162, 78, 123, 226, 69, 150, 113, 194,
			113
		})]
		public virtual bool supportsHierarchyLevelRestriction(IQvCharacteristic characteristic)
		{
			// Without an active hierarchy no level restriction is possible, and the provider is
			// then not asked.
			if (!characteristic.isHierarchyAssigned() || !characteristic.getHierarchy().isActive())
			{
				return false;
			}
			// A provider condition is created here only to probe support and is not bound to this
			// condition; the cast assumes the provider object implements
			// IProviderQvConditionSupport.
			IProviderQvCondition providerQvCondition = ((IProviderQvConditionSupport)queryView.getProviderObject()).createCondition();
			if (providerQvCondition == null || !((object)providerQvCondition is IProviderQvConditionLevelRestrictionSupport))
			{
				return false;
			}
			IProviderQvCharacteristic characteristic2 = (IProviderQvCharacteristic)((IObjectProviderAccess)characteristic).getProviderObject();
			return ((IProviderQvConditionLevelRestrictionSupport)providerQvCondition).supportsHierarchyLevelRestriction(characteristic2);
		}

		[LineNumberTable(new byte[]
		{
			161, 240, 118, 162, 114
		})]
		public virtual ILevel getHierarchyLevelRestriction(IQvCharacteristic characteristic)
		{
			// Returns null when no map exists or no hierarchy is assigned, even if an entry for
			// the characteristic is stored.
			if (characteristicLevelRestriction == null || !characteristic.isHierarchyAssigned())
			{
				return null;
			}
			java.lang.Integer integer = (java.lang.Integer)characteristicLevelRestriction.get(characteristic);
			// The stored number is resolved against the characteristic's current hierarchy; for
			// example, a stored 2 yields getHierarchy().getLevel(2).
			return integer == null ? null : characteristic.getHierarchy().getLevel(integer.intValue());
		}

		[LineNumberTable(new byte[] { 161, 253, 118, 130 })]
		public virtual bool isHierarchyRestrictedToLeafs(IQvCharacteristic characteristic)
		{
			// Returns false when no list exists or no hierarchy is assigned, even if the
			// characteristic is in the list.
			if (characteristicLeafRestriction == null || !characteristic.isHierarchyAssigned())
			{
				return false;
			}
			return characteristicLeafRestriction.contains(characteristic);
		}

		public virtual bool isChangeable()
		{
			// Only conditions taken from the query design are unchangeable.
			if (fromQueryDesign)
			{
				return false;
			}
			return true;
		}

		public virtual bool isActive()
		{
			return active;
		}

		[LineNumberTable(new byte[]
		{
			159, 96, 99, 118, 130, 108, 135, 107,
			171, 171
		})]
		public virtual void setActive(bool active)
		{
			// A query-design condition with no data-cell conditions cannot be switched on; for
			// example, setActive(true) on it leaves it inactive.
			int activate = active ? 1 : 0;
			if (!isChangeable() && !hasValidTerms())
			{
				activate = 0;
			}
			// The event fires only when the flag actually changes; switching off also resets the
			// state to INACTIVE before the event is raised.
			if (this.active != (activate != 0))
			{
				this.active = (activate != 0);
				if (!this.active)
				{
					setState(ConditionState.INACTIVE);
				}
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		public virtual void setState(ConditionState state)
		{
			// Raises no event, unlike the other setters.
			conditionState = state;
		}

		/// <exception cref="BicsBaseRuntimeException"></exception>
		[LineNumberTable(160)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setDrillContext(DrillContext drillContext)
		{
			// Query-design conditions keep their drill context; the exception is thrown before
			// anything changes.
			if (fromQueryDesign)
			{
				BicsBaseRuntimeException.dky();
				throw Throwable.__unmap(new BicsBaseRuntimeException("UnsupportedOperation"));
			}
			// Compares by reference, so setting the same context again raises no event.
			if (this.drillContext != drillContext)
			{
				this.drillContext = drillContext;
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		[LineNumberTable(new byte[] { 106, 130, 107, 102, 172, 101, 140, 139, 232, 59, 232, 73, 101, 114, 2, 232, 69 })]
		public virtual bool removeInvalidTerms()
		{
			// Terms without a data cell are collected first and removed after the iteration, so
			// the list is not changed while its iterator is in use; the result is true if at least
			// one term was removed.
			int removed = 0;
			if (dataCellConditions != null)
			{
				java.util.Stack stack = new java.util.Stack();
				java.util.Iterator iterator = dataCellConditions.iterator();
				while (iterator.hasNext())
				{
					IQvDataCellCondition iQvDataCellCondition = (IQvDataCellCondition)iterator.next();
					if (iQvDataCellCondition.getDataCell() == null)
					{
						stack.push(iQvDataCellCondition);
					}
				}
				while (!stack.empty())
				{
					dataCellConditions.remove(stack.pop());
					removed = 1;
				}
			}
			return removed != 0;
		}

		[LineNumberTable(new byte[] { 109, 172, 107 })]
		internal virtual int getCardinality()
		{
			// Only the CHARACTERISTICS context has a cardinality, namely the size of the
			// drill-context list; every other context, including null, gives 0.
			if (drillContext == DrillContext.CHARACTERISTICS)
			{
				return drillContextCharacteristics.size();
			}
			return 0;
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual IQueryViewInternal getQueryView()
		{
			return queryView;
		}

		// Returns the same object as getQueryView, typed as IQueryView.
		public virtual IQueryView getSelector()
		{
			return queryView;
		}

		public virtual string getText()
		{
			return text;
		}

		/// <exception cref="BicsBaseRuntimeException"></exception>
		[LineNumberTable(new byte[] { 160, 216, 107, 181, 103 })]
		public virtual void setText(string text)
		{
			// Query-design conditions keep their text; the exception is thrown before the field
			// changes.
			if (fromQueryDesign)
			{
				BicsBaseRuntimeException.dky();
				throw Throwable.__unmap(new BicsBaseRuntimeException("UnsupportedOperation"));
			}
			this.text = text;
		}

		[LineNumberTable(new byte[] { 160, 228, 107, 139 })]
		public virtual void resetProviderConditionBindings()
		{
			// Keeps the list object and only empties it; if nothing was ever bound, nothing
			// happens.
			if (providerConditions != null)
			{
				providerConditions.clear();
			}
		}

		[LineNumberTable(new byte[] { 160, 241, 107, 172, 109 })]
		public virtual void bindProviderCondition(IProviderQvCondition providerCondition)
		{
			// The list starts with capacity 5 and is not checked for duplicates, so binding the
			// same provider condition twice lists it twice.
			if (providerConditions == null)
			{
				providerConditions = new java.util.ArrayList(5);
			}
			providerConditions.add(providerCondition);
		}

		[LineNumberTable(new byte[]
		{
			161, 0, 190, 103, 146, 107, 139, 227,
			58, 232, 74
		})]
		public virtual void checkConditionStateAfterResultSetAccess()
		{
			// Only raises the state: the first bound provider condition that reports it was
			// applied sets ACTIVE and ends the scan, and if none was applied the state is left as
			// it was. For example, with three bound conditions where the second is applied, ACTIVE
			// is set after two checks.
			if (providerConditions != null)
			{
				int count;
				if ((count = providerConditions.size()) > 0)
				{
					for (int i = 0; i < count; i++)
					{
						IProviderQvCondition iProviderQvCondition = (IProviderQvCondition)providerConditions.get(i);
						if (iProviderQvCondition.isApplied())
						{
							setState(ConditionState.ACTIVE);
							break;
						}
					}
				}
			}
		}

		[LineNumberTable(new byte[] { 161, 21, 107, 139 })]
		public virtual void onEvent(IEvent @event)
		{
			// Forwards list changes as STATE_CHANGED only while the condition is active; the
			// incoming event itself is not inspected.
			if (isActive())
			{
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		[LineNumberTable(new byte[] { 161, 31, 118, 105 })]
		public virtual void writeStateIntoDom(IDomWriter domWriter, long mode)
		{
			// Serialization is handed to a serializer instantiated for the session anchor, which
			// receives this condition, the writer and the mode unchanged.
			IStateDomSerializer iStateDomSerializer = (IStateDomSerializer)IStateDomSerializer.FACTORY.instantiateObject(getSessionAnchor());
			iStateDomSerializer.serializeQvCondition(this, domWriter, mode);
		}

		[LineNumberTable(410)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// The text is built by StateDomConverterServices from this condition rather than from
			// its fields here.
			return (string)StateDomConverterServices.getString(this, 5L);
		}

		public virtual bool hasAlternativeName()
		{
			// This implementation never has an alternative name; getAlternativeName returns null
			// to match.
			return false;
		}

		public virtual string getAlternativeName()
		{
			return null;
		}

		[LineNumberTable(431)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isConsumerSortingRequired()
		{
			// Answered by the provider's condition capabilities, not stored on the condition.
			return queryView.getProviderObject().getCapabilities().getConditionCapabilities().isConsumerSortingRequired();
		}

		[LineNumberTable(new byte[]
		{
			161, 67, 135, 98, 130, 111, 142, 102,
			104, 114, 98, 165, 102, 104, 114, 98,
			229, 50, 233, 83, 108, 131, 127, 2,
			107, 103, 101, 135, 127, 7, 107, 103,
			101, 199, 103, 136, 108, 173, 101, 110,
			11, 201, 113, 173, 113, 112, 11, 204,
			113, 178, 112, 144, 108, 107, 229, 59,
			235, 72, 113, 178, 112, 144, 108, 107,
			229, 59, 235, 75
		})]
		public virtual void setDefaultResultSetSorting()
		{
			// getDataCellConditions creates the list if it is missing. Sorting is derived only
			// when every term shares one operator and one data cell; a mismatch in either nulls
			// that value and ends the scan. For example, two TOP_COUNT terms on one data cell
			// qualify, but TOP_COUNT with BOTTOM_SUM does not, and an empty list leaves both
			// values null.
			IModifiableList dataCellConditions = getDataCellConditions();
			NumberOperator numberOperator = null;
			IQvDataCell iQvDataCell = null;
			for (int i = 0; i < dataCellConditions.size(); i++)
			{
				IQvDataCellCondition iQvDataCellCondition = (IQvDataCellCondition)dataCellConditions.get(i);
				if (numberOperator == null)
				{
					numberOperator = iQvDataCellCondition.getOperator();
				}
				else if (numberOperator != iQvDataCellCondition.getOperator())
				{
					numberOperator = null;
					break;
				}
				if (iQvDataCell == null)
				{
					iQvDataCell = iQvDataCellCondition.getDataCell();
				}
				else if (iQvDataCell != iQvDataCellCondition.getDataCell())
				{
					iQvDataCell = null;
					break;
				}
			}
			if (numberOperator != null && iQvDataCell != null)
			{
				// Top operators sort descending and bottom operators ascending, and sign reversal
				// on the data cell flips either choice; any other operator leaves direction null,
				// so nothing is changed.
				Direction direction = null;
				if (numberOperator == ConditionOperator.TOP_COUNT || numberOperator == ConditionOperator.TOP_PERCENTAGE || numberOperator == ConditionOperator.TOP_SUM)
				{
					if (iQvDataCell.hasSignReversal())
					{
						direction = Direction.ASCENDING;
					}
					else
					{
						direction = Direction.DESCENDING;
					}
				}
				else if (numberOperator == ConditionOperator.BOTTOM_COUNT || numberOperator == ConditionOperator.BOTTOM_PERCENTAGE || numberOperator == ConditionOperator.BOTTOM_SUM)
				{
					if (iQvDataCell.hasSignReversal())
					{
						direction = Direction.DESCENDING;
					}
					else
					{
						direction = Direction.ASCENDING;
					}
				}
				if (direction != null)
				{
					DrillContext drillContext = getDrillContext();
					// CHARACTERISTICS sorts each chosen drill-context characteristic,
					// EACH_INDEPENDENT sorts every characteristic of the query view, and the two
					// DETAILS contexts sort only the last non-structure characteristic of the
					// columns or rows axis.
					if (drillContext == DrillContext.CHARACTERISTICS)
					{
						java.util.Iterator iterator = getDrillContextCharacteristics().iterator();
						while (iterator.hasNext())
						{
							IQvCharacteristic characteristic = (IQvCharacteristic)iterator.next();
							setDefaultSorting(characteristic, iQvDataCell, direction);
						}
					}
					else if (drillContext == DrillContext.EACH_INDEPENDENT)
					{
						IUnmodifiableList characteristicsExt = queryView.getCharacteristicsExt();
						int j = 0;
						for (int num = characteristicsExt.size(); j < num; j++)
						{
							IQvCharacteristic characteristic = (IQvCharacteristic)characteristicsExt.get(j);
							setDefaultSorting(characteristic, iQvDataCell, direction);
						}
					}
					else if (drillContext == DrillContext.DETAILS_ON_COLUMNS)
					{
						IRestrictedModifiableListBase characteristics = queryView.getColumnsAxis().getCharacteristics();
						// Scans from the end of the axis, skips structures and stops at the first
						// other characteristic; for example, with Country, Product and then a
						// structure, only Product is sorted.
						int num = characteristics.size() - 1;
						while (num >= 0)
						{
							IQvCharacteristic characteristic = (IQvCharacteristic)characteristics.get(num);
							if (!(characteristic is IQvStructure))
							{
								setDefaultSorting(characteristic, iQvDataCell, direction);
								break;
							}
							num--;
						}
					}
					else
					{
						// Any other context, including null, leaves sorting unchanged.
						if (drillContext != DrillContext.DETAILS_ON_ROWS)
						{
							return;
						}
						IRestrictedModifiableListBase characteristics = queryView.getRowsAxis().getCharacteristics();
						int num = characteristics.size() - 1;
						while (num >= 0)
						{
							IQvCharacteristic characteristic = (IQvCharacteristic)characteristics.get(num);
							if (!(characteristic is IQvStructure))
							{
								setDefaultSorting(characteristic, iQvDataCell, direction);
								break;
							}
							num--;
						}
					}
				}
			}
		}

		[HideFromJava]
		IQueryView IQvContext.getQueryView()
		{
			return getQueryView();
		}

		[LineNumberTable(175)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string[] getCustomParameterNamespaces()
		{
			// With no custom parameters set, an empty array is returned rather than null.
			if (customParamterContainer == null)
			{
				return new string[0];
			}
			return customParamterContainer.getCustomParameterNamespaces();
		}

		[LineNumberTable(186)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IParameterList getCustomParameters(string @namespace)
		{
			if (customParamterContainer == null)
			{
				// A new empty list is returned for any namespace while nothing has been set; it is
				// not stored, so changes to it do not reach this condition.
				return ParameterFactory.createParameterList();
			}
			return customParamterContainer.getCustomParameters(@namespace);
		}

		[Signature("()Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/parameter/IParameterList;>;")]
		[LineNumberTable(199)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.Map getCustomParameters()
		{
			if (customParamterContainer == null)
			{
				// Unlike the other getters, this returns null when nothing has been set.
				return null;
			}
			return customParamterContainer.getCustomParameters();
		}

		public virtual ICustomParameterContainerBase getCustomParameterContainer()
		{
			// Null until setCustomParameters has been called.
			return customParamterContainer;
		}

		[LineNumberTable(218)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setCustomParameters(string @namespace, IParameterList parameterList)
		{
			if (customParamterContainer == null)
			{
				customParamterContainer = new CustomParameterContainer();
			}
			// Stores parameterList.copy() under the namespace; the event carries this condition
			// and fires on every call, even when nothing changed.
			customParamterContainer.setCustomParameters(@namespace, parameterList.copy());
			raiseEvent(EventTypes.CUSTOM_PARAMETERS_CHANGED, this);
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;")]
		public virtual java.util.List getCharacteristicLeafRestriction()
		{
			// Returns the field itself, which is null if no leaf restriction was ever set.
			return characteristicLeafRestriction;
		}

		[Signature("()Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;Ljava/lang/Integer;>;")]
		public virtual java.util.Map getCharacteristicLevelRestriction()
		{
			return characteristicLevelRestriction;
		}

		[LineNumberTable(new byte[]
		{
			162, 18, 102, 107, 141, 101, 108, 109,
			113, 107, 171, 120, 124, 173, 107, 171,
			120, 124, 173, 139, 101, 171
		})]
		public virtual void setHierarchyLevelRestriction(IQvCharacteristic characteristic, ILevel level)
		{
			// A null level clears the restriction without an event; a non-null level needs
			// provider support and a level from this characteristic's own hierarchy, or
			// UnsupportedOperationException is thrown.
			if (level == null)
			{
				if (characteristicLevelRestriction != null)
				{
					characteristicLevelRestriction.remove(characteristic);
				}
			}
			else
			{
				if (!supportsHierarchyLevelRestriction(characteristic))
				{
					throw Throwable.__unmap(new java.lang.UnsupportedOperationException());
				}
				// Compares by reference against the level currently resolved, so setting the same
				// level again does nothing and raises no event.
				if (getHierarchyLevelRestriction(characteristic) != level)
				{
					if (level.getHierarchy().getCharacteristic() != characteristic)
					{
						throw Throwable.__unmap(new java.lang.UnsupportedOperationException());
					}
					if (characteristicLevelRestriction == null)
					{
						characteristicLevelRestriction = new java.util.HashMap();
					}
					// Only the level number is stored; getHierarchyLevelRestriction resolves it
					// back to a level.
					characteristicLevelRestriction.put(characteristic, new java.lang.Integer(level.getLevelNumber()));
					// A level restriction replaces any leaf restriction on the same
					// characteristic.
					if (characteristicLeafRestriction != null && characteristicLeafRestriction.contains(characteristic))
					{
						characteristicLeafRestriction.remove(characteristic);
					}
					raiseEvent(EventTypes.STATE_CHANGED);
				}
			}
		}

		[LineNumberTable(new byte[]
		{
			158, 229, 67, 102, 107, 141, 101, 108,
			108, 107, 171, 109, 124, 141, 107, 171,
			120, 124, 173, 139, 101, 171
		})]
		public virtual void setHierarchyLeafRestriction(IQvCharacteristic characteristic, bool restrictToLeaves)
		{
			// Clearing needs no support check and raises no event; setting needs the same provider
			// support as a level restriction.
			int leavesOnly = restrictToLeaves ? 1 : 0;
			if (leavesOnly == 0)
			{
				if (characteristicLeafRestriction != null)
				{
					characteristicLeafRestriction.remove(characteristic);
				}
			}
			else
			{
				if (!supportsHierarchyLevelRestriction(characteristic))
				{
					throw Throwable.__unmap(new java.lang.UnsupportedOperationException());
				}
				// Skipped when the characteristic is already restricted, so this method adds no
				// duplicates.
				if (!isHierarchyRestrictedToLeafs(characteristic))
				{
					if (characteristicLeafRestriction == null)
					{
						characteristicLeafRestriction = new java.util.ArrayList();
					}
					characteristicLeafRestriction.add(characteristic);
					// A leaf restriction replaces any level restriction on the same
					// characteristic.
					if (characteristicLevelRestriction != null && characteristicLevelRestriction.containsKey(characteristic))
					{
						characteristicLevelRestriction.remove(characteristic);
					}
					raiseEvent(EventTypes.STATE_CHANGED);
				}
			}
		}

		public virtual void setFromQueryDesign()
		{
			// This class offers no way to clear the flag; afterwards the guarded setters throw,
			// and the lists are locked when next fetched.
			fromQueryDesign = true;
		}

		[LineNumberTable(728)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool supportsIgnoreNullValues()
		{
			// Answered by the query view's capabilities, independent of ignoreNullValues.
			return queryView.getCapabilities().getConditionCapabilities().supportsIgnoreNullValues();
		}

		public virtual bool isIgnoringNullValues()
		{
			return ignoreNullValues;
		}

		[HideFromJava]
		ISelector IContext.getSelector()
		{
			return getSelector();
		}

		[LineNumberTable(new byte[] { 162, 112, 103, 107 })]
		public virtual void setIgnoringNullValuesActive()
		{
			// Raises STATE_CHANGED on every call, even when the flag is already set.
			ignoreNullValues = true;
			raiseEvent(EventTypes.STATE_CHANGED);
		}

		[LineNumberTable(new byte[] { 162, 118, 103, 107 })]
		public virtual void setIgnoringNullValuesInActive()
		{
			// Raises STATE_CHANGED on every call, even when the flag is already cleared.
			ignoreNullValues = false;
			raiseEvent(EventTypes.STATE_CHANGED);
		}
	}
}
