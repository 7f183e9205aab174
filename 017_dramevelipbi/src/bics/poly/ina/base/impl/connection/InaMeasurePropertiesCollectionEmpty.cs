/*
 * Implements IInaMeasurePropertiesCollection as a Java-style enum with the single constant
 * INSTANCE, representing a collection that contains no measures. It lists no measure names, yet
 * any lookup returns the shared default measure properties rather than null. The static
 * constructor creates the constant and the values array. __Enum mirrors the constant for .NET
 * callers.
 */
using System;
using dramevel.ip.bi.bics.poly.ina.res.api;
using IKVM.Attributes;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.poly.ina.@base.impl.connection
{

	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.ina.res.api.IInaMeasurePropertiesCollection"
	}), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/base/impl/connection/InaMeasurePropertiesCollectionEmpty;>;Lcom/sap/ip/bi/bics/poly/ina/res/api/IInaMeasurePropertiesCollection;")]
	public sealed class InaMeasurePropertiesCollectionEmpty : java.lang.Enum, IInaMeasurePropertiesCollection
	{
		public static InaMeasurePropertiesCollectionEmpty INSTANCE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return InaMeasurePropertiesCollectionEmpty.instance;
			}
		}

		[LineNumberTable(9)]
		private InaMeasurePropertiesCollectionEmpty(string name, int ordinal)
			: base(name, ordinal)
		{
			GC.KeepAlive(this);
		}

		[LineNumberTable(new byte[]
	{
		159, 152, 48
	})]
		static InaMeasurePropertiesCollectionEmpty()
		{
			// The name "INSTANCE" and ordinal 0 must match the __Enum member and what valueOf
			// looks up.
			InaMeasurePropertiesCollectionEmpty.instance = new InaMeasurePropertiesCollectionEmpty("INSTANCE", 0);
			InaMeasurePropertiesCollectionEmpty.enumValues = new InaMeasurePropertiesCollectionEmpty[]
			{
				InaMeasurePropertiesCollectionEmpty.INSTANCE
			};
		}

		[LineNumberTable(14)]
		public IInaMeasureProperties getProperty(string measureName)
		{
			// The measure name is ignored, so unknown or null names also get the default
			// properties.
			return InaMeasurePropertiesDefault.INSTANCE;
		}

		[LineNumberTable(19), Signature("()Ljava/util/Set<Ljava/lang/String;>;")]
		public Set getMeasureNames()
		{
			// Returns Java's immutable empty set, so callers cannot add names through it.
			return Collections.emptySet();
		}

		[LineNumberTable(1)]
		public static InaMeasurePropertiesCollectionEmpty valueOf(string s)
		{
			// Java's Enum.valueOf returns INSTANCE for "INSTANCE" and throws for any other name,
			// including null.
			return (InaMeasurePropertiesCollectionEmpty)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaMeasurePropertiesCollectionEmpty).TypeHandle), s);
		}

		[LineNumberTable(1)]
		public static InaMeasurePropertiesCollectionEmpty[] values()
		{
			// Returns a fresh copy each time, so a caller changing the array cannot alter
			// enumValues.
			InaMeasurePropertiesCollectionEmpty[] copy = new InaMeasurePropertiesCollectionEmpty[enumValues.Length];
			System2.arraycopy(enumValues, 0, copy, 0, copy.Length);
			return copy;
		}

		internal static InaMeasurePropertiesCollectionEmpty instance;

		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			INSTANCE
		}

		[Modifiers(Modifiers.Synthetic | Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static InaMeasurePropertiesCollectionEmpty[] enumValues;
	}
}
