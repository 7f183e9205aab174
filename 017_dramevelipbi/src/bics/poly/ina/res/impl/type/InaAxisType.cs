/*
 * Enum of the two axes an INA response names, COLUMNS and ROWS, each pairing a PolyAxis with the
 * key text used in the response. of maps that key text to a constant and getPolyAxis gives the
 * matching PolyAxis, while valueOf works on constant names instead.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.poly.api.util;
using dramevel.ip.bi.bics.poly.ina.res.impl.type;
using java.lang;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.type
{
	[Modifiers(Modifiers.Super | Modifiers.Final | Modifiers.Enum), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/type/InaAxisType;>;")]
	public sealed class InaAxisType : java.lang.Enum
	{
		
		private InaAxisType(string text, int ordinal, PolyAxis axis, string key) : base(text, ordinal)
		{
			this.axis = axis;
			this.key = key;
			GC.KeepAlive(this);
		}

		public static InaAxisType COLUMNS
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static)]
			get
			{
				return InaAxisType.columns;
			}
		}

		public static InaAxisType ROWS
		{
			[Modifiers(Modifiers.Public | Modifiers.Static)]
			[HideFromJava]
			get
			{
				return InaAxisType.rows;
			}
		}

		[LineNumberTable((ushort)1), Modifiers(Modifiers.Public | Modifiers.Static)]
		public static InaAxisType[] values()
		{
			// Returns a copy, so changes made by a caller leave allValues untouched.
			InaAxisType[] result = new InaAxisType[InaAxisType.allValues.Length];
			System2.arraycopy(InaAxisType.allValues, 0, result, 0, result.Length);
			return result;
		}

		[Modifiers(Modifiers.Static), LineNumberTable(new byte[]
		{
			159,
			149,
			122,
			250,
			61
		})]
		static InaAxisType()
		{
			// The constants must be assigned before allValues is built, because the array reads
			// them through the properties; in the other order it would hold nulls.
			InaAxisType.columns = new InaAxisType("COLUMNS", 0, PolyAxis.COLUMNS, "Columns");
			InaAxisType.rows = new InaAxisType("ROWS", 1, PolyAxis.ROWS, "Rows");
			InaAxisType.allValues = new InaAxisType[]
			{
				InaAxisType.COLUMNS,
				InaAxisType.ROWS
			};
		}

		[Modifiers(Modifiers.Public | Modifiers.Static), LineNumberTable(new byte[]
		{
			159,
			162,
			116,
			113,
			2,
			232,
			69
		})]
		public static InaAxisType of(string axis)
		{
			// Matches the key exactly and case-sensitively: "Rows" gives ROWS, while "ROWS", an
			// unknown key or null gives null.
			foreach (InaAxisType inaAxisType in InaAxisType.values())
			{
				if (inaAxisType.key.Equals(axis))
				{
					return inaAxisType;
				}
			}
			return null;
		}

		public PolyAxis getPolyAxis()
		{
			return this.axis;
		}

		[Modifiers(Modifiers.Public | Modifiers.Static), LineNumberTable((ushort)1)]
		public static InaAxisType valueOf(string s)
		{
			// Matches constant names, not keys, so "ROWS" works and "Rows" does not; Java's
			// Enum.valueOf throws IllegalArgumentException for an unknown name.
			return (InaAxisType)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(InaAxisType).TypeHandle), s);
		}

		[Modifiers(Modifiers.Static)]
		internal static InaAxisType columns;

		[Modifiers(Modifiers.Static)]
		internal static InaAxisType rows;

		[Modifiers(Modifiers.Final | Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static InaAxisType[] allValues;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private PolyAxis axis;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private string key;

		/// <summary>
		/// Mirrors the constant names as a .NET enum, hidden from Java.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			COLUMNS,
			ROWS
		}
	}
}
