/*
 * Hands out string ids made of a fixed prefix and a per-instance counter, and keeps a list of
 * registered holders whose counters can be reset together. A fresh generator yields the prefix
 * followed by 0, then 1, and so on. resetCounters only reaches the registered holders and leaves
 * this generator's own counter where it is.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.@base.idgenerator.impl
{
	public class IdGenerator : java.lang.Object, IIdGenerator
	{
		private const string ID_PREFIX = "x";

		private int uniqueId;

		private readonly java.util.ArrayList holders;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IdGenerator()
		{
			this.uniqueId = 0;
			this.holders = new java.util.ArrayList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string createUniqueId()
		{
			BiStringBuilder builder = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(IdGenerator).TypeHandle));
			builder.append(ID_PREFIX);
			// Post-increment: the current value goes into the id and the counter then advances, so
			// each call on one instance gets a new number.
			builder.append(this.uniqueId++);
			return builder.resolveAndRelease();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addHolder(IdGeneratorHolder idGeneratorHolder)
		{
			this.holders.add(idGeneratorHolder);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void resetCounters()
		{
			java.util.Iterator iterator = ((java.util.AbstractList)this.holders).iterator();
			while (iterator.hasNext())
			{
				IIdGeneratorHolder holder = (IIdGeneratorHolder)iterator.next();
				// The list keeps duplicates, so a holder added twice is reset twice.
				holder.resetCounters();
			}
		}
	}
}
