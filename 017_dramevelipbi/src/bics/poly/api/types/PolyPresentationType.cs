/*
 * Lists nine presentation forms for a value as single enum instances: an internal id, key and
 * display key each with a not-compound variant, and four text forms. Besides the usual values()
 * and valueOf lookups, isText and isKey group the constants by reference comparison, so callers
 * can test a presentation without listing constants themselves. Both checks compare against the
 * static properties, so they rely on the static constructor having created every instance first.
 */
using System;
namespace dramevel.ip.bi.bics.poly.api.types
{
	using IKVM.Attributes;
	
	[Modifiers(Modifiers.Final | Modifiers.Super | Modifiers.Public | Modifiers.Enum), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolyPresentationType;>;")]
	public sealed class PolyPresentationType:java.lang.Enum
	{
		/// <summary>
		/// Declared first among the properties but created last, so its ordinal is 8, not 0.
		/// </summary>
		public static PolyPresentationType INTERNAL_ID
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), global::IKVM.Attributes.HideFromJava]
			get
			{
				return internalId;
			}
			
		}
		public static PolyPresentationType KEY
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), global::IKVM.Attributes.HideFromJava]
			get
			{
				return key;
			}
			
		}

		public static PolyPresentationType KEY_NOT_COMPOUND
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), global::IKVM.Attributes.HideFromJava]
			get
			{
				return keyNotCompound;
			}
			
		}
		public static PolyPresentationType DISPLAY_KEY
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), global::IKVM.Attributes.HideFromJava]
			get
			{
				return displayKey;
			}
			
		}
		public static PolyPresentationType DISPLAY_KEY_NOT_COMPOUND
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), global::IKVM.Attributes.HideFromJava]
			get
			{
				return displayKeyNotCompound;
			}
			
		}
		public static PolyPresentationType TEXT
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), global::IKVM.Attributes.HideFromJava]
			get
			{
				return text;
			}
			
		}
		public static PolyPresentationType SHORT_TEXT
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), global::IKVM.Attributes.HideFromJava]
			get
			{
				return shortText;
			}
			
		}
		public static PolyPresentationType MEDIUM_TEXT
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), global::IKVM.Attributes.HideFromJava]
			get
			{
				return mediumText;
			}
			
		}
		public static PolyPresentationType LONG_TEXT
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), global::IKVM.Attributes.HideFromJava]
			get
			{
				return longText;
			}
			
		}
		
		[global::IKVM.Attributes.LineNumberTable(new byte[]{159, 146, 112, 112, 112, 112, 112, 112, 112, 112, 240, 55})]
		static PolyPresentationType()
		{
			// Ordinals run from KEY 0 through LONG_TEXT 7 to INTERNAL_ID 8, in the order these
			// lines create the instances; allValues and __Enum use the same order.
			key = new PolyPresentationType("KEY", 0);
			keyNotCompound = new PolyPresentationType("KEY_NOT_COMPOUND", 1);
			displayKey = new PolyPresentationType("DISPLAY_KEY", 2);
			displayKeyNotCompound = new PolyPresentationType("DISPLAY_KEY_NOT_COMPOUND", 3);
			text = new PolyPresentationType("TEXT", 4);
			shortText = new PolyPresentationType("SHORT_TEXT", 5);
			mediumText = new PolyPresentationType("MEDIUM_TEXT", 6);
			longText = new PolyPresentationType("LONG_TEXT", 7);
			internalId = new PolyPresentationType("INTERNAL_ID", 8);
			// Must follow all nine assignments, because each property returns its field and an
			// earlier read would store null in the array.
			allValues = new PolyPresentationType[]{KEY, KEY_NOT_COMPOUND, DISPLAY_KEY, DISPLAY_KEY_NOT_COMPOUND, TEXT, SHORT_TEXT, MEDIUM_TEXT, LONG_TEXT, INTERNAL_ID};
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public static void  ensureInitialized()
		{
		}
		
		[global::IKVM.Attributes.LineNumberTable(3), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private PolyPresentationType(System.String name, int ordinal):base(name, ordinal)
		{
		}
		
		/// <summary>
		/// True only for TEXT, SHORT_TEXT, MEDIUM_TEXT and LONG_TEXT; every key form and
		/// INTERNAL_ID give false. Comparing references is enough because each constant exists as
		/// exactly one instance.
		/// </summary>
		public bool isText()
		{
			if (((System.Object) this) != ((System.Object) TEXT) && ((System.Object) this) != ((System.Object) SHORT_TEXT) && ((System.Object) this) != ((System.Object) MEDIUM_TEXT) && ((System.Object) this) != ((System.Object) LONG_TEXT))
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		/// <summary>
		/// True only for KEY and DISPLAY_KEY; the two NOT_COMPOUND forms do not count, so
		/// KEY_NOT_COMPOUND.isKey() returns false, as do all text forms and INTERNAL_ID.
		/// </summary>
		public bool isKey()
		{
			if (((System.Object) this) != ((System.Object) KEY) && ((System.Object) this) != ((System.Object) DISPLAY_KEY))
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		
		[global::IKVM.Attributes.LineNumberTable(1), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static PolyPresentationType[] values()
		{
			PolyPresentationType[] source = allValues;
			int length = source.Length;
			PolyPresentationType[] copy = new PolyPresentationType[length];
			java.lang.System2.arraycopy((System.Object) source, 0, (System.Object) copy, 0, length);
			return copy;
		}

		[global::IKVM.Attributes.LineNumberTable(1), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static PolyPresentationType valueOf(System.String s)
		{
			return (PolyPresentationType)(System.Object) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PolyPresentationType).TypeHandle), s);
		}
		
		/// <summary>
		/// Backing fields for the properties, each assigned once by the static constructor.
		/// </summary>
		internal static PolyPresentationType internalId;
		internal static PolyPresentationType key;
		internal static PolyPresentationType keyNotCompound;
		internal static PolyPresentationType displayKey;
		internal static PolyPresentationType displayKeyNotCompound;
		internal static PolyPresentationType text;
		internal static PolyPresentationType shortText;
		internal static PolyPresentationType mediumText;
		internal static PolyPresentationType longText;
		
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static PolyPresentationType[] allValues;
		/// <summary>
		/// Lists the constants in ordinal order, so an __Enum value cast to int equals the ordinal
		/// of the constant with the same name.
		/// </summary>
		[Serializable, global::IKVM.Attributes.HideFromJava]
		public enum __Enum
		{
			KEY,
			KEY_NOT_COMPOUND,
			DISPLAY_KEY,
			DISPLAY_KEY_NOT_COMPOUND,
			TEXT,
			SHORT_TEXT,
			MEDIUM_TEXT,
			LONG_TEXT,
			INTERNAL_ID
		}
	}
}
