/*
 * Turns a list of poly filter lists into INA filter stores while the object is built. The filters
 * of each list are grouped by presentation, and each filter function becomes an INA filter through
 * InaFilterFactory. Each group becomes one store keyed by the presentation id and carrying the
 * list's value type. Subclasses supply the value type and hierarchy id through two abstract hooks.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security;
using java;
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.ina.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.api.filter;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.IInaFilterResult"
	})]
	[Signature("<T::Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyFilterList;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/generic/IInaFilterResult;")]
	public abstract class AbstractInaResultFactory : Object, IInaFilterResult
	{
		// Filled only by the constructor; getFilters returns this same list, not a copy.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilterStore;>;")]
		private List filters;

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilterStore;>;")]
		public virtual List getFilters()
		{
			return this.filters;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(TT;Lcom/sap/ip/bi/bics/poly/ina/api/IInaSelectionCapability;)V")]
		[LineNumberTable(new byte[]
		{
			159,
			178,
			104,
			104,
			111,
			126,
			63,
			16,
			168
		})]
		private void addFilter(IPolyFilterList polyFilter, IInaSelectionCapability inaSelectionCapability)
		{
			// The hierarchy id and value type are read once per filter list. They apply to every
			// filter it contains.
			string hierachyId = this.getHierachyId(polyFilter);
			PolyValueType polyValueType = this.getPolyValueType(polyFilter);
			Map presentationIdToFilterMap = this.getPresentationIdToFilterMap(polyFilter.getFilters(), hierachyId, inaSelectionCapability);
			// Stores come out in HashMap iteration order, not input order. Inside a store, filters
			// keep their input order.
			Iterator iterator = presentationIdToFilterMap.entrySet().iterator();
			while (iterator.hasNext())
			{
				MapEntry mapEntry = (MapEntry)iterator.next();
				this.filters.add(new InaPresentationFilterStore(((dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation)mapEntry.getKey()).getId(), polyValueType, (List)mapEntry.getValue()));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<+TT;>;Lcom/sap/ip/bi/bics/poly/ina/api/IInaSelectionCapability;)V")]
		[LineNumberTable(new byte[]
		{
			159,
			162,
			8,
			171,
			120,
			40,
			168
		})]
		public AbstractInaResultFactory(List polyFilters, IInaSelectionCapability inaSelectionCapability)
		{
			// The abstract hooks run from here, before any subclass constructor body. Overrides
			// should depend only on their argument. An empty input list leaves filters empty.
			this.filters = new ArrayList();
			Iterator iterator = polyFilters.iterator();
			while (iterator.hasNext())
			{
				IPolyFilterList polyFilter = (IPolyFilterList)iterator.next();
				this.addFilter(polyFilter, inaSelectionCapability);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/IPolyFilterWithPresentation;>;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/ina/api/IInaSelectionCapability;)Ljava/util/Map<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilter;>;>;")]
		[LineNumberTable(new byte[]
		{
			159,
			187,
			102,
			120,
			114,
			107,
			102,
			147,
			255,
			31,
			58,
			235,
			72
		})]
		private Map getPresentationIdToFilterMap(List polyFilters, string hierarchyId, IInaSelectionCapability inaSelectionCapability)
		{
			// Groups filters by presentation as a map key. Example: filters f1, f2, f3 with
			// presentations A, B, A give A→[f1, f3] and B→[f2], which becomes two stores.
			HashMap hashMap = new HashMap();
			Iterator iterator = polyFilters.iterator();
			while (iterator.hasNext())
			{
				IPolyFilterWithPresentation polyFilterWithPresentation = (IPolyFilterWithPresentation)iterator.next();
				// Presentations that are equal as map keys share one list. The first one seen
				// creates the list.
				List list = (List)hashMap.get(polyFilterWithPresentation.getPresentation());
				if (list == null)
				{
					list = new ArrayList();
					hashMap.put(polyFilterWithPresentation.getPresentation(), list);
				}
				// The hierarchy id (possibly null) and the list's selection capability are passed
				// to every filter.
				IInaFilter value = InaFilterFactory.INSTANCE.newFilter(polyFilterWithPresentation.getFilterFunction(), hierarchyId, polyFilterWithPresentation.getHierarchyFilteringOption(), inaSelectionCapability);
				list.add(value);
			}
			return hashMap;
		}

		[Signature("(TT;)Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;")]
		protected internal abstract PolyValueType getPolyValueType(IPolyFilterList ipfl);

		[Signature("(TT;)Ljava/lang/String;")]
		protected internal abstract string getHierachyId(IPolyFilterList ipfl);
	}
}
