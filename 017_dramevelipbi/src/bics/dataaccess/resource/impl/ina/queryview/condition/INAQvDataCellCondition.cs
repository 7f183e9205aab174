/*
 * A condition on one data cell of a query view, holding a cell, a number operator and a single
 * comparison value. Each setter changes its field only when the new value differs, and then raises
 * STATE_CHANGED so listeners see the change. The data cell is checked against the owning query
 * view's cells, and the session anchor is taken from that view. Interval bounds are not supported:
 * only the low value is kept, and asking for a high value or setting an interval throws.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.condition
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvDataCellCondition" })]
	public class INAQvDataCellCondition : EventSource, IProviderQvDataCellCondition
	{
		
		// The query view is fixed here and is used later to check data cells and to reach the
		// session anchor.
		[LineNumberTable(new byte[] { 159, 171, 104, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal INAQvDataCellCondition(INAQueryView queryView)
		{
			this.queryView = queryView;
		}
		
		public virtual NumberOperator getOperator()
		{
			return this.@operator;
		}
		
		// The low value is the same single value that getValue returns, since no separate bound is
		// stored.
		public virtual double getLowValue()
		{
			return this.value;
		}
		
		[LineNumberTable(35)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override ISessionAnchor getSessionAnchor()
		{
			return this.queryView.getSessionAnchor();
		}
		
		[LineNumberTable(new byte[] { 159, 182, 108, 124, 103, 171 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setDataCell(IProviderQvDataCell dataCell)
		{
			// This is a reference comparison, so setting the current cell again raises no event.
			if (dataCell != this.dataCell)
			{
				// A null is accepted and clears the cell; a cell not in the view's data cells is
				// ignored without an event.
				if (dataCell == null || this.queryView.getDataCells().contains(dataCell))
				{
					this.dataCell = dataCell;
					base.raiseEvent(EventTypes.STATE_CHANGED);
				}
			}
		}
		
		public virtual IProviderQvDataCell getDataCell()
		{
			return this.dataCell;
		}
		
		[LineNumberTable(new byte[] { 5, 108, 103, 139 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setOperator(NumberOperator @operator)
		{
			// Operators are compared by reference, so only a different instance counts as a
			// change.
			if ((object)this.getOperator() != @operator)
			{
				this.@operator = @operator;
				base.raiseEvent(EventTypes.STATE_CHANGED);
			}
		}
		
		public virtual double getValue()
		{
			return this.value;
		}

		public virtual void setValue(double value)
		{
			// With NaN this comparison is always true, so setting NaN again raises another event.
			if (this.value != value)
			{
				this.value = value;
				base.raiseEvent(EventTypes.STATE_CHANGED);
			}
		}
		
		[LineNumberTable(81)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setIntervall(double lowValue, double highValue)
		{
			// Intervals are not supported, so any call throws, whatever bounds are given.
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		
		[LineNumberTable(91)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getHighValue()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private INAQueryView queryView;
		
		private IProviderQvDataCell dataCell;
		
		private NumberOperator @operator;
		
		private double value;
	}
}
