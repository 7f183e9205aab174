/*
 * Holds one threshold of a query-view exception: an operator, one or two bounds and an alert
 * level. It tests result cells against them and passes matches on to registered listeners. Bounds
 * and operator are stored in a base form that check compares against. When the exception is not
 * evaluated after calculations and its unique sign data-cell context reverses signs, the public
 * getters and setters negate the bounds, swap low and high, and reverse the operator. Each setter
 * of operator, bounds and alert level needs the owning exception to be changeable, and calls
 * setChanged on it only when a value really differs.
 */
using System;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception
{
	
	
	using NumberOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator;
	using AlertLevel = dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel;
	using StateDomConverterServices = dramevel.ip.bi.bics.dataaccess.@base.impl.StateDomConverterServices;
	using IQueryView = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;
	using IRsAxisTuple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;
	using IRsDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell;
	using IQvException = dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException;
	using IQvListener = dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvListener;
	using IQvThreshold = dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold;
	using IContext = dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext;
	using ISelector = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;
	using IStateDomSerializer = dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer;
	using BicsBaseRuntimeException = dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException;
	using IDomWriter = dramevel.ip.bi.@base.service.xml.IDomWriter;
	using IStateDomWriter = dramevel.ip.bi.@base.service.xml.IStateDomWriter;
	using Object = java.lang.Object;
	using String = java.lang.String;
	using Integer = java.lang.Integer;
	using Calendar = java.util.Calendar;
	using Date = java.util.Date;
	using HashMap = java.util.HashMap;
	using Iterator = java.util.Iterator;
	using Map = java.util.Map;
	using TimeZone = java.util.TimeZone;

	public partial class QvThreshold : Object, IQvThreshold, IStateDomWriter, IComparable
	{
		/// <summary>
		/// Single-value operators keep their one bound here; BETWEEN and NOT_BETWEEN use it as the
		/// lower bound. It is always in base form.
		/// </summary>
		private double low;
		private double high;
		private NumberOperator @operator;
		private AlertLevel alertLevel;
		/// <summary>
		/// Owning exception; it supplies the changeable flag, the evaluation mode, the sign context
		/// and the query view, and it is told of every change.
		/// </summary>
		private readonly QvException exception;
		private Date lowValueDate;
		private Date highValueDate;
		/// <summary>
		/// Created on the first register call; each listener is mapped to itself, so the map works
		/// as a set.
		/// </summary>
		private Map listener;
		private bool isDateInSync;

		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel getAlertLevel()
		{
			return alertLevel;
		}

		/// <summary>
		/// Hands the owning exception, this threshold and the cell to every registered listener;
		/// with none registered it does nothing. Calls follow hash map order, not registration
		/// order.
		/// </summary>
		public virtual void notifyListeners(IRsDataCell dataCell, IRsDataCell sourceDataCell)
		{
			if (listener != null)
			{
				Iterator iterator = listener.values().iterator();
				while (iterator.hasNext())
				{
					IQvListener qvListener = (IQvListener) iterator.next();
					qvListener.@event(exception, this, dataCell, sourceDataCell);
				}
			}
		}

		/// <summary>
		/// Same as the cell overload, but it reports an axis tuple instead of a cell.
		/// </summary>
		public virtual void notifyListeners(IRsAxisTuple tuple, IRsDataCell sourceDataCell)
		{
			if (listener != null)
			{
				Iterator iterator = listener.values().iterator();
				while (iterator.hasNext())
				{
					IQvListener qvListener = (IQvListener) iterator.next();
					qvListener.@event(exception, this, tuple, sourceDataCell);
				}
			}
		}

		/// <summary>
		/// Starts as EQUAL against 0 with NORMAL alert level. The fields are set directly, so
		/// creation needs no changeable exception and does not mark it changed.
		/// </summary>
		internal QvThreshold(QvException exception)
		{
			low = 0.0D;
			high = 0.0D;
			@operator = NumberOperator.EQUAL;
			alertLevel = AlertLevel.NORMAL;
			this.exception = exception;
		}

		public virtual NumberOperator getBaseOperator()
		{
			return @operator;
		}

		/// <summary>
		/// Under sign reversal the operator is stored reversed, so check can compare the provider's
		/// value unchanged; getOperator reverses the stored operator under the same condition.
		/// </summary>
		public virtual void setOperator(NumberOperator @operator)
		{
			if (exception.isEvaluatedAfterCalculations())
			{
				setBaseOperator(@operator);
			}
			else
			{
				if (exception.getUniqueSignDataCellContext() != null && exception.getUniqueSignDataCellContext().hasSignReversal())
				{
					setBaseOperator(@operator.getReverseOperator());
				}
				else
				{
					setBaseOperator(@operator);
				}
			}
		}

		public virtual NumberOperator getOperator()
		{
			if (exception.isEvaluatedAfterCalculations())
			{
				return getBaseOperator();
			}
			else
			{
				if (exception.getUniqueSignDataCellContext() != null && exception.getUniqueSignDataCellContext().hasSignReversal())
				{
					return getBaseOperator().getReverseOperator();
				}
				else
				{
					return getBaseOperator();
				}
			}
		}

		/// <summary>
		/// After calculations it returns the stored bound as it is. Otherwise the stored bound is
		/// converted, which only changes it under sign reversal.
		/// </summary>
		public virtual double getLowValue()
		{
			if (exception.isEvaluatedAfterCalculations())
			{
				if (getBaseOperator() == NumberOperator.BETWEEN || getBaseOperator() == NumberOperator.NOT_BETWEEN)
				{
					return getBaseLowValue();
				}
				else
				{
					return getBaseValue();
				}
			}
			else
			{
				if (exception.getUniqueSignDataCellContext() == null || !exception.getUniqueSignDataCellContext().hasSignReversal())
				{
					if (getBaseOperator() == NumberOperator.BETWEEN || getBaseOperator() == NumberOperator.NOT_BETWEEN)
					{
						return baseValueToValue(getBaseLowValue());
					}
					else
					{
						return baseValueToValue(getBaseValue());
					}
				}
				else
				{
					// Under reversal the displayed lower bound is the negated stored upper bound:
					// stored 10..20 shows as -20..-10.
					if (getBaseOperator() == NumberOperator.BETWEEN || getBaseOperator() == NumberOperator.NOT_BETWEEN)
					{
						return baseValueToValue(getBaseHighValue());
					}
					else
					{
						return baseValueToValue(getBaseValue());
					}
				}
			}
		}

		/// <summary>
		/// After calculations a single-value operator still throws, through getBaseHighValue, so
		/// both modes reject it.
		/// </summary>
		public virtual double getHighValue()
		{
			if (exception.isEvaluatedAfterCalculations())
			{
				return getBaseHighValue();
			}
			else
			{
				if (getBaseOperator() != NumberOperator.BETWEEN && getBaseOperator() != NumberOperator.NOT_BETWEEN)
				{
					throw new BicsBaseRuntimeException("UnsupportedOperation");
				}
				if (exception.getUniqueSignDataCellContext() == null || !exception.getUniqueSignDataCellContext().hasSignReversal())
				{
					return baseValueToValue(getBaseHighValue());
				}
				else
				{
					return baseValueToValue(getBaseLowValue());
				}
			}
		}

		/// <summary>
		/// For BETWEEN and NOT_BETWEEN this gives the displayed lower bound.
		/// </summary>
		public virtual double getValue()
		{
			return getLowValue();
		}

		/// <summary>
		/// Throws for single-value operators, whose only bound is read through getBaseValue
		/// instead.
		/// </summary>
		public virtual double getBaseLowValue()
		{
			if (@operator != NumberOperator.BETWEEN && @operator != NumberOperator.NOT_BETWEEN)
			{
				throw new BicsBaseRuntimeException("UnsupportedOperation");
			}
			return low;
		}

		public virtual double getBaseHighValue()
		{
			if (@operator != NumberOperator.BETWEEN && @operator != NumberOperator.NOT_BETWEEN)
			{
				throw new BicsBaseRuntimeException("UnsupportedOperation");
			}
			return high;
		}

		/// <summary>
		/// The reverse guard: only single-value operators may read low as their one value.
		/// </summary>
		public virtual double getBaseValue()
		{
			if (getBaseOperator() == NumberOperator.BETWEEN || getBaseOperator() == NumberOperator.NOT_BETWEEN)
			{
				throw new BicsBaseRuntimeException("UnsupportedOperation");
			}
			return low;
		}

		/// <summary>
		/// Whether the value of the cell meets this threshold. Thresholds evaluated after the
		/// calculations compare the value as calculated, the others the provider's value, as the
		/// stored bounds are kept in the same terms.
		/// </summary>
		internal virtual bool check(IRsDataCell dataCell)
		{
			dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException valueException = dataCell.getValueException();
			// IS_NULL is decided from the value exception alone, before the validity test, and
			// ignores both bounds.
			if (@operator == NumberOperator.IS_NULL)
			{
				return valueException == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL;
			}
			// A missing operator, or a cell whose value exception is not a valid value, never
			// matches.
			if (@operator == null || !valueException.isValidValue())
			{
				return false;
			}
			double value = exception.isEvaluatedAfterCalculations() ? dataCell.getValue() : dataCell.getBaseValue();
			if (@operator == NumberOperator.EQUAL)
			{
				return value == low;
			}
			if (@operator == NumberOperator.NOT_EQUAL)
			{
				return value != low;
			}
			if (@operator == NumberOperator.LESS_THAN)
			{
				return value < low;
			}
			if (@operator == NumberOperator.LESS_EQUAL)
			{
				return value <= low;
			}
			if (@operator == NumberOperator.GREATER_THAN)
			{
				return value > low;
			}
			if (@operator == NumberOperator.GREATER_EQUAL)
			{
				return value >= low;
			}
			// Inclusive at both ends. With 10..20, the values 10 and 20 match BETWEEN, while
			// NOT_BETWEEN matches only below 10 or above 20.
			if (@operator == NumberOperator.BETWEEN)
			{
				return low <= value && value <= high;
			}
			if (@operator == NumberOperator.NOT_BETWEEN)
			{
				return value < low || high < value;
			}
			// Any other operator matches nothing.
			return false;
		}

		/// <summary>
		/// Keeps the current upper bound and replaces only low.
		/// </summary>
		public virtual void setBaseValue(double value)
		{
			setBaseIntervall(value, high);
		}

		/// <summary>
		/// The single write path for both bounds; setBaseValue, setValue and setIntervall all end
		/// here.
		/// </summary>
		public virtual void setBaseIntervall(double lowValue, double highValue)
		{
			if (!exception.isChangeable())
			{
				throw new BicsBaseRuntimeException("UnsupportedOperation");
			}
			// Plain double comparison, so a NaN bound always counts as different and marks the
			// exception changed again.
			if (low != lowValue || high != highValue)
			{
				low = lowValue;
				high = highValue;
				exception.setChanged();
			}
		}

		public virtual void setValue(double value)
		{
			// With reversal, setValue(5) stores low as -5, which getLowValue shows as 5 again.
			setBaseValue(exception.isEvaluatedAfterCalculations() ? value : baseValueToValue(value));
		}

		/// <summary>
		/// Mirrors getLowValue and getHighValue: under sign reversal the bounds are stored swapped
		/// and negated.
		/// </summary>
		public virtual void setIntervall(double lowValue, double highValue)
		{
			// With reversal, setIntervall(-20, -10) stores low 10 and high 20, so getLowValue and
			// getHighValue return -20 and -10.
			if (!exception.isEvaluatedAfterCalculations() && exception.getUniqueSignDataCellContext() != null && exception.getUniqueSignDataCellContext().hasSignReversal())
			{
				setBaseIntervall(baseValueToValue(highValue), baseValueToValue(lowValue));
			}
			else
			{
				setBaseIntervall(lowValue, highValue);
			}
		}

		// Sign reversal negates the value; applied twice it gives the value back, so it maps in
		// both directions.
		private double baseValueToValue(double value)
		{
			// Looks only at the sign context, not the evaluation mode; callers skip it when the
			// exception is evaluated after calculations.
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell signContext = exception.getUniqueSignDataCellContext();
			return signContext != null && signContext.hasSignReversal() ? -value : value;
		}

		public virtual IQvException getException()
		{
			return exception;
		}

		public virtual void setBaseOperator(NumberOperator @operator)
		{
			if (!exception.isChangeable())
			{
				throw new BicsBaseRuntimeException("UnsupportedOperation");
			}
			// An unchanged operator leaves the exception unmarked.
			if (this.@operator != @operator)
			{
				this.@operator = @operator;
				exception.setChanged();
			}
		}

		/// <summary>
		/// Orders by alert level in reverse, so the threshold whose level compares greater sorts
		/// first. A null argument sorts before this one, and equal levels give 0 even for different
		/// thresholds.
		/// </summary>
		public virtual int compareTo(IQvThreshold o)
		{
			if (o == null)
			{
				return 1;
			}
			if (o == this)
			{
				return 0;
			}
			// The cast requires the argument to be a QvThreshold.
			int result = alertLevel.compareTo(((QvThreshold) o).getAlertLevel());
			if (result < 0)
			{
				return 1;
			}
			else
			{
				if (result > 0)
				{
					return -1;
				}
				else
				{
					return 0;
				}
			}
		}

		public virtual IQueryView getSelector()
		{
			return exception.getQueryView();
		}

		public virtual void setAlertLevel(AlertLevel alertLevel)
		{
			if (!exception.isChangeable())
			{
				throw new BicsBaseRuntimeException("UnsupportedOperation");
			}
			if (this.alertLevel != alertLevel)
			{
				this.alertLevel = alertLevel;
				exception.setChanged();
			}
		}

		/// <summary>
		/// Adding a new listener marks the exception changed; registering the same one again has no
		/// effect.
		/// </summary>
		public virtual void register(IQvListener listener)
		{
			if (this.listener == null)
			{
				this.listener = new HashMap();
			}
			if (!this.listener.containsKey(listener))
			{
				this.listener.put(listener, listener);
				exception.setChanged();
			}
		}

		/// <summary>
		/// Unlike register, removal does not mark the exception changed, and an unknown listener is
		/// ignored.
		/// </summary>
		public virtual void unregister(IQvListener listener)
		{
			if (this.listener != null)
			{
				this.listener.remove(listener);
			}
		}

		public virtual void writeStateIntoDom(IDomWriter domWriter, long mode)
		{
			// The serializer is created for the session anchor of the exception's selector and
			// does the actual writing.
			IStateDomSerializer serializer = (IStateDomSerializer) IStateDomSerializer.FACTORY.instantiateObject(getException().getSelector().getSessionAnchor());
			serializer.serializeQvThreshold(this, domWriter, mode);
		}

		public override string ToString()
		{
			// The text comes from the state DOM conversion of this threshold, not from its fields
			// directly.
			return StateDomConverterServices.getString(this, 5L);
		}

		public virtual IQueryView getQueryView()
		{
			return exception.getQueryView();
		}

		public virtual Date stringToDate(string value)
		{
			// Expects exactly eight characters: four for the year, then two each for month and
			// day. Null, any other length or all zeros gives null.
			if (value == null || String.instancehelper_length(value) != 8 || String.instancehelper_equals("00000000", value))
			{
				return null;
			}
			Calendar calendar = Calendar.getInstance(TimeZone.getTimeZone("GMT"));
			// Calendar months count from zero, hence the minus one. The fields are cleared first,
			// so the time of day is midnight.
			calendar.clear();
			// Non-digit characters make parseInt throw.
			calendar.set(Integer.parseInt(String.instancehelper_substring(value, 0, 4)), Integer.parseInt(String.instancehelper_substring(value, 4, 6)) - 1, Integer.parseInt(String.instancehelper_substring(value, 6, 8)));
			return calendar.getTime();
		}

		/// <summary>
		/// The cast throws for objects that are not thresholds.
		/// </summary>
		public virtual int compareTo(object o)
		{
			return compareTo((IQvThreshold) o);
		}

		int IComparable.CompareTo(object obj)
		{
			return compareTo(obj);
		}

		/// <summary>
		/// The context's selector is the exception's query view.
		/// </summary>
		ISelector IContext.getSelector()
		{
			return this.getSelector();
		}
	}

}
