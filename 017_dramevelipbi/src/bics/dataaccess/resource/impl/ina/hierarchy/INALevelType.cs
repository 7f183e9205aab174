/*
 * Java-style enum of hierarchy level types: REGULAR, ALL and UNKNOWN, each holding a type string
 * equal to its name. The static constructor creates the three instances and the _VALUES array in
 * ordinal order. The public properties expose the instances. getLevelType converts an integer code
 * to a constant. values returns a copy of the array, and valueOf finds a constant by its exact
 * name.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy
{
	
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/hierarchy/INALevelType;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class INALevelType : java.lang.Enum
	{
		/// <summary>
		/// These backing fields are filled once by the static constructor and read through the
		/// properties below.
		/// </summary>
		internal static dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INALevelType _REGULAR;
		internal static dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INALevelType _ALL;
		internal static dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INALevelType _UNKNOWN;
		public static dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INALevelType REGULAR
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INALevelType._REGULAR;
			}
		}
		public static dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INALevelType ALL
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INALevelType._ALL;
			}
		}
		public static dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INALevelType UNKNOWN
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INALevelType._UNKNOWN;
			}
		}
		
		[LineNumberTable(new byte[] {159, 158, 106, 103})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private INALevelType(string name, int ordinal, string type) : base(name, ordinal)
		{
			this.type = type;
		}
		
		/// <summary>
		/// Only 0 and 1 are known codes. For example, 1 gives ALL, while 2, 5 or -1 give UNKNOWN.
		/// </summary>
		public static INALevelType getLevelType(int type)
		{
			INALevelType levelType;
			switch (type)
			{
				
				case 0: 
				{
					levelType = REGULAR;
					break;
				}
				
				
				case 1: 
				{
					levelType = ALL;
					break;
				}
				
				
				default: 
				{
					levelType = UNKNOWN;
					break;
				}
				
			}
			return levelType;
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string type;
		
		/// <summary>
		/// Mirrors the constants with the same ordinals: REGULAR 0, ALL 1, UNKNOWN 2.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			REGULAR = 0,
			ALL = 1,
			UNKNOWN = 2,
		}
		
		[LineNumberTable(new byte[] {159, 152, 117, 117, 245, 60})]
		static INALevelType()
		{
			_REGULAR = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INALevelType("REGULAR", 0, "REGULAR");
			_ALL = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INALevelType("ALL", 1, "ALL");
			_UNKNOWN = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INALevelType("UNKNOWN", 2, "UNKNOWN");
			// This order fixes the order of values(), which matches each constant's ordinal.
			_VALUES = new INALevelType[]{REGULAR, ALL, UNKNOWN};
		}
		[LineNumberTable((ushort) 1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static INALevelType[] values()
		{
			// A fresh copy is returned, so a caller that changes it cannot alter _VALUES.
			INALevelType[] result = new INALevelType[_VALUES.Length];
			java.lang.System2.arraycopy(_VALUES, 0, result, 0, result.Length);
			return result;
		}
		[LineNumberTable((ushort) 1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static INALevelType valueOf(string s)
		{
			// The name must match a constant exactly, for example "ALL". Any other name makes
			// java.lang.Enum.valueOf throw IllegalArgumentException.
			return (INALevelType) java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INALevelType).TypeHandle), s);
		}
		
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static INALevelType[] _VALUES;
	}
}
