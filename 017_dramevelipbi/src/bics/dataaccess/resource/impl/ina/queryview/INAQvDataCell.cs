/*
 * Represents the data-cell side of a query-view structure member. Value, formatting, aggregation
 * and currency/unit questions are answered by delegating to the wrapped structure member. The cell
 * keeps its own state for detail calculation, calculation direction, exception aggregation mode
 * and exception aggregation characteristics. Each setter that really changes a value broadcasts
 * STATE_CHANGED through an event-source helper, which the constructor binds to the member's
 * session anchor. The cell also listens to its own lazily created characteristics list, so edits
 * to that list surface as STATE_CHANGED too. The value type and both lists are built on first
 * request and cached afterwards.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.@event.impl;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset;
using dramevel.ip.bi.bics.service.generic;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
	/// <summary>
	/// Selection and keyfigure queries report none here. List calculation is supported, and the
	/// event-source interfaces are all forwarded to one helper.
	/// </summary>
	public class INAQvDataCell : INAQvDataCellListCalculationSupport, IEventListener, IEventSourceBase, IEventSource, IProviderQvDataCell, IProviderQvDataCellDetails, IProviderStructureMemberDetails, IProviderQvDataCellBaseValueDetails, IProviderQvDataCellExceptionAggregationSupport
	{
		/// <summary>
		/// Most getters delegate to this member, and its info object supplies the session anchor
		/// and query view used throughout.
		/// </summary>
		private INAQvStructureMember structureMember;

		/// <summary>
		/// Cache for getBaseValueType; it stays null until the first read finds a non-null value
		/// type on the member.
		/// </summary>
		private ValueType valueType;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IEventSourceHelperBase eventSourceHelper;

		/// <summary>
		/// Filled once by getSupportedExceptionAggregationModes and locked after filling.
		/// </summary>
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;>;")]
		private IModifiableListBase supportedExceptionAggregations;

		/// <summary>
		/// Null until setExceptionAggregationMode is first called; getExceptionAggregationMode
		/// returns it unchanged, so it may return null.
		/// </summary>
		private DataCell.AggregationMode exceptionAggregation;

		/// <summary>
		/// Created on first access by getExceptionAggregationCharacteristics, with this cell
		/// registered as its LIST_CHANGED listener.
		/// </summary>
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
		private IModifiableList exceptionAggregationDimensions;

		private const int DEFAULT_SCALING_FACTOR = 0;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			27,
			108,
			130,
			107,
			144
		})]
		private bool isSameStructure(INAQvStructure a, IProviderQvStructure b)
		{
			// Walks the chain of blended structures starting at a. It returns true if b equals a
			// or any structure reached through getBlendedStructure, and false once the chain ends
			// in null. Example: a blends a2, which blends nothing; with b equal to a2 the second
			// call returns true.
			if (a.Equals(b))
			{
				return true;
			}
			INAQvStructure blendedStructure = a.getBlendedStructure();
			return (blendedStructure != null && this.isSameStructure(blendedStructure, b));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			90,
			109
		})]
		public virtual void raiseEvent(EventType eventType, object data)
		{
			eventSourceHelper.raiseEvent(eventType, data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			75,
			108,
			113,
			130
		})]
		public virtual bool supportsBaseValueCurrencyUnitAwareness()
		{
			// Currency and unit awareness both depend on the member having a semantic type; a null
			// or empty string counts as not aware.
			string semanticType = this.structureMember.getSemanticType();
			bool result;
			if (semanticType != null && !java.lang.String.instancehelper_isEmpty(semanticType))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			85,
			108
		})]
		public virtual void raiseEvent(EventType eventType)
		{
			this.eventSourceHelper.raiseEvent(eventType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
		[LineNumberTable(new byte[]
		{
			160,
			142,
			107,
			123,
			145
		})]
		public virtual IModifiableList getExceptionAggregationCharacteristics()
		{
			// The list is created and the listener registered only once, so later calls reuse the
			// same instance, and its changes reach onEvent.
			if (this.exceptionAggregationDimensions == null)
			{
				this.exceptionAggregationDimensions = ModifiableList.createModifiableList(this.structureMember.getInfoObject().getSessionAnchor());
				this.exceptionAggregationDimensions.registerEventListener(EventTypes.LIST_CHANGED, this);
			}
			return this.exceptionAggregationDimensions;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			12,
			232,
			45,
			231,
			69,
			231,
			79,
			103,
			108,
			109
		})]
		public INAQvDataCell(INAQvStructureMember structureMember)
		{
			// The event-source helper needs the member's session anchor, so the passed member must
			// already have an info object when the cell is constructed.
			this.structureMember = null;
			this.valueType = null;
			this.structureMember = structureMember;
			ISessionAnchor sessionAnchor = structureMember.getInfoObject().getSessionAnchor();
			this.eventSourceHelper = EventSourceHelperStandalone.createEventSourceHelper(sessionAnchor, this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			20,
			119,
			135
		})]
		public virtual IProviderQvStructureMember getStructureMember(IProviderQvStructure structure)
		{
			// Returns the wrapped member only when the given structure is the member's own
			// structure or one reached through its blending chain; otherwise returns null.
			if (this.isSameStructure(this.structureMember.getInfoObject(), structure))
			{
				return this.structureMember;
			}
			return null;
		}

		public virtual bool hasSelection()
		{
			return false;
		}

		public virtual IProviderSelection getSelection()
		{
			return null;
		}

		public virtual bool hasKeyfigure()
		{
			return false;
		}

		public virtual IProviderMetaObject getKeyfigure()
		{
			return null;
		}

		public virtual bool supportsBaseValueType()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			66,
			107,
			135,
			113
		})]
		public virtual ValueType getBaseValueType()
		{
			// The first non-null value fetched from the member is cached, and later calls return
			// it without asking the member again. A null result is not cached, so the member is
			// queried again on the next call.
			if (this.valueType != null)
			{
				return this.valueType;
			}
			this.valueType = this.structureMember.getValueType();
			return this.valueType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			84,
			108,
			103,
			140
		})]
		public override void setDetailCalculation(DataCell.DetailCalculation detailCalculation)
		{
			// The event fires only on a real change, so repeated sets with the same value stay
			// silent. The base setter runs first, so listeners already see the new value.
			if (this.getDetailCalculation() != detailCalculation)
			{
				base.setDetailCalculation(detailCalculation);
				this.raiseEvent(EventTypes.STATE_CHANGED, detailCalculation);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			92,
			108,
			103,
			140
		})]
		public override void setDetailCalculationDirection(DataCell.CalculationDirection calculationDirection)
		{
			// Same change-only rule as setDetailCalculation, compared against
			// getCalculationDirection.
			if (this.getCalculationDirection() != calculationDirection)
			{
				base.setDetailCalculationDirection(calculationDirection);
				this.raiseEvent(EventTypes.STATE_CHANGED, calculationDirection);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(150)]
		public virtual bool isBaseValueCurrencyAware()
		{
			// Currency and unit awareness use the same semantic-type check, so these two methods
			// always return the same answer.
			return this.supportsBaseValueCurrencyUnitAwareness();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(155)]
		public virtual bool isBaseValueUnitAware()
		{
			return this.supportsBaseValueCurrencyUnitAwareness();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(160)]
		public virtual int getDefaultDecimalPlaces()
		{
			// Decimal places come from the member's fractional digits.
			return this.structureMember.getFracDigits();
		}

		public virtual int getDefaultScalingFactor()
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(170)]
		public virtual DataCell.AggregationMode getAggregationMode()
		{
			return this.structureMember.getAggregationMode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(174)]
		public virtual INACurrencyUnitInfo getCurrencyUnitInformation()
		{
			return this.structureMember.getCurrencyUnitInformation();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(179)]
		public virtual EventRegistrationEnumeration getEventRegistrations()
		{
			return this.eventSourceHelper.getEventRegistrations();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			70,
			109
		})]
		public virtual void registerEventListener(EventType eventType, IEventListener listener)
		{
			this.eventSourceHelper.registerEventListener(eventType, listener);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			75,
			109
		})]
		public virtual void unregisterEventListener(EventType eventType, IEventListener listener)
		{
			this.eventSourceHelper.unregisterEventListener(eventType, listener);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			80,
			108
		})]
		public virtual void raiseEvent(IEvent @event)
		{
			this.eventSourceHelper.raiseEvent(@event);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			95,
			113,
			103,
			172,
			118,
			148
		})]
		public virtual bool supportsExceptionAggregation()
		{
			// True needs all three of these: the connection reports the exception-aggregation
			// server capability, the member is a formula, and detail calculation is NONE. Any
			// other combination yields false.
			INAQueryView queryView = this.structureMember.getInfoObject().getQueryView();
			IHttpConnection connection = queryView.getConnection();
			int supported = connection.supportsServerCapability(INAServerCapability.EXCEPTION_AGGREGATION_DIMS_AND_FORMULAS) ? 1 : 0;
			if (supported != 0 && this.structureMember is INAQvFormula)
			{
				if (this.getDetailCalculation() == DataCell.DetailCalculation.NONE)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;>;")]
		[LineNumberTable(new byte[]
		{
			160,
			108,
			107,
			123,
			113,
			113,
			113,
			113,
			113,
			113,
			113,
			113,
			113,
			145,
			172
		})]
		public virtual List getSupportedExceptionAggregationModes()
		{
			// The same ten modes are added in a fixed order, then the list is locked. Every later
			// call returns that same list instance.
			if (this.supportedExceptionAggregations == null)
			{
				this.supportedExceptionAggregations = ModifiableList.createModifiableList(this.structureMember.getInfoObject().getSessionAnchor());
				this.supportedExceptionAggregations.add(DataCell.AggregationMode.SUM);
				this.supportedExceptionAggregations.add(DataCell.AggregationMode.MAX);
				this.supportedExceptionAggregations.add(DataCell.AggregationMode.MIN);
				this.supportedExceptionAggregations.add(DataCell.AggregationMode.COUNT);
				this.supportedExceptionAggregations.add(DataCell.AggregationMode.COUNT_DISTINCT);
				this.supportedExceptionAggregations.add(DataCell.AggregationMode.AVERAGE);
				this.supportedExceptionAggregations.add(DataCell.AggregationMode.VARIANCE);
				this.supportedExceptionAggregations.add(DataCell.AggregationMode.DEVIATION);
				this.supportedExceptionAggregations.add(DataCell.AggregationMode.FIRST);
				this.supportedExceptionAggregations.add(DataCell.AggregationMode.LAST);
				this.supportedExceptionAggregations.setLocked(true);
			}
			return this.supportedExceptionAggregations;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			129,
			119,
			103,
			145
		})]
		public virtual void setExceptionAggregationMode(DataCell.AggregationMode exceptionAggregation)
		{
			// Because of the null check, the first call always raises an event, even when given
			// null. After that, an event fires only when the mode differs.
			if (this.exceptionAggregation == null || this.exceptionAggregation != exceptionAggregation)
			{
				this.exceptionAggregation = exceptionAggregation;
				this.raiseEvent(EventTypes.STATE_CHANGED, this.exceptionAggregation);
			}
		}

		public virtual DataCell.AggregationMode getExceptionAggregationMode()
		{
			return this.exceptionAggregation;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			151,
			112,
			139
		})]
		public virtual void onEvent(IEvent @event)
		{
			// Only LIST_CHANGED events, such as those from the characteristics list, become a
			// STATE_CHANGED without payload; other event types are ignored.
			if (@event.getType() == EventTypes.LIST_CHANGED)
			{
				this.raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		public override bool supportsListCalculation()
		{
			return true;
		}

		public virtual bool useDefaultDecimalPlaces()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[LineNumberTable(1)]
		[NameSig("getExceptionAggregationCharacteristics", "()Ljava.util.List;")]
		public virtual List getExceptionAggregationCharacteristicsList()
		{
			// Exposes the characteristics list under the plain List type.
			return this.getExceptionAggregationCharacteristics();
		}

		[HideFromJava]
		List IProviderQvDataCellExceptionAggregationSupport.getExceptionAggregationCharacteristics()
		{
			// Routes through the virtual bridge, so subclasses share the same lazily created list.
			return this.getExceptionAggregationCharacteristicsList();
		}
	}
}
