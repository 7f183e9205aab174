/*
 * Builds the result-set request JSON, as an enum with a single constant. newJson lets the shared
 * request factory produce a standard request and takes its definition object. It converts
 * data-cell sortings into measure sortings, appends the request's member sortings, and puts the
 * definition into a fresh scaffold along with any ClientInfo. INSTANCE is created in the static
 * constructor, and values and valueOf follow the usual enum contract.
 */
namespace dramevel.ip.bi.bics.poly.impl.bw.jsonFactory
{
	using System;
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using global::java.lang;

	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/bw/jsonFactory/BwJsonFactoryResultSet;>;")]
	public sealed class BwJsonFactoryResultSet : global::java.lang.Enum
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void jde() {}

		/// <summary>
		/// Holds the single constant; it is assigned once in the static constructor and exposed
		/// through INSTANCE.
		/// </summary>
		internal static global::dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryResultSet jdc;
		/// <summary>
		/// Holds all constants in declaration order; values() hands out copies, so this array
		/// itself is never returned.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryResultSet[] allValues;
		public static global::dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryResultSet INSTANCE
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return jdc;
			}
		}

		/// <summary>
		/// The request factory is given an empty capability set, while the scaffold receives the
		/// caller's capabilities, so only the scaffold reflects them. Only the definition object
		/// and ClientInfo are taken from the generated request; the rest of its JSON is dropped.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 175, 117, 124, 103, 123, 103, 104, 124, 112, 151 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyResultSetRequest;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaCapability;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)Lc" +
			"om/sap/ip/bi/bics/json/api/IJsonObject;")]
		public global::dramevel.ip.bi.bics.json.api.IJsonObject newJson(global::dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest request, global::java.util.Set capabilities, global::dramevel.ip.bi.bics.poly.ina.req.api.IInaCapability inaCapability, global::dramevel.ip.bi.bics.poly.api.clientinfo.IPolyClientInfo clientInfo)
		{
			global::dramevel.ip.bi.bics.poly.ina.req.api.IInaRequest inaRequest = getFactory().newResultSetRequest(global::java.util.Collections.emptySet(), request, inaCapability, clientInfo);
			global::dramevel.ip.bi.bics.json.api.IJsonObject scaffold = global::dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryBase.INSTANCE.newScaffold("Analytics", request.getQueryComposition().getPrimaryQuery(), capabilities);
			global::dramevel.ip.bi.bics.json.api.IJsonObject requestJson = inaRequest.newJson();
			global::dramevel.ip.bi.bics.json.api.IJsonObject definition = requestJson.getJSONObject("Analytics").getJSONObject(global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsDefinition.getInstance().getJsonName());
			// Data-cell sortings are rewritten before member sortings are appended to the same
			// Sort array, so the appended entries are never subject to that rewrite.
			updateDataCellSortings(definition);
			updateMemberSortings(request, definition);
			// The scaffold was built with an Analytics object, so the edited definition is placed
			// under the same key it had in the generated request.
			scaffold.getJSONObject("Analytics").put(global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsDefinition.getInstance().getJsonName(), definition);
			// ClientInfo is copied only when the generated request has one.
			if (requestJson.has("ClientInfo")) {
				scaffold.put("ClientInfo", requestJson.getJSONObject("ClientInfo"));
			}
			return scaffold;
		}

		[LineNumberTable(29)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private BwJsonFactoryResultSet(string name, int ordinal)  : base(name, ordinal)
		{
		}

		[LineNumberTable(117)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal global::dramevel.ip.bi.bics.poly.ina.req.api.IInaRequestFactory getFactory()
		{
			return global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaRequestService.INSTANCE.getFactory();
		}

		/// <summary>
		/// Turns each Datacell sorting into a Measure sorting named after the Value of the first
		/// SortTuple entry; other sort types are left untouched. Example: {SortType:Datacell,
		/// SortTuple:[{Value:M1}], PreserveGrouping:...} becomes {SortType:Measure,
		/// MeasureName:M1}, and QueryDataCells is set to [{DimensionMemberReferences:[M1]}].
		/// </summary>
		[LineNumberTable(new byte[] { 27, 112, 108, 102, 102, 135, 101, 108, 122, 145, 125, 110, 105, 108, 236, 55, 235, 79, 107, 168 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateDataCellSortings(global::dramevel.ip.bi.bics.json.api.IJsonObject definition)
		{
			if (!definition.isNull("Sort"))
			{
				global::dramevel.ip.bi.bics.json.api.IJsonArray sortings = definition.getJSONArray("Sort");
				global::java.util.List measureNames = new global::java.util.ArrayList();
				if (sortings != null)
				{
					global::java.util.Iterator sortingIterator = sortings.iterator();
					while (sortingIterator.hasNext())
					{
						global::dramevel.ip.bi.bics.json.api.IJsonObject sorting = (global::dramevel.ip.bi.bics.json.api.IJsonObject)sortingIterator.next();
						if (sorting.get("SortType").Equals("Datacell"))
						{
							sorting.put("SortType", "Measure");
							string measureName = sorting.getJSONArray("SortTuple").getJSONObject(0).getString("Value");
							sorting.put("MeasureName", measureName);
							measureNames.add(measureName);
							// SortTuple may only be removed after its Value has been read above.
							sorting.remove("PreserveGrouping");
							sorting.remove("SortTuple");
						}
					}
				}
				// QueryDataCells is written only when at least one sorting was converted, and it
				// lists the measures in sort order.
				if (!measureNames.isEmpty())
				{
					addQueryDataCells(definition, measureNames);
				}
			}
		}

		/// <summary>
		/// Adds member sortings to the definition's sort array, appending when the key already
		/// exists and otherwise storing the generated array. With no member sortings, the
		/// definition is left alone.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 189, 104, 113, 108, 117, 103, 101, 63, 2, 168, 101, 178 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateMemberSortings(global::dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest request, global::dramevel.ip.bi.bics.json.api.IJsonObject definition)
		{
			global::java.util.List memberSortings = newMemberSortings(request);
			if (memberSortings != null && !memberSortings.isEmpty())
			{
				global::dramevel.ip.bi.bics.json.api.IJsonArray memberSortJson = BwJsonReqFactoryMemberSort.INSTANCE.newJson(memberSortings);
				if (definition.has(global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsDefinition.SORT.getJsonName()))
				{
					global::java.util.Iterator memberSortIterator = memberSortJson.iterator();
					while (memberSortIterator.hasNext())
					{
						// Entries are appended one by one, so existing sortings, including
						// converted data-cell ones, keep their places ahead of them.
						definition.getJSONArray(global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsDefinition.SORT.getJsonName()).put((global::dramevel.ip.bi.bics.json.api.IJsonObject)memberSortIterator.next());
					}
				}
				else
				{
					definition.put(global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsDefinition.SORT.getJsonName(), memberSortJson);
				}
			}
		}

		/// <summary>
		/// Returns null rather than an empty list when the request's list is null or empty, which
		/// updateMemberSortings checks. Each requested member becomes an InaSortMember in the same
		/// order. A null direction is passed through as null, the flag is set to true, and the
		/// dimension id and presentation are copied.
		/// </summary>
		[LineNumberTable(new byte[] { 12, 103, 113, 162, 108, 120, 109, 31, 18, 200 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyResultSetRequest;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/sorting/IInaSortingMember;>;")]
		private global::java.util.List newMemberSortings(global::dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest request)
		{
			global::java.util.List requestedSortings = request.getMemberSortings();
			if (requestedSortings == null || requestedSortings.isEmpty())
			{
				return null;
			}
			global::java.util.List memberSortings = new global::java.util.ArrayList(requestedSortings.size());
			global::java.util.Iterator sortingIterator = requestedSortings.iterator();
			while (sortingIterator.hasNext())
			{
				global::dramevel.ip.bi.bics.poly.api.request.resultSet.IPolySortingSectionMember sortingMember = (global::dramevel.ip.bi.bics.poly.api.request.resultSet.IPolySortingSectionMember)sortingIterator.next();
				string dimensionId = sortingMember.getDimension().getId();
				memberSortings.add(new global::dramevel.ip.bi.bics.poly.ina.req.impl.sort.InaSortMember(sortingMember.getDirection() != null ? global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaDirection.of(sortingMember.getDirection()) : null, true, dimensionId, sortingMember.getPresentation()));
			}
			return memberSortings;
		}

		/// <summary>
		/// Builds one query data cell per measure name, duplicates included. Example: [M1, M2]
		/// gives [{DimensionMemberReferences:[M1]}, {DimensionMemberReferences:[M2]}].
		/// </summary>
		[LineNumberTable(new byte[] { 55, 102, 120, 102, 104, 103, 110, 233, 59, 232, 71, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/json/api/IJsonObject;Ljava/util/List<Ljava/lang/String;>;)V")]
		private void addQueryDataCells(global::dramevel.ip.bi.bics.json.api.IJsonObject definition, global::java.util.List measureNames)
		{
			global::dramevel.ip.bi.bics.json.api.IJsonArray queryDataCells = global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.newJsonArray();
			global::java.util.Iterator measureIterator = measureNames.iterator();
			while (measureIterator.hasNext())
			{
				string measureName = (string)measureIterator.next();
				global::dramevel.ip.bi.bics.json.api.IJsonArray memberReferences = global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.newJsonArray();
				memberReferences.put(measureName);
				global::dramevel.ip.bi.bics.json.api.IJsonObject queryDataCell = global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.newJsonObject();
				queryDataCell.put("DimensionMemberReferences", memberReferences);
				queryDataCells.put(queryDataCell);
			}
			definition.put("QueryDataCells", queryDataCells);
		}

		[LineNumberTable(new byte[] { 159, 172, 48 })]
		static BwJsonFactoryResultSet() {
			// jdc must be assigned first: the array reads INSTANCE, which returns jdc, so the
			// reverse order would store null.
			jdc = new BwJsonFactoryResultSet("INSTANCE", 0);
		allValues = new BwJsonFactoryResultSet[1]{INSTANCE};
	}

		/// <summary>
		/// Returns a fresh copy on each call, so changing the returned array does not affect
		/// allValues.
		/// </summary>
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BwJsonFactoryResultSet[] values()
		{
			BwJsonFactoryResultSet[] source = allValues;
			int length = source.Length;
			BwJsonFactoryResultSet[] copy = new BwJsonFactoryResultSet[length];
			System2.arraycopy(source, 0, copy, 0, length);
			return copy;
		}

		/// <summary>
		/// Only the name "INSTANCE" resolves; java.lang.Enum.valueOf throws
		/// IllegalArgumentException for any other name.
		/// </summary>
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BwJsonFactoryResultSet valueOf(string s)
		{
			return (BwJsonFactoryResultSet)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof (BwJsonFactoryResultSet).TypeHandle), s);
        }
#pragma warning disable CS1591
        /// <summary>
        /// Mirrors the single constant as a .NET enum.
        /// </summary>
        [Serializable, HideFromJava]
        public enum __Enum
        {
            INSTANCE,
        }
#pragma warning restore CS1591
    }
}
