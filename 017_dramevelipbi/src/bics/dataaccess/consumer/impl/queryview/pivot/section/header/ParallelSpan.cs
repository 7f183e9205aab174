/*
 * Holds one mutable integer counting the remaining span; it starts at zero and changes only
 * through setRemainingSpan and reset.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.header
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IParallelSpan"
	})]
	public class ParallelSpan : java.lang.Object, IParallelSpan
	{
		private int m_remainingSpan;

		[LineNumberTable(new byte[]
		{
			159,
			159,
			104,
			102
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public ParallelSpan()
		{
			// reset is virtual, so a subclass override runs here before the subclass constructor
			// body has set its own fields.
			this.reset();
		}

		public virtual void reset()
		{
			this.m_remainingSpan = 0;
		}

		public virtual int getRemainingSpan()
		{
			return this.m_remainingSpan;
		}

		public virtual void setRemainingSpan(int remainingSpan)
		{
			// There is no range check, so negative values and any other value are stored as given.
			this.m_remainingSpan = remainingSpan;
		}
	}
}
