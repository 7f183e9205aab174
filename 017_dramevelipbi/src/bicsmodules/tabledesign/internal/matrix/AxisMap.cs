/*
 * A Map with exactly two possible keys, TdAxis.ROWS and TdAxis.COLUMNS, stores one value per axis
 * in its own field. put accepts only those two keys and returns the previous value. get compares
 * by reference and returns null for other keys. size counts only non-null values, so storing null
 * acts as removal. The other Map operations come from AbstractMap working through a lazily cached
 * EntrySet, whose remove and clear write null into the same two fields.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix
{

	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
	using IKVM.Attributes;
	using System;
	using System.ComponentModel;
	using Serializable = System.SerializableAttribute;

	[Implements(new string[]
	{
		"java.util.Map"
	})]
	public class AxisMap : java.util.AbstractMap, java.util.Map
	{
		// Value for TdAxis.ROWS, where null counts as no entry.
		private object rowsObject;

		private object columnsObject;

		[NonSerialized]
		private global::java.util.Set entrySetCache;

		[LineNumberTable(new byte[] {
			159, 157, 136, 135,
			231, 103, 231, 21
		})]
		public AxisMap()
		{
			rowsObject = null;
			columnsObject = null;
			entrySetCache = null;
		}

		[LineNumberTable(new byte[] {
			159, 176, 107, 103,
			103, 112, 103, 103,
			101, 139
		})]
		public virtual object put(TdAxis axis, object @object)
		{
			// Only ROWS and COLUMNS are accepted; any other key, null included, throws
			// IllegalArgumentException. For example, put(ROWS, a) followed by put(ROWS, b) returns
			// a and leaves b stored.
			object result;
			if (axis == TdAxis.ROWS)
			{
				result = rowsObject;
				rowsObject = @object;
			}
			else
			{
				if (axis != TdAxis.COLUMNS)
				{
					throw new global::java.lang.IllegalArgumentException();
				}
				result = columnsObject;
				columnsObject = @object;
			}
			return result;
		}

		[LineNumberTable(new byte[] {
			15, 103
		})]
		private global::java.util.Set entrySet0()
		{
			// The first call creates the EntrySet and caches it, and later calls return that same
			// view backed by this map's fields.
			global::java.util.Set set = entrySetCache;
			object entrySet;
			if (set != null)
			{
				entrySet = set;
			}
			else
			{
				global::java.util.Set set2;
				entrySetCache = (((set2 = new AxisMap.EntrySet(this, null)) is global::java.util.Set) ? ((global::java.util.Set)set2) : null);
				entrySet = set2;
			}
			object entrySetObject = entrySet;
			return (!(entrySetObject is global::java.util.Set) && entrySetObject != null) ? null : ((global::java.util.Set)entrySetObject);
		}

		[LineNumberTable(new byte[]
		{
			159, 165, 107, 103,
			107, 135
		})]
		public override object get(object axis)
		{
			// Keys are compared by reference, so the key must be the TdAxis constant itself. Any
			// other key yields null instead of throwing as put does.
			if (axis == TdAxis.ROWS)
			{
				return rowsObject;
			}
			return (axis != TdAxis.COLUMNS) ? null : columnsObject;
		}

		public override int size()
		{
			// Counts non-null slots only: with rows set and columns null, the result is 1.
			int count = 0;
			if (rowsObject != null)
			{
				count++;
			}
			if (columnsObject != null)
			{
				count++;
			}
			return count;
		}

		[LineNumberTable(61)]
		public override global::java.util.Set entrySet()
		{
			return entrySet0();
		}

		[LineNumberTable(149)]
		internal virtual global::java.util.MapEntry getEntry(TdAxis td)
		{
			// Builds a new AxisMapEntry on each call, which EntrySet.contains compares against the
			// given entry.
			return new AxisMapEntry(this, td);
		}

		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override object put(object o1, object o2)
		{
			// The untyped put casts the key to TdAxis, so a key of another type fails at the cast
			// before the axis checks.
			return put((TdAxis)o1, o2);
		}

		[LineNumberTable(17), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static object getRowsObject(AxisMap map)
		{
			return map.rowsObject;
		}

		[LineNumberTable(19), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static object getColumnsObject(AxisMap map)
		{
			return map.columnsObject;
		}

		[LineNumberTable(17), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static void setRowsObject(AxisMap map, object value)
		{
			map.rowsObject = value;
		}

		[LineNumberTable(19), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static void setColumnsObject(AxisMap map, object value)
		{
			map.columnsObject = value;
		}

		[HideFromJava]
		void java.util.Map.clear()
		{
			// These Map members forward to the inherited AbstractMap implementations, which work
			// through entrySet().
			this.clear();
		}

		[HideFromJava]
		bool java.util.Map.containsKey(object key)
		{
			return this.containsKey(key);
		}

		[HideFromJava]
		bool java.util.Map.containsValue(object value)
		{
			return this.containsValue(value);
		}


		[HideFromJava]
		bool java.util.Map.isEmpty()
		{
			return this.isEmpty();
		}

		[HideFromJava]
		global::java.util.Set java.util.Map.keySet()
		{
			return this.keySet();
		}

		[HideFromJava]
		void java.util.Map.putAll(global::java.util.Map map)
		{
			this.putAll(map);
		}

		[HideFromJava]
		object java.util.Map.remove(object key)
		{
			return this.remove(key);
		}

		[HideFromJava]
		global::java.util.Collection java.util.Map.values()
		{
			return this.values();
		}

		[InnerClass(null, Modifiers.Private | Modifiers.Final)]
		[SourceFile("AxisMap.java")]
		internal sealed class EntrySet : global::java.util.AbstractSet
		{
			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal AxisMap map;

			[LineNumberTable(69), Modifiers(Modifiers.Synthetic)]
			internal EntrySet(AxisMap map, EntrySet ignored)
				: this(map)
			{
			}

			[LineNumberTable(69)]
			private EntrySet(AxisMap map)
			{
				this.map = map;
			}

			[LineNumberTable(71)]
			public override global::java.util.Iterator iterator()
			{
				return new EntrySetIterator(this);
			}

			[LineNumberTable(new byte[] { 70, 107, 130, 103, 119 })]
			public override bool contains(object o)
			{
				// Non-entries give false. Otherwise a fresh entry for the key's axis is compared
				// with the given one using Equals.
				if (!(o is global::java.util.MapEntry))
				{
					return false;
				}
				global::java.util.MapEntry me = (global::java.util.MapEntry)o;
				global::java.util.MapEntry entry = map.getEntry((TdAxis)me.getKey());
				return entry != null && entry.Equals(me);
			}

			[LineNumberTable(new byte[] { 79, 107, 130, 103, 108, 110 })]
			public override bool remove(object o)
			{
				if (!(o is global::java.util.MapEntry))
				{
					return false;
				}
				// Removal stores null for the entry's key through put, so a key other than ROWS or
				// COLUMNS throws there. Once put returns, the result is true even if the slot
				// already held null.
				TdAxis key = (TdAxis)((global::java.util.MapEntry)o).getKey();
				map.put(key, null);
				return true;
			}

			public override int size()
			{
				// Returns 2 whatever the slots hold, while AxisMap.size counts only non-null
				// values.
				return 2;
			}

			[LineNumberTable(new byte[] { 93, 108, 108 })]
			public override void clear()
			{
				// Nulls both slots, after which AxisMap.size returns 0.
				AxisMap.setRowsObject(map, null);
				AxisMap.setColumnsObject(map, null);
			}

			[LineNumberTable(69), Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			internal static AxisMap getMap(EntrySet entrySet)
			{
				return entrySet.map;
			}
		}
	}
}
