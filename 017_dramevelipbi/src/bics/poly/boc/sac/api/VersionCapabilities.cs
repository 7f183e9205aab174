/*
 * Defines a Java-style enum of nine version capabilities, exposed to .NET callers as static
 * read-only properties. The static constructor creates each constant with its name and an ordinal
 * from 0 to 8, then records them in enumValues in that same order. values() hands out a fresh copy
 * of that array, and valueOf resolves a constant from its exact name through java.lang.Enum. The
 * nested __Enum lists the same names in the same order, so its numeric values line up with the
 * ordinals.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.bics.poly.boc.sac.api
{
	[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/boc/sac/api/VersionCapabilities;>;")]
	public sealed class VersionCapabilities : java.lang.Enum
	{
		[LineNumberTable(new byte[]
		{
			159, 146, 112, 112, 112, 112, 112, 112, 112, 112,
			240, 55
		})]
		static VersionCapabilities()
		{
		    // Each ordinal must equal the constant's position in enumValues and in __Enum; for
		    // example, SHARING is 5 and sits at index 5 in both.
		    VersionCapabilities.copying = new VersionCapabilities("COPYING", 0);
		    VersionCapabilities.planning = new VersionCapabilities("PLANNING", 1);
		    VersionCapabilities.undoRedo = new VersionCapabilities("UNDO_REDO", 2);
		    VersionCapabilities.publishFrom = new VersionCapabilities("PUBLISH_FROM", 3);
		    VersionCapabilities.publishTo = new VersionCapabilities("PUBLISH_TO", 4);
		    VersionCapabilities.sharing = new VersionCapabilities("SHARING", 5);
		    VersionCapabilities.deleting = new VersionCapabilities("DELETING", 6);
		    VersionCapabilities.startingPublicEdit = new VersionCapabilities("STARTING_PUBLIC_EDIT", 7);
		    VersionCapabilities.savingPublicEdit = new VersionCapabilities("SAVING_PUBLIC_EDIT", 8);
		    // This runs only after every field is assigned, because the properties it reads return
		    // those fields; built any earlier, it would contain nulls.
		    VersionCapabilities.enumValues = new VersionCapabilities[]
		    {
		        VersionCapabilities.COPYING,
		        VersionCapabilities.PLANNING,
		        VersionCapabilities.UNDO_REDO,
		        VersionCapabilities.PUBLISH_FROM,
		        VersionCapabilities.PUBLISH_TO,
		        VersionCapabilities.SHARING,
		        VersionCapabilities.DELETING,
		        VersionCapabilities.STARTING_PUBLIC_EDIT,
		        VersionCapabilities.SAVING_PUBLIC_EDIT
		    };
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void hvy()
		{
		}

		/// <summary>
		/// The static constructor finishes before the first property access, so each getter returns
		/// a non-null constant.
		/// </summary>
		public static VersionCapabilities COPYING
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return VersionCapabilities.copying;
			}
		}

		public static VersionCapabilities PLANNING
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return VersionCapabilities.planning;
			}
		}

		public static VersionCapabilities UNDO_REDO
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return VersionCapabilities.undoRedo;
			}
		}

		public static VersionCapabilities PUBLISH_FROM
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return VersionCapabilities.publishFrom;
			}
		}

		public static VersionCapabilities PUBLISH_TO
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return VersionCapabilities.publishTo;
			}
		}

		public static VersionCapabilities SHARING
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return VersionCapabilities.sharing;
			}
		}

		public static VersionCapabilities DELETING
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return VersionCapabilities.deleting;
			}
		}

		public static VersionCapabilities STARTING_PUBLIC_EDIT
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return VersionCapabilities.startingPublicEdit;
			}
		}

		public static VersionCapabilities SAVING_PUBLIC_EDIT
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return VersionCapabilities.savingPublicEdit;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(3)]
		private VersionCapabilities(string name, int ordinal) : base(name, ordinal)
		{
			GC.KeepAlive(this);
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static VersionCapabilities[] values()
		{
			// The shared array is copied so that callers who change the returned array, such as
			// all nine entries here, cannot alter enumValues or later results of values().
			VersionCapabilities[] array = VersionCapabilities.enumValues;
			int length = array.Length;
			VersionCapabilities[] array2 = new VersionCapabilities[length];
			VersionCapabilities[] result = array2;
			System.Array.Copy(array, 0, array2, 0, length);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static VersionCapabilities valueOf(string s)
		{
			// The match is on the exact, case-sensitive constant name: "UNDO_REDO" resolves, but
			// "undo_redo" makes java.lang.Enum.valueOf throw IllegalArgumentException.
			return (VersionCapabilities)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(VersionCapabilities).TypeHandle), s);
		}

		/// <summary>
		/// Numeric values follow declaration order, so (int)__Enum.DELETING is 6, the same as
		/// DELETING's ordinal; any reordering must be matched in the static constructor.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			COPYING,
			PLANNING,
			UNDO_REDO,
			PUBLISH_FROM,
			PUBLISH_TO,
			SHARING,
			DELETING,
			STARTING_PUBLIC_EDIT,
			SAVING_PUBLIC_EDIT
		}

		/// <summary>
		/// These backing fields for the public properties are assigned once, in the static
		/// constructor.
		/// </summary>
		internal static VersionCapabilities copying;

		internal static VersionCapabilities planning;

		internal static VersionCapabilities undoRedo;

		internal static VersionCapabilities publishFrom;

		internal static VersionCapabilities publishTo;

		internal static VersionCapabilities sharing;

		internal static VersionCapabilities deleting;

		internal static VersionCapabilities startingPublicEdit;

		internal static VersionCapabilities savingPublicEdit;

		/// <summary>
		/// The canonical list in ordinal order; it is never returned directly, only copied by
		/// values().
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static VersionCapabilities[] enumValues;
	}
}
