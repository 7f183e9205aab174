/*
 * Maps each presentation type name used in the INA query setup to a PolyPresentationType and two
 * flags, as a java.lang.Enum with twelve constants. The static constructor creates the constants
 * in ordinal order and then builds allTypes from them. values() hands out copies of that array.
 * valueOf finds a constant by its constant name, and of() finds one by its INA name, falling back
 * to UNDEFINED. Each constant exposes its poly type, its INA name, and whether it counts as a
 * hierarchy type and as a text type. The nested __Enum repeats the ordinals as a plain .NET enum.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension
{
	[global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/querySetup/dimension/InaPresentatio" +
		"nType;>;")]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class InaPresentationType : global::java.lang.Enum
	{
		/// <summary>
		/// The static fields are assigned once in the static constructor and read through the
		/// upper-case properties. Their declaration order here is not the ordinal order; the
		/// constructor calls set that.
		/// </summary>
		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType hierarchyTextType;
		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType undefinedType;
		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType hierarchyKeyType;
		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType hierarchyDisplayKeyType;
		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType textType;
		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType shortTextType;
		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType mediumTextType;
		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType longTextType;
		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType keyType;
		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType displayKeyType;
		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType keyNotCompoundType;
		internal static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType displayKeyNotCompoundType;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType[] allTypes;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType presentationType;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string inaName;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private bool hierarchy;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private bool text;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void fef()
		{
		}
		/// <summary>
		/// Returns null for UNDEFINED, so a caller holding a result of of() can get null here.
		/// </summary>
		public global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType getPolyPresentationType()
		{
			return presentationType;
		}
		public bool isText()
		{
			return text;
		}
		/// <summary>
		/// Each upper-case property returns its matching static field. The static constructor
		/// builds allTypes through these properties, so a property that returned the wrong field
		/// would put the wrong constant at that ordinal.
		/// </summary>
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType HIERARCHY_TEXT
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return hierarchyTextType;
			}
		}
		public bool isHierarchy()
		{
			return hierarchy;
		}
		/// <summary>
		/// Scans values() in ordinal order and returns the first constant whose INA name equals the
		/// argument exactly, case included. For example, of("MediumText") returns MEDIUM_TEXT,
		/// while of("mediumtext") and of("MEDIUM_TEXT") match nothing and return UNDEFINED. Each
		/// call copies the array and checks up to twelve names.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 1, 116, 113, 2, 232, 69 })]
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType of(string inaName)
		{
			{
				foreach (dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType type in values())
				{
					// equals is called on the constant's INA name, which is set for every
					// constant, so a null argument simply matches nothing and the loop falls
					// through.
					if (java.lang.String.instancehelper_equals(type.inaName, (object)inaName))
					{
						return type;
					}
				}
			}
			// Also the result of a real match on Undefined, so the return value alone doesn't tell
			// a miss from that match.
			return UNDEFINED;
		}
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType UNDEFINED
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return undefinedType;
			}
		}
		/// <summary>
		/// Private, so the twelve constants built in the static constructor are the only instances.
		/// Name and ordinal go to java.lang.Enum. The two bool arguments end up in hierarchy and
		/// text unchanged after the int step. GC.KeepAlive only keeps the instance reachable to the
		/// end of the constructor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 136, 166, 106, 103, 104, 103, 103 })]
		private InaPresentationType(string name, int ordinal, global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType presentationType, string inaName, bool isHierarchyType, bool isTextType)
			: base(name, ordinal)
		{
			int i;
			if (isHierarchyType)
				i = 1;
			else
				i = 0;
			int j;
			if (isTextType)
				j = 1;
			else
				j = 0;
			this.presentationType = presentationType;
			this.inaName = inaName;
			hierarchy = i != 0;
			text = j != 0;
			global::System.GC.KeepAlive(this);
		}
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType HIERARCHY_KEY
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return hierarchyKeyType;
			}
		}
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType HIERARCHY_DISPLAY_KEY
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return hierarchyDisplayKeyType;
			}
		}
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType TEXT
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return textType;
			}
		}
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType SHORT_TEXT
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return shortTextType;
			}
		}
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType MEDIUM_TEXT
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return mediumTextType;
			}
		}
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType LONG_TEXT
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return longTextType;
			}
		}
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType KEY
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return keyType;
			}
		}
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType DISPLAY_KEY
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return displayKeyType;
			}
		}
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType KEY_NOT_COMPOUND
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return keyNotCompoundType;
			}
		}
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType DISPLAY_KEY_NOT_COMPOUND
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return displayKeyNotCompoundType;
			}
		}
		/// <summary>
		/// Copies allTypes into a new array of the same length on every call. A caller that writes
		/// into the result therefore can't change what of() or later values() calls see.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType[] values()
		{
			global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType[] types = allTypes;
			int length = types.Length;
			dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType[] copy = new dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType[length];
			java.lang.System2.arraycopy((object)types, 0, (object)copy, 0, length);
			return copy;
		}
		/// <summary>
		/// The constants get ordinals 0 to 11, matching their positions in allTypes and the __Enum
		/// values. allTypes is assigned last because it reads the fields through the properties; a
		/// constant not yet created at that point would appear as null.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 148, 124, 124, 124, 124, 124, 124, 124, 124, 124, 125, 125, 249, 52 })]
		static InaPresentationType()
		{
			// HIERARCHY_KEY maps to INTERNAL_ID, while HIERARCHY_DISPLAY_KEY and KEY share KEY.
			hierarchyKeyType = new dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType("HIERARCHY_KEY", 0, global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.INTERNAL_ID, "HierarchyKey", true, false);
			hierarchyDisplayKeyType = new dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType("HIERARCHY_DISPLAY_KEY", 1, global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.KEY, "HierarchyDisplayKey", true, false);
			hierarchyTextType = new dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType("HIERARCHY_TEXT", 2, global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.TEXT, "HierarchyText", true, true);
			textType = new dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType("TEXT", 3, global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.TEXT, "Text", false, true);
			shortTextType = new dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType("SHORT_TEXT", 4, global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.SHORT_TEXT, "ShortText", false, true);
			mediumTextType = new dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType("MEDIUM_TEXT", 5, global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.MEDIUM_TEXT, "MediumText", false, true);
			longTextType = new dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType("LONG_TEXT", 6, global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.LONG_TEXT, "LongText", false, true);
			keyType = new dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType("KEY", 7, global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.KEY, "Key", false, false);
			displayKeyType = new dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType("DISPLAY_KEY", 8, global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.DISPLAY_KEY, "DisplayKey", false, false);
			keyNotCompoundType = new dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType("KEY_NOT_COMPOUND", 9, global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.KEY_NOT_COMPOUND, "KeyNotCompound", false, false);
			displayKeyNotCompoundType = new dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType("DISPLAY_KEY_NOT_COMPOUND", 10, global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.DISPLAY_KEY_NOT_COMPOUND, "DisplayKeyNotCompound", false, false);
			// UNDEFINED has a null poly type and the INA name Undefined. It is both the last
			// ordinal and the fallback of of().
			undefinedType = new dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType("UNDEFINED", 11, null, "Undefined", false, false);
			allTypes = new dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType[] { HIERARCHY_KEY, HIERARCHY_DISPLAY_KEY, HIERARCHY_TEXT, TEXT, SHORT_TEXT, MEDIUM_TEXT, LONG_TEXT, KEY, DISPLAY_KEY, KEY_NOT_COMPOUND, DISPLAY_KEY_NOT_COMPOUND, UNDEFINED };
		}
		public string getInaName()
		{
			return inaName;
		}
		/// <summary>
		/// Looks up by constant name through java.lang.Enum.valueOf, not by INA name.
		/// valueOf("SHORT_TEXT") returns SHORT_TEXT. valueOf("ShortText") matches no constant, and
		/// Enum.valueOf then throws IllegalArgumentException where of() would return UNDEFINED.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType valueOf(string s)
		{
			return (global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaPresentationType)(object)global::java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaPresentationType).TypeHandle), s);
		}
		/// <summary>
		/// The numbers match the ordinals passed in the static constructor. Adding or reordering
		/// constants means changing those calls, allTypes and this enum together.
		/// </summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public enum __Enum
		{
			HIERARCHY_KEY = 0,
			HIERARCHY_DISPLAY_KEY = 1,
			HIERARCHY_TEXT = 2,
			TEXT = 3,
			SHORT_TEXT = 4,
			MEDIUM_TEXT = 5,
			LONG_TEXT = 6,
			KEY = 7,
			DISPLAY_KEY = 8,
			KEY_NOT_COMPOUND = 9,
			DISPLAY_KEY_NOT_COMPOUND = 10,
			UNDEFINED = 11,
		}
	}
}
