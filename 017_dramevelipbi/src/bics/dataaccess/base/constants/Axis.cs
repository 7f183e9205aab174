/*
 * Defines three fixed Axis constants, ROWS, COLUMNS and FREE, each with a name, a drill flag and
 * an index, and keeps a registry of them keyed by name. The static constructor creates the TreeMap
 * before the constants, because each Axis constructor adds itself to that map. get looks a
 * constant up by name, and getAllConstants copies the map's values into an array in the key order
 * of the TreeMap.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.@base.constants
{
	public class Axis : dramevel.ip.bi.@base.constants.Constant
	{
		internal static Axis s_free;

		internal static Axis s_rows;

		internal static Axis s_columns;

		[SignatureAttribute("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Axis;>;")]
		private static java.util.Map s_instances;

		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private bool m_drill;

		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private int m_index;
        
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static void dpk()
        {
        }
        
        public static Axis FREE
        {
            [HideFromJava]
            get
            {
                return Axis.s_free;
            }
        }

		public static Axis ROWS
		{
			[HideFromJava]
			get
			{
				return Axis.s_rows;
			}
		}

		public static Axis COLUMNS
		{
			[HideFromJava]
			get
			{
				return Axis.s_columns;
			}
		}

		public virtual bool isDrillAxis()
		{
			return this.m_drill;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(79)]
		public static Axis[] getAllConstants()
		{
			// Returns a new array on each call, so changing it does not touch the registry.
			return (Axis[])(object[])Axis.s_instances.values().toArray(new Axis[0]);
		}

		public virtual int getIndex()
		{
			return this.m_index;
		}

		/// <summary>
		/// Registration uses put, so a second Axis with an existing name would take the first one's
		/// place in the map.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 133, 163, 105, 103, 135, 109 })]
		internal Axis(string a, bool b, int c) : base(a)
		{
			this.m_drill = b;
			this.m_index = c;
			Axis.s_instances.put(a, this);
		}

		[LineNumberTable(new byte[] { 159, 156, 191, 3, 177, 177 })]
		static Axis()
		{
			object treeMap = new java.util.TreeMap();
			java.util.Map map = treeMap as java.util.Map;
			if (!(treeMap is java.util.Map) && treeMap != null)
			{
				throw new java.lang.IncompatibleClassChangeError("java.util.Map");
			}
			Axis.s_instances = map;
			// Creation order does not decide the order of getAllConstants: the TreeMap sorts by
			// name, which gives COLUMNS, FREE, ROWS.
			Axis.s_rows = new Axis("ROWS", true, 0);
			Axis.s_columns = new Axis("COLUMNS", true, 1);
			Axis.s_free = new Axis("FREE", false, 2);
		}

		/// <summary>
		/// Returns null for a name with no constant; String keys in the TreeMap are case-sensitive,
		/// so "rows" gives null while "ROWS" gives the constant.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(70)]
		public static Axis get(string name)
		{
			return (Axis)Axis.s_instances.get(name);
		}
	}
}
