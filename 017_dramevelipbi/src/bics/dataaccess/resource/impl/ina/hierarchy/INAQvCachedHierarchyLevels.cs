/*
 * Caches hierarchy levels for one query view, keyed by hierarchy unique name. Each name maps to a
 * SortedMap from level number to INALevel. get loads a missing hierarchy on demand.
 * requestAndCacheHierarchyLevels sends one HierarchyLevelRequest for all names not yet cached and
 * merges the levels parsed from its JSON response into the cache. put stores levels directly, and
 * clearCache empties everything.
 */
using System;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.service.model.impl.request;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy
{

	public class INAQvCachedHierarchyLevels : java.lang.Object
	{
		[LineNumberTable(new byte[]
	{
		159, 164, 104, 107, 103
	})]
		public INAQvCachedHierarchyLevels(INAQueryView queryView)
			: base()
		{
			this.hierarchyLevels = new java.util.HashMap();
			this.qv = queryView;
		}

		[LineNumberTable(39)]
		public virtual bool hasCached(string hierarchyUniqueName)
		{
			return this.hierarchyLevels.containsKey(hierarchyUniqueName);
		}

		[LineNumberTable(new byte[]
	{
		159, 170, 113, 149
	}), Signature("(Ljava/lang/String;)Ljava/util/SortedMap<Ljava/lang/Integer;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/hierarchy/INALevel;>;")]
		public virtual SortedMap @get(string hierarchyUniqueName)
		{
			// Presence is tested with containsKey, so a name stored through put with a null map
			// counts as cached and is not requested again.
			if (!this.hierarchyLevels.containsKey(hierarchyUniqueName))
			{
				this.requestAndCacheHierarchyLevels(java.util.Arrays.asList(new string[]
				{
					hierarchyUniqueName
				}));
			}
			// If the response held no rows for this name, the lookup finds nothing and null is
			// returned.
			return (SortedMap)this.hierarchyLevels.@get(hierarchyUniqueName);
		}

		[LineNumberTable(new byte[]
	{
		159, 185, 102, 120, 113, 133, 232, 60, 
		232, 71, 107, 161, 119, 114
	}), Signature("(Ljava/lang/Iterable<Ljava/lang/String;>;)V")]
		public virtual void requestAndCacheHierarchyLevels(Iterable hierarchyNames)
		{
			java.util.ArrayList arrayList = new java.util.ArrayList();
			Iterator iterator = hierarchyNames.iterator();
			while (iterator.hasNext())
			{
				string hierarchyName = (string)iterator.next();
				// Only names missing from the cache are collected, so several hierarchies can be
				// fetched in a single request.
				if (!this.hierarchyLevels.containsKey(hierarchyName))
				{
					((List)arrayList).add(hierarchyName);
				}
			}
			if (((List)arrayList).isEmpty())
			{
				// When every name is already cached, or none was given, no request is sent.
				return;
			}
			HierarchyLevelRequest.geh();
			IJsonObject responseJson = new HierarchyLevelRequest(this.qv, arrayList).getResponseJson();
			// Entries in the response overwrite any cached entries with the same hierarchy name.
			this.hierarchyLevels.putAll(this.createLevelsFromJSON(responseJson));
		}

		[LineNumberTable(new byte[]
	{
		10, 107
	})]
		public virtual void clearCache()
		{
			this.hierarchyLevels.clear();
		}

		[LineNumberTable(new byte[]
	{
		14, 108, 140, 105, 105, 106, 106, 106, 
		138, 135, 104, 138, 110, 175, 106, 107, 
		107, 107, 107, 145, 253, 50, 238, 81
	}), Signature("(Lcom/sap/ip/bi/bics/json/api/IJsonObject;)Ljava/util/Map<Ljava/lang/String;Ljava/util/SortedMap<Ljava/lang/Integer;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/hierarchy/INALevel;>;>;")]
		private Map createLevelsFromJSON(IJsonObject jsonObject)
		{
			IJsonArray jSONArray = jsonObject.getJSONArray("Tuples");
			// The loop runs to TupleCount, not to the array lengths, so each of the six value
			// arrays must hold at least that many entries.
			int @int = jsonObject.getInt("TupleCount");
			// Each tuple element is a column, and row i is read across all six columns. Column 0
			// holds the hierarchy name and column 1 the integer level number. Columns 2, 3, 4 and
			// 5 become the fourth, second, third and fifth INALevel constructor arguments.
			IJsonArray tupleValuesAtIndex = this.getTupleValuesAtIndex(jSONArray, 0);
			IJsonArray tupleValuesAtIndex2 = this.getTupleValuesAtIndex(jSONArray, 1);
			IJsonArray tupleValuesAtIndex3 = this.getTupleValuesAtIndex(jSONArray, 2);
			IJsonArray tupleValuesAtIndex4 = this.getTupleValuesAtIndex(jSONArray, 3);
			IJsonArray tupleValuesAtIndex5 = this.getTupleValuesAtIndex(jSONArray, 4);
			IJsonArray tupleValuesAtIndex6 = this.getTupleValuesAtIndex(jSONArray, 5);
			java.util.HashMap hashMap = new java.util.HashMap();
			for (int i = 0; i < @int; i++)
			{
				string @string = tupleValuesAtIndex.getString(i);
				// A TreeMap is created the first time a hierarchy appears, so its levels end up
				// ordered by level number whatever the row order. For example, rows (H,2), (H,0),
				// (G,1) give H → {0, 2} and G → {1}. A repeated level number in the same hierarchy
				// replaces the earlier row.
				if (!((Map)hashMap).containsKey(@string))
				{
					((Map)hashMap).put(@string, new java.util.TreeMap());
				}
				int int2 = tupleValuesAtIndex2.getInt(i);
				string string2 = tupleValuesAtIndex3.getString(i);
				string string3 = tupleValuesAtIndex4.getString(i);
				string string4 = tupleValuesAtIndex5.getString(i);
				int int3 = tupleValuesAtIndex6.getInt(i);
				INALevel value = new INALevel(int2, string3, string4, string2, int3);
				((Map)(SortedMap)((Map)hashMap).@get(@string)).put(java.lang.Integer.valueOf(int2), value);
			}
			return hashMap;
		}

		[LineNumberTable(97)]
		private IJsonArray getTupleValuesAtIndex(IJsonArray tuples, int index)
		{
			// Follows the path Tuples[index].TupleElementIds.Values to reach one column's values.
			return tuples.getJSONObject(index).getJSONObject("TupleElementIds").getJSONArray("Values");
		}

		[LineNumberTable(new byte[]
	{
		159, 177, 110
	}), Signature("(Ljava/lang/String;Ljava/util/SortedMap<Ljava/lang/Integer;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/hierarchy/INALevel;>;)V")]
		public virtual void put(string hierarchyUniqueName, SortedMap levels)
		{
			this.hierarchyLevels.put(hierarchyUniqueName, levels);
		}

		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/util/Map<Ljava/lang/String;Ljava/util/SortedMap<Ljava/lang/Integer;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/hierarchy/INALevel;>;>;")]
		private java.util.Map hierarchyLevels;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private INAQueryView qv;
	}
}
