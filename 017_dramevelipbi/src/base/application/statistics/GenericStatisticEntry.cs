/*
 * Keeps four per-entry event counters (set, get, remove and clean-up). Callers raise them through
 * the notify methods and read them back through the getters. getSize is a separate value that this
 * class fixes at 0.
 */
#pragma warning disable 109

namespace dramevel.ip.bi.@base.application.statistics
{
	public class GenericStatisticEntry : global::java.lang.Object
	{
		/// <summary>
		/// Starts at 1, not 0, so a newly constructed entry already counts one set. After one
		/// notifySet call, getCountSet returns 2.
		/// </summary>
		private int countSet = 1;

		private int countGet;

		private int countRemove;

		private int countCleanUp;

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 
			159, 184, 110
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void notifyCleanUp()
		{
			countCleanUp++;
		}

		public virtual int getCountSet()
		{
			return countSet;
		}

		public virtual int getCountGet()
		{
			return countGet;
		}

		public virtual int getCountRemove()
		{
			return countRemove;
		}

		/// <summary>
		/// Returns the clean-up counter. Only notifyCleanUp raises it.
		/// </summary>
		public virtual int getCleanUp()
		{
			return countCleanUp;
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 
			159, 172, 110
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void notifySet()
		{
			countSet++;
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 
			159, 176, 110
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void notifyGet()
		{
			countGet++;
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 
			159, 180, 110
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void notifyRemove()
		{
			countRemove++;
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 
			159, 145, 136, 7
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GenericStatisticEntry() : base()
		{
		}

		/// <summary>
		/// Always 0 in this class. Because the method is virtual, a subclass can report a real size
		/// instead.
		/// </summary>
		public virtual int getSize()
		{
			return 0;
		}
	}
}
