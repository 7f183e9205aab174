/*
 * Defines a fixed set of eighteen named cell style schemes for pivot cells, each built once in the
 * static constructor and exposed through a read-only static property over an internal static
 * field. Each instance holds only a string, which ToString returns. The constructor is private, so
 * new schemes can only be made inside this class. Callers tell schemes apart by which property
 * they read, and by the string when they need a textual form.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell
{
	public class PivotCellStyleScheme : java.lang.Object
	{
		/// <summary>
		/// Backing fields for the public properties. They are internal and not readonly, so each
		/// property returns whatever instance its field holds when it is read.
		/// </summary>
		internal static PivotCellStyleScheme normal;

		internal static PivotCellStyleScheme title;

		internal static PivotCellStyleScheme header;

		internal static PivotCellStyleScheme zebra;

		internal static PivotCellStyleScheme readOnly;

		internal static PivotCellStyleScheme total;

		internal static PivotCellStyleScheme groupLevel1;

		internal static PivotCellStyleScheme groupLevel2;

		internal static PivotCellStyleScheme groupLevel3;

		/// <summary>
		/// The alert fields run from 9 (bad, strong) down to 1 (good, strong), with critical in
		/// between. The strings given to them in the static constructor leave the number out.
		/// </summary>
		internal static PivotCellStyleScheme alert9BadStrong;

		internal static PivotCellStyleScheme alert8BadMedium;

		internal static PivotCellStyleScheme alert7BadLight;

		internal static PivotCellStyleScheme alert6CriticalStrong;

		internal static PivotCellStyleScheme alert5CriticalMedium;

		internal static PivotCellStyleScheme alert4CriticalLight;

		internal static PivotCellStyleScheme alert3GoodLight;

		internal static PivotCellStyleScheme alert2GoodMedium;

		internal static PivotCellStyleScheme alert1GoodStrong;

		/// <summary>
		/// Set once in the constructor and never changed afterwards. It is the only per-instance
		/// state, and ToString returns it.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string stayleSchemeConstant;

		/// <summary>
		/// Returns the cached instance and never allocates, so repeated reads give the same object
		/// until the field is reassigned.
		/// </summary>
		public static PivotCellStyleScheme NORMAL
		{
			[HideFromJava]
			get
			{
				return normal;
			}
		}

		public static PivotCellStyleScheme TITLE
		{
			[HideFromJava]
			get
			{
				return title;
			}
		}

		public static PivotCellStyleScheme HEADER
		{
			[HideFromJava]
			get
			{
				return header;
			}
		}

		public static PivotCellStyleScheme ZEBRA
		{
			[HideFromJava]
			get
			{
				return zebra;
			}
		}

		public static PivotCellStyleScheme READ_ONLY
		{
			[HideFromJava]
			get
			{
				return readOnly;
			}
		}

		public static PivotCellStyleScheme TOTAL
		{
			[HideFromJava]
			get
			{
				return total;
			}
		}

		public static PivotCellStyleScheme GROUP_LEVEL_1
		{
			[HideFromJava]
			get
			{
				return groupLevel1;
			}
		}

		public static PivotCellStyleScheme GROUP_LEVEL_2
		{
			[HideFromJava]
			get
			{
				return groupLevel2;
			}
		}

		public static PivotCellStyleScheme GROUP_LEVEL_3
		{
			[HideFromJava]
			get
			{
				return groupLevel3;
			}
		}

		public static PivotCellStyleScheme ALERT_9_BAD_STRONG
		{
			[HideFromJava]
			get
			{
				return alert9BadStrong;
			}
		}

		public static PivotCellStyleScheme ALERT_8_BAD_MEDIUM
		{
			[HideFromJava]
			get
			{
				return alert8BadMedium;
			}
		}

		public static PivotCellStyleScheme ALERT_7_BAD_LIGHT
		{
			[HideFromJava]
			get
			{
				return alert7BadLight;
			}
		}

		public static PivotCellStyleScheme ALERT_6_CRITICAL_STRONG
		{
			[HideFromJava]
			get
			{
				return alert6CriticalStrong;
			}
		}

		public static PivotCellStyleScheme ALERT_5_CRITICAL_MEDIUM
		{
			[HideFromJava]
			get
			{
				return alert5CriticalMedium;
			}
		}

		public static PivotCellStyleScheme ALERT_4_CRITICAL_LIGHT
		{
			[HideFromJava]
			get
			{
				return alert4CriticalLight;
			}
		}

		public static PivotCellStyleScheme ALERT_3_GOOD_LIGHT
		{
			[HideFromJava]
			get
			{
				return alert3GoodLight;
			}
		}

		public static PivotCellStyleScheme ALERT_2_GOOD_MEDIUM
		{
			[HideFromJava]
			get
			{
				return alert2GoodMedium;
			}
		}

		public static PivotCellStyleScheme ALERT_1_GOOD_STRONG
		{
			[HideFromJava]
			get
			{
				return alert1GoodStrong;
			}
		}

		/// <summary>
		/// The body is empty. Because the class has an explicit static constructor, calling any
		/// static member such as this one makes the runtime run that constructor first. Calling it
		/// therefore guarantees that all eighteen fields are filled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ensureClassInitialized()
		{
		}

		/// <summary>
		/// Private, so the eighteen instances made in the static constructor are the only ones that
		/// can come from outside this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			59,
			104,
			103
		})]
		private PivotCellStyleScheme(string styleSchemeConstant)
		{
			stayleSchemeConstant = styleSchemeConstant;
		}

		/// <summary>
		/// Returns the scheme's constant string. For example, ALERT_9_BAD_STRONG.ToString() gives
		/// "AlertBadStrong", and GROUP_LEVEL_2.ToString() gives "GroupLevel2".
		/// </summary>
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return stayleSchemeConstant;
		}

		/// <summary>
		/// Runs once, before the first access to any static member. It assigns all eighteen fields,
		/// so after it the properties return non-null instances.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			159,
			239,
			69,
			239,
			69,
			239,
			69,
			239,
			69,
			239,
			69,
			239,
			69,
			239,
			69,
			239,
			69,
			239,
			69,
			239,
			69,
			239,
			69,
			239,
			69,
			239,
			69,
			239,
			69,
			239,
			69,
			239,
			69,
			239,
			69
		})]
		static PivotCellStyleScheme()
		{
			normal = new PivotCellStyleScheme("Normal");
			title = new PivotCellStyleScheme("Title");
			header = new PivotCellStyleScheme("Header");
			zebra = new PivotCellStyleScheme("Zebra");
			readOnly = new PivotCellStyleScheme("ReadOnly");
			total = new PivotCellStyleScheme("Total");
			groupLevel1 = new PivotCellStyleScheme("GroupLevel1");
			groupLevel2 = new PivotCellStyleScheme("GroupLevel2");
			groupLevel3 = new PivotCellStyleScheme("GroupLevel3");
			// The alert strings carry no rank number: alert9BadStrong becomes "AlertBadStrong" and
			// alert1GoodStrong becomes "AlertGoodStrong".
			alert9BadStrong = new PivotCellStyleScheme("AlertBadStrong");
			alert8BadMedium = new PivotCellStyleScheme("AlertBadMedium");
			alert7BadLight = new PivotCellStyleScheme("AlertBadLight");
			alert6CriticalStrong = new PivotCellStyleScheme("AlertCriticalStrong");
			alert5CriticalMedium = new PivotCellStyleScheme("AlertCriticalMedium");
			alert4CriticalLight = new PivotCellStyleScheme("AlertCriticalLight");
			alert3GoodLight = new PivotCellStyleScheme("AlertGoodLight");
			alert2GoodMedium = new PivotCellStyleScheme("AlertGoodMedium");
			alert1GoodStrong = new PivotCellStyleScheme("AlertGoodStrong");
		}
	}
}
