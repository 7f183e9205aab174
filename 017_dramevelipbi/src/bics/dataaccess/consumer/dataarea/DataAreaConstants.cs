/*
 * Defines ValueLocking, a Java-style enum nested in an abstract holder class, whose four constants
 * each carry a one-character key string. The static constructor builds the constants in the order
 * Default, None, BackendAllQueries, BackendPerQuery, giving them ordinals 0 to 3. Only after that
 * does it fill allValues, reading the constants back through the public properties. values()
 * returns a fresh copy of that array, valueOf() finds a constant by its name, and getKey() returns
 * the key a constant was built with.
 */
using System;
using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.dataarea
{
	/// <summary>
	/// Holds no state of its own; besides its empty public constructor, its only member is the
	/// nested ValueLocking enum.
	/// </summary>
	public abstract class DataAreaConstants : global::java.lang.Object
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable((ushort)9)]
		public DataAreaConstants()
		{
		}

		/// <summary>
		/// Because the constructor is private, the four instances made in the static constructor
		/// are the only ValueLocking values, so comparing them by reference is enough.
		/// </summary>
		[global::IKVM.Attributes.SourceFile("DataAreaConstants.java")]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
		[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/dataarea/DataAreaConstants$ValueLocking;>" +
			";")]
		public sealed class ValueLocking : global::java.lang.Enum
		{
			/// <summary>
			/// Backing field for None, created with ordinal 1 and a key of a single space.
			/// </summary>
			internal static global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking noneLocking;

			/// <summary>
			/// Backing field for BackendAllQueries, created with ordinal 2 and key "X".
			/// </summary>
			internal static global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking backendAllQueriesLocking;

			/// <summary>
			/// Backing field for BackendPerQuery, created with ordinal 3 and key "L".
			/// </summary>
			internal static global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking backendPerQueryLocking;

			/// <summary>
			/// Declared last but constructed first, so Default gets ordinal 0 and key "#".
			/// </summary>
			internal static global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking defaultLocking;

			/// <summary>
			/// Holds the constants in ordinal order; values() copies it instead of handing it out,
			/// so callers can't reorder or replace its entries.
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
			private static global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking[] allValues;

			/// <summary>
			/// Set once by the constructor and read back by getKey(). It is separate from the enum
			/// name, so BackendPerQuery has the name "BackendPerQuery" but the key "L".
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			private global::System.String key;

			/// <summary>
			/// Has an empty body; calling it only makes sure the static constructor has run first.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public static void staticInitializer()
			{
			}

			/// <summary>
			/// Each of these properties returns the single instance stored by the static
			/// constructor, so repeated reads give the same object.
			/// </summary>
			public static global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking None
			{
				[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking.noneLocking;
				}
			}

			public static global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking BackendAllQueries
			{
				[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking.backendAllQueriesLocking;
				}
			}

			public static global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking BackendPerQuery
			{
				[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking.backendPerQueryLocking;
				}
			}

			/// <summary>
			/// Passes the name and ordinal to java.lang.Enum, which keeps them for name() and
			/// ordinal(), and stores the third argument as the key; for example ("None", 1, " ")
			/// yields a constant with ordinal 1 and key " ".
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(new byte[]
			{
				159,
				175,
				106,
				103
			})]
			private ValueLocking(global::System.String a, int b, global::System.String c)
				: base(a, b)
			{
				key = c;
				// Keeps the new instance reachable until the key has been stored.
				global::System.GC.KeepAlive(this);
			}

			public static global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking Default
			{
				[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking.defaultLocking;
				}
			}

			/// <summary>
			/// Order matters here: allValues is built from the properties, which read the fields,
			/// so all four fields must be assigned before it or the array would hold nulls.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[]
			{
				159,
				161,
				213,
				181,
				181,
				245,
				52
			})]
			static ValueLocking()
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking.defaultLocking = new global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking("Default", 0, "#");
				global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking.noneLocking = new global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking("None", 1, " ");
				global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking.backendAllQueriesLocking = new global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking("BackendAllQueries", 2, "X");
				global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking.backendPerQueryLocking = new global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking("BackendPerQuery", 3, "L");
				global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking.allValues = new global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking[]
				{
					global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking.Default,
					global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking.None,
					global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking.BackendAllQueries,
					global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking.BackendPerQuery
				};
			}

			/// <summary>
			/// Returns the short key rather than the name; for example Default.getKey() gives "#"
			/// and None.getKey() gives " ".
			/// </summary>
			public global::System.String getKey()
			{
				return key;
			}

			/// <summary>
			/// Builds a new array the length of allValues (four entries) and copies them across, so
			/// each call returns an independent array in ordinal order.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable((ushort)1)]
			public static global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking[] values()
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking[] source = global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking.allValues;
				global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking[] array = new global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking[source.Length];
				global::java.lang.System2.arraycopy((object)source, 0, (object)array, 0, array.Length);
				return array;
			}

			/// <summary>
			/// Looks the constant up by its enum name, not by its key: valueOf("BackendAllQueries")
			/// returns that constant, while valueOf("X") matches nothing. As with
			/// java.lang.Enum.valueOf, an unknown name raises IllegalArgumentException.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable((ushort)1)]
			public static global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking valueOf(global::System.String s)
			{
				return (global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking)(object)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking).TypeHandle), s);
			}

			/// <summary>
			/// Plain .NET enum with the same names in the same order, so each member's integer
			/// value equals the ordinal of the matching constant, from Default = 0 to
			/// BackendPerQuery = 3.
			/// </summary>
			[global::System.Serializable]
			[global::IKVM.Attributes.HideFromJava]
			public enum __Enum
			{
				Default,
				None,
				BackendAllQueries,
				BackendPerQuery
			}
		}
	}
}
