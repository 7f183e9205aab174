/*
 * Defines a Java-style enum with a single constant, ANALYTICS, whose service name is "Analytics".
 * There are two lookups. valueOf matches the constant name through java.lang.Enum, while getByName
 * scans a copy of the values array and compares service names. The static constructor must set
 * s_analytics before it fills s_values.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using java;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants
{
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/constants/INAServiceType;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class INAServiceType : java.lang.Enum
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void clinit()
		{
		}

		public static INAServiceType ANALYTICS
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return INAServiceType.s_analytics;
			}
		}

		[LineNumberTable(new byte[] { 159, 189, 106, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private INAServiceType([In] string enumName, [In] int ordinal, [In] string serviceName) : base(enumName, ordinal)
		{
			this.name = serviceName;
			GC.KeepAlive(this);
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static INAServiceType[] values()
		{
			// Copies the shared array so callers cannot change it; each call allocates a new
			// array.
			INAServiceType[] source = INAServiceType.s_values;
			int length = source.Length;
			INAServiceType[] result = new INAServiceType[length];
			java.lang.System2.arraycopy(source, 0, result, 0, length);
			return result;
		}

		public string getName()
		{
			return this.name;
		}

		[LineNumberTable(new byte[]
		{
			159,
			148,
			21
		})]
		static INAServiceType()
		{
			INAServiceType.s_analytics = new INAServiceType("ANALYTICS", 0, "Analytics");
			// Must run after s_analytics is assigned, because ANALYTICS reads that field; in the
			// other order the array would hold null.
			INAServiceType.s_values = new INAServiceType[]
			{
				INAServiceType.ANALYTICS
			};
		}

		[LineNumberTable(new byte[] { 15, 116, 113, 2, 232, 69 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static INAServiceType getByName([In] string name)
		{
			INAServiceType[] array;
			int count = (array = INAServiceType.values()).Length;
			for (int i = 0; i < count; i++)
			{
				INAServiceType iNAServiceType = array[i];
				// Uses Java string equality, which is case-sensitive: "Analytics" finds ANALYTICS,
				// while "ANALYTICS" or null finds nothing.
				if (java.lang.String.instancehelper_equals(iNAServiceType.getName(), name))
				{
					return iNAServiceType;
				}
			}
			// Returns null when no service name matches, rather than throwing.
			return default(INAServiceType);
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static INAServiceType valueOf(string s)
		{
			// Matches the constant name, not the service name, so "ANALYTICS" succeeds and
			// "Analytics" makes Java's Enum.valueOf throw IllegalArgumentException.
			return (INAServiceType)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(INAServiceType).TypeHandle), s);
		}

		[HideFromJava]
		[Serializable]
		public enum __Enum
		{
			/// <summary>
			/// Mirrors the ordinal passed to the constructor: ANALYTICS is 0 in both places.
			/// </summary>
			ANALYTICS = 0
		}

		internal static INAServiceType s_analytics;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static INAServiceType[] s_values;

		private string name;
	}
}
