/*
 * Defines a Java-style enum of four model kinds. Each kind pairs a SacType with a display id such
 * as "Analytic". The static constructor builds the four constants in order and stores them in
 * allValues, which values() copies for callers. from() turns a free-text model type into a SacType
 * by comparing it with the ids, ignoring case. ToString reports the id rather than the constant
 * name.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using ikvm.runtime;
using dramevel.ip.bi.bics.poly.boc.sac.api;
namespace dramevel.ip.bi.bics.poly.boc.sac.impl.types
{
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/boc/sac/impl/types/ModelType;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class ModelType : Enum
	{
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void __clinit()
		{
		}

		[LineNumberTable(new byte[] { 159, 157, 106, 103, 104 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ModelType(string name, int ordinal, SacType type, string id)
			: base(name, ordinal)
		{
			// type is returned by getSacType; id is used both for ToString and for matching in
			// from().
			this.type = type;
			this.id = id;
		}

		public static ModelType ANALYTIC
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get
			{
				return analytic;
			}
		}

		public static ModelType VIEW
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return view;
			}
		}

		public static ModelType QUERY
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return query;
			}
		}

		public static ModelType PLANNING
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return planning;
			}
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ModelType[] values()
		{
			ModelType[] array;
			// The caller gets a new array filled by arraycopy, so changing its entries never
			// alters allValues.
			ModelType[] array2 = array = (ModelType[])allValues.Clone();
			int start = 0;
			int length;
			ModelType[] array3 = new ModelType[length = array2.Length];
			ModelType[] result = array3;
			global::java.lang.System2.arraycopy(array, start, array3, 0, length);
			return result;
		}

		public SacType getSacType()
		{
			return type;
		}

		[LineNumberTable(new byte[] { 159, 148, 122, 122, 122, 250, 60 })]
		static ModelType()
		{
			// Ordinals 0 to 3 here must follow the order of allValues and of __Enum below;
			// values() and ordinal-based lookups depend on that order.
			analytic = new ModelType("ANALYTIC", 0, SacType.ANALYTIC, "Analytic");
			view = new ModelType("VIEW", 1, SacType.VIEW, "View");
			query = new ModelType("QUERY", 2, SacType.QUERY, "Query");
			planning = new ModelType("PLANNING", 3, SacType.PLANNING, "Planning");
			allValues = new ModelType[4] { analytic, view, query, planning };
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Returns the display id, so VIEW prints as "View" and not as "VIEW".
			return id;
		}

		[LineNumberTable(new byte[] { 159, 172, 116, 113, 9, 232, 69 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SacType from(string modelType)
		{
			ModelType[] array;
			// The loop walks a fresh copy from values(), in ordinal order, and returns the first
			// id that matches.
			int count = (array = values()).Length;
			for (int i = 0; i < count; i++)
			{
				ModelType modelType2 = array[i];
				// Case is ignored, so from("view") matches id "View" and gives SacType.VIEW. An
				// input that matches no id, such as "Foo", falls through to UNKNOWN. A null input
				// also gives UNKNOWN, because equalsIgnoreCase returns false for null.
				if (String.instancehelper_equalsIgnoreCase(modelType2.id, modelType))
				{
					return modelType2.getSacType();
				}
			}
			return SacType.UNKNOWN;
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ModelType valueOf(string s)
		{
			// Unlike from(), this needs the exact constant name: "VIEW" works but "View" does not,
			// and Java's Enum.valueOf throws IllegalArgumentException for names it does not know.
			return (ModelType)Enum.valueOf(Util.getClassFromTypeHandle(typeof(ModelType).TypeHandle), s);
		}

		internal static ModelType analytic;

		internal static ModelType view;

		internal static ModelType query;

		internal static ModelType planning;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static ModelType[] allValues;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private SacType type;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string id;

		/// <summary>
		/// Mirrors the four constants in the same order so that .NET code can refer to them by
		/// name.
		/// </summary>
		[System.Serializable]
		[HideFromJava]
		public enum __Enum
		{
			ANALYTIC,
			VIEW,
			QUERY,
			PLANNING
		}
	}
}
