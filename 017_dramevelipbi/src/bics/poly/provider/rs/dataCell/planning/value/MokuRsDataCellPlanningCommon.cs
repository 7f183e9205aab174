/*
 * Wraps one planning data cell, holding its original value and, once needed, a planned value that
 * overrides it. Reads go through getObjValue, which returns the planned value only when it holds a
 * value or is locked, and the original otherwise. Writes and locking first call
 * ensurePlannedValueNotNull. That method looks up the cell in the last result set of the measure's
 * query view, searching sub result sets depth first, and stores any planned value it finds both
 * here and on the data cell. When nothing is found, writes are dropped silently.
 */
using System;
using IKVM.Attributes;
using java.util;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.poly.provider.rs;
using dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning;

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value
{
	[Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
	public class MokuRsDataCellPlanningCommon : java.lang.Object
	{
		[Signature("Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/IMokuRsDataCellPlanning<TT;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IMokuRsDataCellPlanning dataCell;
				[Signature("Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/value/MokuPlannedValue<TT;>;")]
		private MokuPlannedValue plannedValue;
		[Signature("TT;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private object original;

			[LineNumberTable(new byte[] { 159, 162, 104, 103, 103, 103})]
		[Signature("(Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/IMokuRsDataCellPlanning<TT;>;TT;Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/value/MokuPlannedValue<TT;>;)V")]
[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuRsDataCellPlanningCommon(IMokuRsDataCellPlanning dataCell, object value, MokuPlannedValue plannedValue)
		{
			this.dataCell = dataCell;
			this.plannedValue = plannedValue;
			original = value;
		}

			[LineNumberTable(40)]
	public virtual double getValue()
		{
			// Casts through Number, so either a Long or a Double value works, while a string or
			// date value fails the cast.
			return ((java.lang.Number) getObjValue()).doubleValue();
		}

			[LineNumberTable(44)]
	public virtual long getLong()
		{
			return ((java.lang.Long) getObjValue()).longValue();
		}

			[LineNumberTable(48)]
	public virtual string getString()
		{
			return (string) getObjValue();
		}

			[LineNumberTable(52)]
	public virtual Date getDate()
		{
			return (Date) getObjValue();
		}

			[LineNumberTable(new byte[] { 51, 108})]
	public virtual void setValue(long newValue)
		{
			setValueInternal(java.lang.Long.valueOf(newValue));
		}

	public virtual void setValue(double newValue)
		{
			setValueInternal(java.lang.Double.valueOf(newValue));
		}

			[LineNumberTable(new byte[] { 55, 103})]
	public virtual void setValue(string newValue)
		{
			setValueInternal(newValue);
		}

			[LineNumberTable(new byte[] { 59, 103})]
	public virtual void setValue(Date newValue)
		{
			setValueInternal(newValue);
		}

			[LineNumberTable(125)]
	public virtual bool hasNewValue()
		{
			MokuPlannedValue plannedValue = this.plannedValue;
			if(plannedValue != null)
				if(plannedValue.getValue() != null || plannedValue.isValueLocked())
					return true;
			return false;
		}

			/// <summary>
			/// Clears the planned value on the cell and this object's own reference.
			/// </summary>
			[LineNumberTable(new byte[] { 79, 108})]
	public virtual void revertValue()
		{
			plannedValue = null;
			// The data cell is cleared as well, so the next write or lock locates a fresh planned
			// value.
			dataCell.setPlannedValue(null);
		}

			[LineNumberTable(160)]
	public virtual double getOriginalValue()
		{
			// Unlike getValue, this requires the original to be a Double; a Long original fails
			// the cast.
			return ((java.lang.Double) original).doubleValue();
		}

			[LineNumberTable(164)]
	public virtual Date getOriginalDate()
		{
			return (Date) original;
		}

			[LineNumberTable(168)]
	public virtual long getOriginalTimeSpan()
		{
			return ((java.lang.Long) original).longValue();
		}

		public virtual bool supportsValueLocking()
		{
			return true;
		}

			[LineNumberTable(new byte[] { 159, 128, 67, 107, 140})]
	public virtual void setValueLock(bool @lock)
		{
			int lock2 = @lock ? 1 : 0;
			if (ensurePlannedValueNotNull())
			{
				// Locking creates the planned value if needed, so locking an untouched cell makes
				// hasNewValue return true.
				plannedValue.setValueLock(lock2 != 0);
			}
		}

			[LineNumberTable(137)]
	public virtual bool isValueLocked()
		{
			return (plannedValue != null) && plannedValue.isValueLocked();
		}

		public virtual bool hasInvalidValue()
		{
			return false;
		}

			[LineNumberTable(new byte[] { 95, 107, 147})]
	[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/message/IMessage;>;")]
public virtual List getInvalidValueMessages()
		{
			if (ensurePlannedValueNotNull())
			{
				return dataCell.getPlannedValue().getMessages();
			}
			// Without a locatable planned value, this returns an empty list rather than null.
			return new ArrayList(0);
		}

		public virtual bool isDataEntryEnabled()
		{
			return true;
		}

		public virtual void resetValueCheck()
		{
		}

		public virtual void setDeleteData(bool deleteData)
		{
		}

		internal virtual bool isDeleteData()
		{
			return false;
		}

			[LineNumberTable(36)]
	[Signature("()TT;")]
internal virtual object getObjValue()
		{
			if (!hasNewValue())
			{
				return original;
			}
			return plannedValue.getValue();
		}

			[LineNumberTable(new byte[] { 18, 107, 114, 145})]
	private bool ensurePlannedValueNotNull()
		{
			if (plannedValue == null)
			{
				// When the lookup fails, the data cell's planned value is also set to null and
				// false is returned.
				plannedValue = locatePlannedValue(getLastResultSet());
				dataCell.setPlannedValue(plannedValue);
			}
			if (plannedValue != null)
			{
				return true;
			}
			return false;
		}

			[LineNumberTable(27)]
internal virtual IMokuResultSet getLastResultSet()
		{
			return dataCell.getMeasure().getQueryView().getLastResultSet();
		}

			[LineNumberTable(new byte[] { 26, 104, 102, 171, 125, 104, 102, 226, 61, 232, 71})]
	[Signature("(Lcom/sap/ip/bi/bics/poly/provider/rs/IMokuResultSet;)Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/value/MokuPlannedValue<TT;>;")]
private MokuPlannedValue locatePlannedValue(IMokuResultSet resultSet)
		{
			java.lang.Integer paSet = locate(resultSet);
			if (paSet != null)
			{
				// The first result set that locates the cell wins, and its sub result sets are not
				// searched.
				return newDefaultPlannedValue(resultSet, paSet);
			}
			Iterator subResultSets = resultSet.getLastSubResultSets().iterator();
			while (subResultSets.hasNext())
			{
				IMokuResultSet paRs = (IMokuResultSet) subResultSets.next();
				// The search recurses depth first, so a match deep inside the first sub result set
				// beats one in a later sibling.
				MokuPlannedValue ppV = locatePlannedValue(paRs);
				if (ppV != null)
				{
					return ppV;
				}
			}
			return null;
		}

			[LineNumberTable(32)]
	public virtual java.lang.Integer locate(IMokuResultSet resultSet)
		{
			return resultSet.locateBaseDataCell(dataCell);
		}

			[LineNumberTable(new byte[] { 42, 127, 3})]
	[Signature("(Lcom/sap/ip/bi/bics/poly/provider/rs/IMokuResultSet;Ljava/lang/Integer;)Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/value/MokuPlannedValue<TT;>;")]
private MokuPlannedValue newDefaultPlannedValue(IMokuResultSet rs, java.lang.Integer i)
		{
			// On the path from ensurePlannedValueNotNull the field is still null here, so the new
			// value starts with an empty message list. Its value is null and unlocked, and X and Y
			// come from the located index.
			object messages = (plannedValue != null) ? (object) plannedValue.getMessages() : new ArrayList(0);
			return new MokuPlannedValue(rs, null, false, rs.getX(i.intValue()), rs.getY(i.intValue()), (List) messages);
		}

			[LineNumberTable(new byte[] { 12, 107, 140})]
	private void setValueInternal(object value)
		{
			if (ensurePlannedValueNotNull())
			{
				plannedValue.setValue(value);
			}
		}

			[LineNumberTable(113)]
	public virtual int getX()
		{
			// Requires a planned value; called while the field is null, it fails with a null
			// reference.
			return plannedValue.getX();
		}

			[LineNumberTable(117)]
	public virtual int getY()
		{
			return plannedValue.getY();
		}

			[LineNumberTable(121)]
	public virtual java.lang.Double getPlannedValue()
		{
			if (hasNewValue())
			{
				// Returns null when the value is locked but empty; a planned value that is not a
				// Double fails the cast.
				return (java.lang.Double) plannedValue.getValue();
			}
			return null;
		}
	}
}
