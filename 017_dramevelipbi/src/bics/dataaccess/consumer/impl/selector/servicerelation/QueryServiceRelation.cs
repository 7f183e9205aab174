/*
 * Keeps lists of query-to-service combinations for each system alias, using the inherited
 * queryServiceMapPerSystem map and currentSystemAlias. Reading and removing work on the list for
 * the current alias. getCombinationsByQueryName takes an alias as a parameter instead, and
 * resetQueryServiceRelations clears every alias at once. Nothing here adds maps or entries.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.servicerelation;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.servicerelation
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.selector.servicerelation.IQueryServiceRelation"
	})]
	public class QueryServiceRelation : QueryServiceRelationBase, IQueryServiceRelation, IService, ISessionBoundObject
	{
		[HideFromJava]
		IApplication IService.getApplication()
		{
			return this.getApplication();
		}

		[LineNumberTable(new byte[]
		{
			159,
			160,
			119,
			102,
			136
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/servicerelation/IQueryCdsServiceCombinations;>;")]
		public virtual java.util.List getQuerynameCdsServicesCombination()
		{
			// A QueryServiceMap is itself a list of IQueryCdsServiceCombinations, so the map is
			// returned directly as the result.
			QueryServiceMap queryServiceMap = (QueryServiceMap)this.queryServiceMapPerSystem.get(this.currentSystemAlias);
			if (queryServiceMap == null)
			{
				// The new empty list belongs to no alias, so anything a caller adds to it is not
				// stored.
				return new java.util.ArrayList();
			}
			// This is the stored map object, so changes the caller makes to it alter the relations
			// kept for this alias.
			return queryServiceMap;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			169,
			119,
			108,
			135
		})]
		public virtual void removeQueryServicename(string queryName)
		{
			// With no map for the current system alias, the lookup gives null and nothing is
			// removed.
			QueryServiceMap queryServiceMap = (QueryServiceMap)this.queryServiceMapPerSystem.get(this.currentSystemAlias);
			// The hasEntry check guards removeEntry, so an unknown query name leaves the map
			// untouched.
			if (queryServiceMap != null && queryServiceMap.hasEntry(queryName))
			{
				queryServiceMap.removeEntry(queryName);
			}
		}

		[LineNumberTable(new byte[]
		{
			159,
			177,
			107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void resetQueryServiceRelations()
		{
			// Drops the maps of every system alias, not only the current one.
			this.queryServiceMapPerSystem.clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			182,
			114,
			102,
			130,
			120,
			113,
			2,
			232,
			69
		})]
		public virtual IQueryCdsServiceCombinations getCombinationsByQueryName(string systemAlias, string queryName)
		{
			// Uses the given alias rather than currentSystemAlias, so other systems can be read
			// without switching.
			QueryServiceMap queryServiceMap = (QueryServiceMap)this.queryServiceMapPerSystem.get(systemAlias);
			if (queryServiceMap == null)
			{
				return null;
			}
			java.util.Iterator iterator = ((java.util.AbstractList)queryServiceMap).iterator();
			while (iterator.hasNext())
			{
				IQueryCdsServiceCombinations queryCdsServiceCombinations = (IQueryCdsServiceCombinations)iterator.next();
				// Names match ignoring case, so "q1" finds an entry named "Q1", and the first
				// match in list order wins.
				if (java.lang.String.instancehelper_equalsIgnoreCase(queryName, queryCdsServiceCombinations.getQueryName()))
				{
					return queryCdsServiceCombinations;
				}
			}
			// null covers both a missing map for the alias and a name with no match.
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(14)]
		public QueryServiceRelation()
		{
		}
	}
}
