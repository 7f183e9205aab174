/*
 * Turns a list of sorting cells into a JSON array of sort definitions for an outgoing request,
 * through a single enum instance that implements the template-array interface. newJson walks the
 * list in order and emits one JSON object per cell. Whether the cell names a dimension decides
 * between a dimension-scoped data-cell sort and a complex sort. The untyped newJson overload casts
 * its argument to a list and forwards to the typed one. values and valueOf follow the usual enum
 * pattern over a one-element backing array.
 */
using ikvm.@internal;
using ikvm.runtime;

using System;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic
{
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/generic/InaReqFa" +
 "ctorySort;>;Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/IInaReqTemplateAr" +
 "ray<Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/sorting/IInaSortingD" +
 "ataCell;>;>;")]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqTemplateArray" })]
	public sealed class InaReqFactorySort : java.lang.Enum, dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqTemplateArray
	{
		// The only enum constant, created in the static constructor with name INSTANCE and ordinal
		// 0.
		internal static global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactorySort
			 instance;

		// Backing array for values(). It is never handed out directly, because values returns a
		// copy.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactorySort[]
			 valuesArray;

		public static global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactorySort
			 INSTANCE
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactorySort.instance;
			}
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 161, 134, 152, 134, 127, 5, 127, 3, 119, 159, 0, 103, 178, 135, 135, 115, 115, 147, 138, 142, 232, 39, 235, 92 })]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/sorting/IInaSorti" +
 "ngDataCell;>;)Lcom/sap/ip/bi/bics/json/api/IJsonArray;")]
		public dramevel.ip.bi.bics.json.api.IJsonArray newJson(java.util.List sortList)
		{
			// Result array. It stays empty when sortList is empty, and a null sortList fails at
			// the iterator() call.
			dramevel.ip.bi.bics.json.api.IJsonArray jsonSortArr = dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory
				.newJsonArray();
			for (java.util.Iterator iterator = sortList.iterator(); iterator
				.hasNext(); )
			{
				dramevel.ip.bi.bics.poly.ina.req.impl.api.sorting.IInaSortingDataCell sort = (dramevel.ip.bi.bics.poly.ina.req.impl.api.sorting.IInaSortingDataCell
					)iterator.next();
				dramevel.ip.bi.bics.json.api.IJsonObject jsonSort = dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory
					.newJsonObject();
				// A dimension counts as present only when its id is non-null and non-empty. For
				// example, an empty id gives SortType Complex and PreserveGrouping true, and the
				// object gets no Dimension key.
				bool hasDimension = sort.getDimensionId() != null && sort.getDimensionId().Length != 0;
				jsonSort.put("SortType", !hasDimension ? "Complex" : "Datacell");
				jsonSort.put("Direction", sort.getDirection().getJsonName());
				// PreserveGrouping is forced to true for complex sorts. For data-cell sorts it
				// comes from the cell.
				jsonSort.put("PreserveGrouping", !hasDimension || sort.getPreserveGrouping());
				if (hasDimension)
				{
					jsonSort.put("Dimension", sort.getDimensionId());
				}
				// Whatever the sort type, the sort tuple holds exactly one member, built from the
				// measure id, measure structure id and hierarchy id.
				dramevel.ip.bi.bics.json.api.IJsonArray jsonSortTuple = dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory
					.newJsonArray();
				dramevel.ip.bi.bics.json.api.IJsonObject member = dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory
					.newJsonObject();
				member.put("Value", sort.getMeasureId());
				member.put("FieldName", sort.getMeasureStructureId());
				member.put("Hierarchy", sort.getHierarchyId());
				jsonSortTuple.put(member);
				jsonSort.put("SortTuple", jsonSortTuple);
				// Objects are appended in iteration order, so the output array follows the order
				// of sortList.
				jsonSortArr.put(jsonSort);
			}
			return jsonSortArr;
		}

		// The constructor is private, so the static constructor is the only place an instance is
		// created.
		[global::IKVM.Attributes.LineNumberTable(13)]
		private InaReqFactorySort(string name, int ordinal)
			: base(name, ordinal)
		{
			global::System.GC.KeepAlive(this);
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 157, 16 })]
		static InaReqFactorySort()
		{
			// The instance must exist before valuesArray is built, because the array initializer
			// reads it back through the INSTANCE property.
			global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactorySort.instance
				 = new dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactorySort(
				"INSTANCE", 0);
			dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactorySort.valuesArray = new global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactorySort[]
				{ dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactorySort.INSTANCE };
		}

		[IKVM.Attributes.LineNumberTable(1)]
		public static global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactorySort
			[] values()
		{
			// Each call returns a fresh copy, so callers cannot alter valuesArray. With one
			// constant, the copy always has length 1.
			global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactorySort[] 
				source = dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactorySort
				.valuesArray;
			dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactorySort[] copy = 
				new dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactorySort[source.Length]
				;
			java.lang.System2.arraycopy(source, 0, copy, 0, source.Length);
			return copy;
		}

		[IKVM.Attributes.LineNumberTable(1)]
		public static global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactorySort
			 valueOf(string s)
		{
			// Delegates to java.lang.Enum.valueOf with this type's class. Only the exact name
			// INSTANCE matches; any other name raises the exception Enum.valueOf throws.
			return ((
				dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactorySort)java.lang.Enum
				.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic.InaReqFactorySort
				).TypeHandle), s));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public object newJson(object o)
		{
			// Untyped entry point for callers that use the interface. An argument that is not a
			// java.util.List fails at the cast.
			return this.newJson((java.util.List)o);
		}

		[global::System.Serializable()]
		[global::IKVM.Attributes.HideFromJava()]
		public enum __Enum
		{
			/// <summary>
			/// Plain .NET enum mirroring the constants. INSTANCE takes the default value 0,
			/// matching its ordinal.
			/// </summary>
			INSTANCE
		}
	}
}
