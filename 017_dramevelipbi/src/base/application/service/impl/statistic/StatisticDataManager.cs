/*
 * Exposes one row of query statistic data, read from an RFC structure, as a statistic event that
 * also carries its event number and the application step it belongs to. Every getter reads the
 * structure by field name on each call, so the object keeps no copies of the values. Each runtime
 * field is a double that is scaled by 1000 and rounded to a long, and getRuntime adds six of
 * these. ToString builds a one-line summary from these getters and leaves out empty names and zero
 * runtimes.
 */
using System;
using System.Runtime.CompilerServices;

using java;
using java.lang;

using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.util.builder.bi;

using IKVM.Attributes;

using ikvm.runtime;

namespace dramevel.ip.bi.@base.application.service.impl.statistic
{
	[Implements(new string[] { "dramevel.ip.bi.base.application.statistic.IStatisticDataManagerEvent" })]
	public class StatisticDataManager : java.lang.Object, dramevel.ip.bi.@base.application.statistic.IStatisticDataManagerEvent
	{
		// Structure the getters read by field name on every call; it is set once in the
		// constructor.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure data;

		// Position of this event, handed back unchanged by getEventNumber.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int index;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private BIStatisticStep step;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(157)]
		public virtual long getRuntime()
		{
			// Sums the six parts after each has been rounded, so the total can differ from
			// rounding the raw sum: six parts of 0.0004 each round to 0, giving a total of 0.
			return getPrepareRuntime() + getReadRuntime() + getSidRuntime() + getHierarchyRuntime() + getNavigationAttributeRuntime() + getPostprocessingRuntime();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(60)]
		public virtual string getInfoProviderName()
		{
			return data.getString("INFOPROV");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(68)]
		public virtual string getPartProviderName()
		{
			return data.getString("PARTPROV");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(76)]
		public virtual string getAggregateName()
		{
			return data.getString("AGGREGATE");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(92)]
		public virtual long getReadRuntime()
		{
			// Scales the raw value by 1000 and rounds half up, so 0.0125 becomes 12.5 and then 13;
			// the other runtime getters apply the same step to their own fields.
			return java.lang.Math.round((double)data.getDouble("TIMEREAD") * 1000.0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(108)]
		public virtual long getHierarchyRuntime()
		{
			return java.lang.Math.round((double)data.getDouble("TIMEHIERARCHY") * 1000.0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(100)]
		public virtual long getNavigationAttributeRuntime()
		{
			return java.lang.Math.round((double)data.getDouble("TIMENAVATTR") * 1000.0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(84)]
		public virtual long getPrepareRuntime()
		{
			return java.lang.Math.round((double)data.getDouble("TIMEDMPREP") * 1000.0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(124)]
		public virtual long getSidRuntime()
		{
			return java.lang.Math.round((double)data.getDouble("TIMESID") * 1000.0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(116)]
		public virtual long getPostprocessingRuntime()
		{
			return java.lang.Math.round((double)data.getDouble("TIMEDMPOST") * 1000.0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			171,
			104,
			103,
			103,
			103
		})]
		public StatisticDataManager(BIStatisticStep step, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure data, int index)
		{
			this.data = data;
			this.index = index;
			this.step = step;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(40)]
		public virtual int getHandle()
		{
			return data.getInt("HANDLEID");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			190,
			118,
			102,
			150
		})]
		public virtual StatisticHandleType getHandleType()
		{
			// Looks up a known handle type by its code first.
			StatisticHandleType handleType = StatisticHandleType.@get(data.getString("HANDLETP"));
			if ((object)handleType == null)
			{
				// An unknown code does not yield null; a remote handle type is built from the same
				// code instead.
				handleType = StatisticHandleType.createRemoteHandleType(data.getString("HANDLETP"));
			}
			return handleType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(new byte[]
		{
			82,
			127,
			16,
			119,
			124,
			151,
			124,
			151,
			109,
			159,
			2,
			109,
			159,
			2,
			109,
			159,
			2
		})]
		public override string ToString()
		{
			// The builder comes from the factory for this class and starts with the total runtime
			// followed by " ms".
			BiStringBuilder biStringBuilder = BiStringBuilderFactory.getNextAvailable(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(StatisticDataManager).TypeHandle), new StringBuilder(java.lang.String.valueOf(getRuntime())).append(" ms").ToString());
			biStringBuilder.append(": InfoProvider: ").append(getInfoProviderName());
			// Part provider and aggregate appear only when they are non-null and not empty.
			if (getPartProviderName() != null && java.lang.String.instancehelper_length(getPartProviderName()) > 0)
			{
				biStringBuilder.append(", PartProvider: ").append(getPartProviderName());
			}
			if (getAggregateName() != null && java.lang.String.instancehelper_length(getAggregateName()) > 0)
			{
				biStringBuilder.append(", Aggregate: ").append(getAggregateName());
			}
			// Only the read, hierarchy and navigation attribute times are listed, each only when
			// above zero; the prepare, SID and postprocessing times count only toward the total.
			if (getReadRuntime() > 0L)
			{
				biStringBuilder.append(", read: ").append(getReadRuntime()).append(" ms");
			}
			if (getHierarchyRuntime() > 0L)
			{
				biStringBuilder.append(", hierarchy: ").append(getHierarchyRuntime()).append(" ms");
			}
			if (getNavigationAttributeRuntime() > 0L)
			{
				biStringBuilder.append(", navAttributes:").append(getNavigationAttributeRuntime()).append(" ms");
			}
			// Ends the builder's use here; it is not touched after this call.
			return biStringBuilder.resolveAndRelease();
		}

		public virtual int getEventNumber()
		{
			return index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(173)]
		public virtual dramevel.ip.bi.@base.application.statistic.IStatisticApplicationStep getStep()
		{
			// Delegates to the step given at construction rather than storing the application step
			// itself.
			return step.getApplicationStep();
		}
	}
}
