/*
 * Defines three zero-suppression target constants, ZERO_AND_NULL, ZERO and NULL, each created once
 * in the static constructor. Every constructor call registers the new instance under its name in
 * one shared map. get and getAllConstants read that map while holding a lock on it.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;
using ikvm.runtime;
using IKVM.Attributes;
using cli = System.Reflection.Emit;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.@base.service.localization;

namespace dramevel.ip.bi.bics.dataaccess.@base.constants
{
	public class ZeroSuppressionTarget : Constant
	{
		internal static ZeroSuppressionTarget zeroAndNull;
		
		internal static ZeroSuppressionTarget zero;
		
		internal static ZeroSuppressionTarget nullTarget;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void __clinit()
		{
		}
		
		[LineNumberTable(new byte[]{159, 175, 105, 106, 159, 3, 108, 45, 191, 12})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ZeroSuppressionTarget(string constant)
			: base(constant)
		{
			ZeroSuppressionTarget zeroSuppressionTarget = this;
			// The registry is created by the first instance built, which is ZERO_AND_NULL in the
			// static constructor. Later instances find it already present.
			if (instances == null)
			{
				// A TreeMap keeps names sorted, so getAllConstants returns NULL, ZERO,
				// ZERO_AND_NULL in key order rather than creation order. "ZERO" sorts before
				// "ZERO_AND_NULL" because it is a prefix of it.
				java.util.TreeMap treeMap = new java.util.TreeMap();
				instances = (java.util.Map)treeMap;
			}
			java.util.Map map = instances;
			Monitor.Enter(map);
			try
			{
				// A second instance with the same name replaces the earlier one in the map, and
				// get then returns the later one.
				instances.put(constant, this);
			}
			finally
			{
				Monitor.Exit(map);
			}
		}
		
		public static ZeroSuppressionTarget ZERO_AND_NULL
		{
			[HideFromJava]
			get
			{
				return zeroAndNull;
			}
		}
		
		public static ZeroSuppressionTarget ZERO
		{
			[HideFromJava]
			get
			{
				return zero;
			}
		}
		
		public static ZeroSuppressionTarget NULL
		{
			[HideFromJava]
			get
			{
				return nullTarget;
			}
		}
		
		[LineNumberTable(new byte[]{159, 158, 175, 175, 143})]
		static ZeroSuppressionTarget()
		{
			zeroAndNull = new ZeroSuppressionTarget("ZERO_AND_NULL");
			zero = new ZeroSuppressionTarget("ZERO");
			nullTarget = new ZeroSuppressionTarget("NULL");
		}
		
		[LineNumberTable(new byte[]{159, 191, 108, 63, 20})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ZeroSuppressionTarget get(string name)
		{
			java.util.Map value;
			Monitor.Enter(value = instances);
			ZeroSuppressionTarget result;
			try
			{
				// Matches the exact, case-sensitive name, so get("zero") returns null. A name that
				// was never registered also gives null.
				ZeroSuppressionTarget zeroSuppressionTarget = (ZeroSuppressionTarget)instances.get(name);
				result = zeroSuppressionTarget;
			}
			finally
			{
				Monitor.Exit(value);
			}
			return result;
		}
		
		[LineNumberTable(new byte[]{10, 108, 63, 30})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ZeroSuppressionTarget[] getAllConstants()
		{
			java.util.Map value;
			Monitor.Enter(value = instances);
			ZeroSuppressionTarget[] result;
			try
			{
				ZeroSuppressionTarget[] array;
				// The array is filled while the lock is held. Each call returns a new array, so
				// changing it does not touch the registry.
				ZeroSuppressionTarget[] zeroSuppressionTarget = (ZeroSuppressionTarget[])(array = (ZeroSuppressionTarget[])instances.values().toArray(new ZeroSuppressionTarget[0]));
				result = zeroSuppressionTarget;
			}
			finally
			{
				Monitor.Exit(value);
			}
			return result;
		}
		
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/ZeroSuppressionTarget;>;")]
		private static java.util.Map instances;
	}
}
