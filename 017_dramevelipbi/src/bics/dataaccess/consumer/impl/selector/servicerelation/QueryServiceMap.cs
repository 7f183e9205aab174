/*
 * Holds, for one system alias, a list of query/CDS-service combinations, plus a separate list of
 * chosen relations. The string overload of addUseQueryWithService matches a query name and a
 * service name against this list, ignoring case, and records a single combination for each match.
 * The other overload appends a combination directly. getAddedRelation(s), hasEntry and removeEntry
 * read and change only the chosen list, never the inherited contents.
 */
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.servicerelation;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.servicerelation
{
	[Signature("Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/servicerelation/IQueryCdsServiceCombinations;>;")]
	public class QueryServiceMap : ArrayList
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string systemAliasName;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/servicerelation/IQueryCdsServiceCombination;>;")]
		private List useQueryWithService;

		private const long serialVersionUID = 1L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/servicerelation/IQueryCdsServiceCombination;>;")]
		[LineNumberTable(new byte[] { 22, 102, 125, 113, 102, 104, 226, 60, 232, 72 })]
		private List getAddedRelations(string queryName)
		{
			// A null name falls through and returns the whole live list rather than a copy; a name
			// with no matching entry gets an empty list.
			if (queryName != null)
			{
				Iterator iterator = useQueryWithService.iterator();
				while (iterator.hasNext())
				{
					IQueryCdsServiceCombination combination = (IQueryCdsServiceCombination)(object)iterator.next();
					// Only the first entry that matches, ignoring case, is returned, wrapped in a
					// new list.
					if (String.instancehelper_equalsIgnoreCase(queryName, combination.getQueryName()))
					{
						ArrayList result = new ArrayList();
						((List)result).add((object)combination);
						return result;
					}
				}
				return new ArrayList();
			}
			return useQueryWithService;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/servicerelation/IQueryCdsServiceCombinations;>;)V")]
		[LineNumberTable(new byte[] { 159, 173, 104, 103, 104, 107 })]
		public QueryServiceMap(string systemAliasName, List queryCdsServiceCombinations)
		{
			this.systemAliasName = systemAliasName;
			// The given combinations become this list's own elements; the chosen list starts
			// empty.
			addAll((Collection)queryCdsServiceCombinations);
			useQueryWithService = new ArrayList();
		}

		public virtual string getSystemAliasName()
		{
			return systemAliasName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 1, 104, 113, 130 })]
		public virtual IQueryCdsServiceCombination getAddedRelation(string queryName)
		{
			// With a null name this is the first chosen relation of all, not one for a particular
			// query.
			List relations = getAddedRelations(queryName);
			if ((object)relations == null || relations.size() == 0)
			{
				return null;
			}
			return (IQueryCdsServiceCombination)(object)relations.get(0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/servicerelation/IQueryCdsServiceCombination;>;")]
		[LineNumberTable(63)]
		public virtual List getAddedRelations()
		{
			// The list returned is the live chosen list, so changes a caller makes to it change
			// this map.
			return getAddedRelations((string)null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 40, 120, 113, 125, 108, 30, 8, 232, 73 })]
		public virtual void addUseQueryWithService(string queryName, string serviceName)
		{
			Iterator iterator = this.iterator();
			while (iterator.hasNext())
			{
				IQueryCdsServiceCombinations combinations = (IQueryCdsServiceCombinations)(object)iterator.next();
				// Every matching combination and service name adds a new entry, even one equal to
				// an entry already recorded. For example, two matching combinations for "Q" that
				// both list service "S" give two entries.
				if (String.instancehelper_equalsIgnoreCase(queryName, combinations.getQueryName()))
				{
					Iterator serviceIterator = combinations.getServiceNames().iterator();
					while (serviceIterator.hasNext())
					{
						string candidateServiceName = (string)(object)serviceIterator.next();
						if (String.instancehelper_equalsIgnoreCase(serviceName, candidateServiceName))
						{
							// The new entry uses the stored spelling of the names, not the
							// caller's.
							useQueryWithService.add((object)QueryCdsServiceCombination.create(combinations.getQueryName(), combinations.getCdsviewName(), candidateServiceName));
						}
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 56, 141 })]
		public virtual void addUseQueryWithService(IQueryCdsServiceCombination queryCdsServiceCombination)
		{
			useQueryWithService.add((object)queryCdsServiceCombination);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 61, 125, 113, 2, 232, 69 })]
		internal virtual bool hasEntry(string queryName)
		{
			Iterator iterator = useQueryWithService.iterator();
			while (iterator.hasNext())
			{
				IQueryCdsServiceCombination combination = (IQueryCdsServiceCombination)(object)iterator.next();
				if (String.instancehelper_equalsIgnoreCase(queryName, combination.getQueryName()))
				{
					return true;
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 70, 98, 125, 113, 2, 232, 69, 109 })]
		internal virtual void removeEntry(string queryName)
		{
			// The loop runs to the end, so `found` is the last match; if there are two entries for
			// "Q", the later one is chosen.
			IQueryCdsServiceCombination found = null;
			Iterator iterator = useQueryWithService.iterator();
			while (iterator.hasNext())
			{
				IQueryCdsServiceCombination combination = (IQueryCdsServiceCombination)(object)iterator.next();
				if (String.instancehelper_equalsIgnoreCase(queryName, combination.getQueryName()))
				{
					found = combination;
				}
			}
			// Only one entry equal to `found` is removed; with no match, remove is called with
			// null.
			useQueryWithService.remove((object)found);
		}
	}
}
