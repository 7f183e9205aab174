/*
 * Defines a fixed set of visualization-level constants and a registry that finds them by name.
 * Each constructor call stores its instance in a shared static TreeMap keyed by name, and the
 * first construction creates that map. The static constructor builds the four levels before any
 * static member is touched, so get and getAllConstants always read a filled map.
 */
using System;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.@base.constants
{
	public class VisualizationLevel : dramevel.ip.bi.@base.constants.Constant
	{
		/// <summary>
		/// These are set once by the static constructor, and the public properties below only read
		/// them.
		/// </summary>
		internal static VisualizationLevel detailedLevel;
		internal static VisualizationLevel simplifiedLevel;
		internal static VisualizationLevel normalLevel;
		internal static VisualizationLevel defaultLevel;
		/// <summary>
		/// Name-to-instance registry shared by every constructor call. It is a TreeMap, so
		/// iteration follows the names' natural string order.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/VisualizationLevel;>;")]
		private static java.util.Map instances;

		public static VisualizationLevel DETAILED
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel.detailedLevel;
			}
		}
		public static VisualizationLevel SIMPLIFIED
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel.simplifiedLevel;
			}
		}
		public static VisualizationLevel NORMAL
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel.normalLevel;
			}
		}
		public static VisualizationLevel DEFAULT
		{
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel.defaultLevel;
			}
		}

		[LineNumberTable(49)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static VisualizationLevel get(string name)
		{
			// Looks up by the registry key, which is the first constructor argument (for example
			// "NORMAL", not "VL_Normal"). An unknown name yields null, and a null name throws
			// because TreeMap compares keys by natural order.
			return (VisualizationLevel)((java.util.Map)dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel.instances).get((object)name);
		}

		[LineNumberTable(new byte[]
		{
			159, 177, 116, 106, 159, 3, 109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal VisualizationLevel(string name, string value) : base(name, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel).TypeHandle), value)
		{
			// The first constructed instance creates the registry and later ones reuse it. A
			// second instance with the same name replaces the earlier map entry, while a static
			// field still points at the old object.
			if (dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel.instances == null)
			{
				object created = new java.util.TreeMap();
				java.util.Map map = created as java.util.Map;
				if (!(created is java.util.Map) && created != null)
				{
					throw new java.lang.IncompatibleClassChangeError("java.util.Map");
				}
				dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel.instances = map;
			}
			((java.util.Map)dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel.instances).put((object)name, (object)this);
		}

		[LineNumberTable(new byte[]
		{
			159, 157, 180, 180, 180, 148
		})]
		static VisualizationLevel()
		{
			// The map is sorted by name, so creation order here changes neither lookup nor the
			// order getAllConstants returns.
			dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel.defaultLevel = new dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel("DEFAULT", "VL_Default");
			dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel.detailedLevel = new dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel("DETAILED", "VL_Detailed");
			dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel.normalLevel = new dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel("NORMAL", "VL_Normal");
			dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel.simplifiedLevel = new dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel("SIMPLIFIED", "VL_Simplified");
		}

		[LineNumberTable(58)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static VisualizationLevel[] getAllConstants()
		{
			// Copies the registry values into a new array in key order: DEFAULT, DETAILED, NORMAL,
			// SIMPLIFIED. The zero-length array only fixes the element type, and toArray allocates
			// an array of the right size.
			return (VisualizationLevel[])((VisualizationLevel[])dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel.instances.values().toArray((object[])new VisualizationLevel[0]));
		}
	}
}
