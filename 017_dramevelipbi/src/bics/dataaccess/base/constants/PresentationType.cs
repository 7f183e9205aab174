/*
 * Defines a fixed set of named presentation-type constants, each of which registers itself by name
 * in a shared sorted map when it is constructed. The static initializer creates MEMBER_ACCESS,
 * RESULT_SET and SELECTION, and the constructor is private, so the map holds those three. get
 * looks a constant up by name and getAllConstants returns all of them in name order.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.@base.constants
{
	public sealed class PresentationType : global::dramevel.ip.bi.@base.constants.Constant
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ensureInitialized()
		{
		}

		public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType MEMBER_ACCESS
		{
			[HideFromJava]
			get
			{
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.memberAccessConstant;
			}
		}

		public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType RESULT_SET
		{
			[HideFromJava]
			get
			{
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.resultSetConstant;
			}
		}

		public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType SELECTION
		{
			[HideFromJava]
			get
			{
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.selectionConstant;
			}
		}

		/// <summary>
		/// The base class receives the name, and the instance is then stored under that name. A
		/// repeated name would overwrite the earlier map entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			29,
			105,
			106,
			159,
			3,
			109
		})]
		private PresentationType(string name)
			: base(name)
		{
			// The map is created lazily here because the constructor runs from inside the static
			// initializer, and the first constant built must create it before it can register.
			if (global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.instances == null)
			{
				object created = new global::java.util.TreeMap();
				global::java.util.Map map = created as global::java.util.Map;
				// If the created object were not a Map, an IncompatibleClassChangeError is thrown
				// rather than storing null.
				if (!(created is global::java.util.Map) && created != null)
				{
					throw new global::java.lang.IncompatibleClassChangeError("java.util.Map");
				}
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.instances = map;
			}
			// Name is the TreeMap key, so registration order does not affect lookup or iteration
			// order.
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.instances.put(name, this);
		}

		/// <summary>
		/// Construction order sets the registration order, but the TreeMap keeps its entries sorted
		/// by name regardless.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			9,
			239,
			69,
			239,
			69,
			143
		})]
		static PresentationType()
		{
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.memberAccessConstant = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType("MEMBER_ACCESS");
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.resultSetConstant = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType("RESULT_SET");
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.selectionConstant = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType("SELECTION");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(93)]
		public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType get(string name)
		{
			// Returns null for an unknown name. A null name throws NullPointerException, because a
			// TreeMap with natural ordering rejects null keys.
			return (global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType)global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.instances.@get(name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(102)]
		public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType[] getAllConstants()
		{
			// Values come back sorted by key: MEMBER_ACCESS, RESULT_SET, SELECTION. A new array is
			// built on each call, so callers can change it without touching the registry.
			return (global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType[])global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.instances.values().toArray(new global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType[0]);
		}

		internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType memberAccessConstant;

		internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType resultSetConstant;

		internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType selectionConstant;

		/// <summary>
		/// Keyed by constant name and filled only from the constructor.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/PresentationType;>;")]
		private static global::java.util.Map instances;
	}
}
