/*
 * Builds the statistic manager for an application: create calls the static gfb on StatisticManager
 * on each call, then returns a new StatisticManager wrapping the given application. Callers
 * receive it only as an IStatisticManagerBase.
 */
using System.Runtime.CompilerServices;

using java;
using java.lang;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.statistic.impl;

namespace dramevel.ip.bi.@base.application.statistic
{
	public class StatisticManagerFactory : Object
	{
		[IKVM.Attributes.LineNumberTable(12), MethodImpl(MethodImplOptions.NoInlining)]
		public StatisticManagerFactory()
		{
		}

		[IKVM.Attributes.LineNumberTable(20), Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final), MethodImpl(MethodImplOptions.NoInlining)]
		public static IStatisticManagerBase create(IApplication application)
		{
			dramevel.ip.bi.@base.application.statistic.impl.StatisticManager.gfb();
			return new StatisticManager(application);
		}
	}
}
