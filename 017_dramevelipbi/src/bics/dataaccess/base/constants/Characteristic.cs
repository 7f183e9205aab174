/*
 * Holds GisType, a closed set of int-backed constants numbered 0 to 4 that register themselves in
 * a shared map keyed by name as they are built. Lookups by name or by number, and the list of all
 * constants, read that map. The static constructor fills the map before any of those lookups can
 * run.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.bics.dataaccess.@base.constants
{
	public sealed class Characteristic : java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(13)]
		public Characteristic()
		{
		}

		[SourceFile("Characteristic.java"), InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public sealed class GisType : IntConstant
		{
			public static GisType NOT_ENABLED
			{
				[HideFromJava]
				get
				{
					return Characteristic.GisType.notEnabledType;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
			{
				159,
				184,
				105,
				106,
				159,
				3,
				114
			})]
			private GisType(int number) : base(number)
			{
				// instances has no initializer, so the first constant built creates the map and
				// later constants reuse it.
				if (GisType.instances == null)
				{
					GisType.instances = new TreeMap();
				}
				// Registers this constant under its name. A second constant with the same name
				// would replace the first in the map.
				GisType.instances.put(this.getName(), this);
			}

			public static GisType STATIC
			{
				[HideFromJava]
				get
				{
					return Characteristic.GisType.staticType;
				}
			}

			public static GisType DYNAMIC
			{
				[HideFromJava]
				get
				{
					return Characteristic.GisType.dynamicType;
				}
			}

			public static GisType DYNAMIC_ATTRIBUTE
			{
				[HideFromJava]
				get
				{
					return Characteristic.GisType.dynamicAttributeType;
				}
			}

			public static GisType STATIC_ATTRIBUTES
			{
				[HideFromJava]
				get
				{
					return Characteristic.GisType.staticAttributesType;
				}
			}

			[LineNumberTable(new byte[]
			{
				159,
				162,
				171,
				171,
				171,
				171,
				139
			})]
			static GisType()
			{
				Characteristic.GisType.notEnabledType = new GisType(0);
				Characteristic.GisType.staticType = new GisType(1);
				Characteristic.GisType.dynamicType = new GisType(2);
				Characteristic.GisType.dynamicAttributeType = new GisType(3);
				Characteristic.GisType.staticAttributesType = new GisType(4);
			}

			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(56)]
			public static GisType @get(string name)
			{
				// Returns null when no constant is registered under the name.
				return (GisType)GisType.instances.get(name);
			}

			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(66)]
			public static GisType @get(int number)
			{
				// Turns the number into decimal text before the lookup, so 2 is looked up under
				// "2".
				return (GisType)GisType.instances.get(java.lang.String.valueOf(number));
			}

			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(75)]
			public static GisType[] getAllConstants()
			{
				// Values come back in ascending order of their string keys, because TreeMap keeps
				// its entries sorted.
				return (GisType[])GisType.instances.values().toArray(new GisType[0]);
			}

			internal static GisType notEnabledType;

			internal static GisType staticType;

			internal static GisType dynamicType;

			internal static GisType dynamicAttributeType;

			internal static GisType staticAttributesType;

			[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Characteristic$GisType;>;")]
			private static Map instances;
		}
	}
}
