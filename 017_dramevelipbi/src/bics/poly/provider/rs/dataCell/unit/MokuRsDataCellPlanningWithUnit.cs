/*
 * Pairs a planning data cell with a currency or unit, and passes every planning operation through
 * to that cell. Both are handed to the base class, which keeps the wrapped cell in the inherited
 * baseCell field. Each member casts that field back to the planning interface on every call and
 * returns, or forwards, the base cell's own result. So original values, locking, validation state,
 * planned value and the delete flag all live on the wrapped cell, and this wrapper holds no
 * planning state of its own.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.poly.api.resultSet;
using dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning;
using dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value;

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.unit
{
	[Implements(new string[]{"dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.IMokuRsDataCellPlanningWithUnit"})]
	[Signature("<T:Ljava/lang/Object;>Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/unit/MokuRsDataCellWithUnit<Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/IMokuRsDataCellPlanning<TT;>;>;Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/IMokuRsDataCellPlanningWithUnit<TT;>;")]
	public class MokuRsDataCellPlanningWithUnit : MokuRsDataCellWithUnit, IMokuRsDataCellPlanningWithUnit, IMokuRsDataCellPlanning , IMokuRsDataCell , IProviderRsDataCell , IProviderRsDataCellCurrencyUnitSupport, IPolyDataCell , IProviderRsDataCellDataEntrySupport , IProviderRsDataEntrySupport 
	{
		
		// Taking an IMokuRsDataCellPlanning here is what lets every cast of baseCell below succeed
		// for a cell built through this constructor.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/IMokuRsDataCellPlanning<TT;>;Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/unit/MokuRsCurrencyUnit;)V")]
		[LineNumberTable(new byte[]{159, 156, 104})]
public MokuRsDataCellPlanningWithUnit(IMokuRsDataCellPlanning baseCell, MokuRsCurrencyUnit unit) : base(baseCell, unit)
		{
		}

// Returns the wrapped cell typed as a planning cell, so callers can reach planning members without
// casting.
[Signature("()Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/IMokuRsDataCellPlanning<TT;>;")]
		[LineNumberTable((ushort) 19)]
public virtual IMokuRsDataCellPlanning getBaseCell()
		{
			return (IMokuRsDataCellPlanning) this.baseCell;
		}

		// The original value, date and time span come from the base cell unchanged; the unit here
		// does not convert them.
		[LineNumberTable((ushort) 24)]
[MethodImpl(MethodImplOptions.NoInlining)]
public virtual double getOriginalValue()
		{
			return ((IMokuRsDataCellPlanning) this.baseCell).getOriginalValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort) 29)]
public virtual Date getOriginalDate()
		{
			return ((IMokuRsDataCellPlanning) this.baseCell).getOriginalDate();
		}

		[LineNumberTable((ushort) 34)]
[MethodImpl(MethodImplOptions.NoInlining)]
public virtual long getOriginalTimeSpan()
		{
			return ((IMokuRsDataCellPlanning) this.baseCell).getOriginalTimeSpan();
		}

		// Date, string, long and double entry all go to the base cell's data-entry support; the unit held
		// here is not applied to the entered value.
		[LineNumberTable(new byte[]{159, 186, 113})]
[MethodImpl(MethodImplOptions.NoInlining)]
public virtual void setValue(Date newValue)
		{
			((IProviderRsDataCellDataEntrySupport) (IMokuRsDataCellPlanning) this.baseCell).setValue(newValue);
		}

		[LineNumberTable(new byte[]{159, 191, 113})]
[MethodImpl(MethodImplOptions.NoInlining)]
public virtual void setValue(string newValue)
		{
			((IProviderRsDataCellDataEntrySupport) (IMokuRsDataCellPlanning) this.baseCell).setValue(newValue);
		}

		// Like the other overloads, the base cell must also implement
		// IProviderRsDataCellDataEntrySupport, or the second cast throws InvalidCastException
		// before any value is set.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{4, 113})]
public virtual void setValue(long newValue)
		{
			((IProviderRsDataCellDataEntrySupport) (IMokuRsDataCellPlanning) this.baseCell).setValue(newValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
public virtual void setValue(double newValue)
		{
			((IProviderRsDataCellDataEntrySupport) (IMokuRsDataCellPlanning) this.baseCell).setValue(newValue);
		}

		// The revert happens on the base cell, so any wrapper around the same base cell sees the
		// reverted value.
		[LineNumberTable(new byte[]{9, 112})]
[MethodImpl(MethodImplOptions.NoInlining)]
public virtual void revertValue()
		{
			((IMokuRsDataCellPlanning) this.baseCell).revertValue();
		}

		// Locking support is whatever the base cell reports; this wrapper adds no lock of its own.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort) 64)]
public virtual bool supportsValueLocking()
		{
			return ((IMokuRsDataCellPlanning) this.baseCell).supportsValueLocking();
		}

		// The lock flag is stored on the base cell, and isValueLocked reads it back from there.
		[LineNumberTable(new byte[]{159, 125, 99, 113})]
[MethodImpl(MethodImplOptions.NoInlining)]
public virtual void setValueLock(bool @lock)
		{
			((IMokuRsDataCellPlanning) this.baseCell).setValueLock(@lock);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort) 74)]
public virtual bool isValueLocked()
		{
			return ((IMokuRsDataCellPlanning) this.baseCell).isValueLocked();
		}

		// Both the invalid flag and its messages come from the base cell's last value check;
		// resetValueCheck below clears that state on the base cell too.
		[LineNumberTable((ushort) 79)]
[MethodImpl(MethodImplOptions.NoInlining)]
public virtual bool hasInvalidValue()
		{
			return ((IMokuRsDataCellPlanning) this.baseCell).hasInvalidValue();
		}

		// The list's element type, IMessage, is recorded only in the attribute; the return type
		// itself is a raw java.util.List.
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/message/IMessage;>;")]
[MethodImpl(MethodImplOptions.NoInlining)]
[LineNumberTable((ushort) 84)]
public virtual List getInvalidValueMessages()
		{
			return ((IMokuRsDataCellPlanning) this.baseCell).getInvalidValueMessages();
		}

		// Whether entry is allowed is decided by the base cell, so the setValue overloads and this
		// check stay in step.
		[LineNumberTable((ushort) 89)]
[MethodImpl(MethodImplOptions.NoInlining)]
public virtual bool isDataEntryEnabled()
		{
			return ((IMokuRsDataCellPlanning) this.baseCell).isDataEntryEnabled();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{44, 112})]
public virtual void resetValueCheck()
		{
			((IMokuRsDataCellPlanning) this.baseCell).resetValueCheck();
		}

		// The planned value is generic in the same type T as the base cell, so a value taken from
		// one cell can be given to another cell of the same T.
		[LineNumberTable((ushort) 99)]
[Signature("()Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/value/MokuPlannedValue<TT;>;")]
[MethodImpl(MethodImplOptions.NoInlining)]
public virtual MokuPlannedValue getPlannedValue()
		{
			return ((IMokuRsDataCellPlanning) this.baseCell).getPlannedValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{54, 113})]
[Signature("(Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/value/MokuPlannedValue<TT;>;)V")]
public virtual void setPlannedValue(MokuPlannedValue plannedValue)
		{
			((IMokuRsDataCellPlanning) this.baseCell).setPlannedValue(plannedValue);
		}

		// Reports the base cell's state, so it reflects values entered through either this wrapper
		// or the base cell directly.
		[LineNumberTable((ushort) 109)]
[MethodImpl(MethodImplOptions.NoInlining)]
public virtual bool hasNewValue()
		{
			return ((IMokuRsDataCellPlanning) this.baseCell).hasNewValue();
		}

		// The delete flag is set on the base cell; isDeleteData reads it back from the same place.
		[LineNumberTable(new byte[]{159, 114, 131, 113})]
[MethodImpl(MethodImplOptions.NoInlining)]
public virtual void setDeleteData(bool deleteData)
		{
			((IMokuRsDataCellPlanning) this.baseCell).setDeleteData(deleteData);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort) 119)]
public virtual bool isDeleteData()
		{
			return ((IMokuRsDataCellPlanning) this.baseCell).isDeleteData();
		}
	}
}
