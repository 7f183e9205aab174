/*
 * Single-instance enum that turns a list of IInaSortingMember entries into a JSON array of
 * member-sort objects. newJson picks a sort type for each entry from its presentation or, when
 * there is none, from a missing direction paired with a present dimension id. Entries with a sort
 * type and a non-empty dimension id become objects holding SortType, Direction and Dimension;
 * every other entry is dropped. The object-typed newJson overload lets the template interface call
 * the list version.
 */
using System.Runtime.CompilerServices;

using java;
using java.lang;
using java.util;
using System.ComponentModel;
using IKVM.Attributes;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.service;
using dramevel.ip.bi.bics.poly.ina.req.impl.api.sorting;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory;
using dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;

namespace dramevel.ip.bi.bics.poly.impl.bw.jsonFactory
{
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.req.impl.factory.IInaReqTemplateArray" })]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/bw/jsonFactory/BwJsonReqFactoryMemberSort;>;Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/IInaReqTemplateArray<Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/sorting/IInaSortingMember;>;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
	public sealed class BwJsonReqFactoryMemberSort : Enum, IInaReqTemplateArray, IInaReqTemplate, IInaReqTemplateBase
	{
		[System.Serializable]
		[HideFromJava]
		public enum __Enum : int
		{
			INSTANCE = 0,
		}

		// Set once by the static constructor; the INSTANCE property returns this field.
		internal static BwJsonReqFactoryMemberSort instance;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static BwJsonReqFactoryMemberSort[] enumValues;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ensureClassInit()
		{
		}

		[IKVM.Attributes.LineNumberTable(13), MethodImpl(MethodImplOptions.NoInlining)]
		private BwJsonReqFactoryMemberSort(string name, int ordinal)
			: base(name, ordinal)
		{
			System.GC.KeepAlive(this);
		}

		public static BwJsonReqFactoryMemberSort INSTANCE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return instance;
			}
		}

		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 162, 134, 152, 102, 136, 135, 113, 102, 118, 134, 123, 166, 103, 159, 5, 114, 165, 110, 127, 10, 115, 233, 38, 235, 93 }), MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/sorting/IInaSortingMember;>;)Lcom/sap/ip/bi/bics/json/api/IJsonArray;")]
		public IJsonArray newJson(List memberSortings)
		{
			IJsonArray iJsonArray = InaReqJsonServiceFactory.newJsonArray();
			// Entries are read in list order, so the output keeps the input order minus the
			// skipped entries.
			Iterator iterator = memberSortings.iterator();
			while (iterator.hasNext())
			{
				IInaSortingMember iInaSortingMember = (IInaSortingMember)(object)iterator.next();
				// Stays empty unless one of the cases below picks a type. An entry left without a
				// type is skipped.
				string sortType = "";
				IPolyPresentation presentation = iInaSortingMember.getPresentation();
				if (presentation != null)
				{
					// A key presentation wins over a text presentation. A presentation that is
					// neither leaves the type unset, and the entry is dropped.
					if (presentation.getPresentationType().isKey())
					{
						sortType = "MemberKey";
					}
					else if (presentation.getPresentationType().isText())
					{
						sortType = "MemberText";
					}
				}
				else if (iInaSortingMember.getDirection() == null && iInaSortingMember.getDimensionId() != null)
				{
					sortType = "Filter";
				}
				 // A fresh object is built for each entry, but it is added to the array only if
				 // the entry is kept.
				 IJsonObject iJsonObject = InaReqJsonServiceFactory.newJsonObject();
				// hasDimension is 1 only for a non-null, non-empty dimension id. This is checked after the
				// sort type, so an empty id still drops an entry that has a sort type.
				int hasDimension = (iInaSortingMember.getDimensionId() == null || String.instancehelper_isEmpty(iInaSortingMember.getDimensionId())) ? 0 : 1;
				if (!String.instancehelper_isEmpty(sortType))
				{
					if (hasDimension == 0)
					{
						continue;
					}
					iJsonObject.put("SortType", (object)sortType);
					// The direction is written as its JSON name, or as null when absent. Filter
					// entries therefore always carry a null direction.
					iJsonObject.put("Direction", (object)((iInaSortingMember.getDirection() != null) ? iInaSortingMember.getDirection().getJsonName() : null));
					iJsonObject.put("Dimension", (object)iInaSortingMember.getDimensionId());
					iJsonArray.put(iJsonObject);
				}
			}
			return iJsonArray;
		}

		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 157, 16 })]
		static BwJsonReqFactoryMemberSort()
		{
			instance = new BwJsonReqFactoryMemberSort("INSTANCE", 0);
			// The one-element array that values copies from.
			enumValues = new BwJsonReqFactoryMemberSort[1]
			{
				INSTANCE
			};
		}

		[IKVM.Attributes.LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static BwJsonReqFactoryMemberSort[] values()
		{
			BwJsonReqFactoryMemberSort[] source = enumValues;
			int length = source.Length;
			BwJsonReqFactoryMemberSort[] copy = new BwJsonReqFactoryMemberSort[length];
			// Each call returns a new copy, so writes to the result never reach enumValues.
			System2.arraycopy(source, 0, copy, 0, length);
			return copy;
		}

		[IKVM.Attributes.LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static BwJsonReqFactoryMemberSort valueOf(string s)
		{
			// Looks the constant up by exact name, and INSTANCE is the only name that resolves.
			// Other names throw IllegalArgumentException, as Enum.valueOf does.
			return (BwJsonReqFactoryMemberSort)(object)Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BwJsonReqFactoryMemberSort).TypeHandle), s);
		}

		[IKVM.Attributes.LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public object newJson(object o)
		{
			// Casts the argument to List before delegating, so a non-List throws
			// InvalidCastException before any JSON is built.
			return newJson((List)o);
		}
	}
}
