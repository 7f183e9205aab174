/*
 * Holds one integer used ratio, set in the constructor and replaceable through reset. Neither the
 * constructor nor reset checks its range.
 */
using System;
using IKVM.Attributes;
using java.lang;

namespace dramevel.ip.bi.util.memory
{

	public class MemoryStats : java.lang.Object
	{
		[LineNumberTable(new byte[]
	{
		159, 149, 104, 103
	})]
		public MemoryStats(int usedRatio)
			: base()
		{
			this.usedRatio = usedRatio;
		}

		public virtual void reset(int usedRatio)
		{
			this.usedRatio = usedRatio;
		}

		public virtual int getRatio()
		{
			return this.usedRatio;
		}

		/// <summary>
		/// Overwritten as a whole by reset and returned unchanged by getRatio.
		/// </summary>
		private int usedRatio;
	}
}
