/*
 * Maps nine presentation kinds between a poly presentation type and a BICS Presentation, and marks
 * which of them are mandatory. The static constructor builds every instance once and stores them
 * in allValues in ordinal order. Both of() overloads walk a copy from values(), return the first
 * match and throw IllegalArgumentException when nothing matches. The getters read the fields set
 * by the private constructor.
 */
namespace dramevel.ip.bi.bics.poly.provider.type
{

	using PolyPresentationType = dramevel.ip.bi.bics.poly.api.types.PolyPresentationType;

	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using java.lang;
	/// <summary>
	/// Enum for the Internal Form of Polys presentation types its 1:1 mapping to bics presentations
	/// and indicate the mandatory characteristics.
	/// </summary>
	public sealed class MokuPresentationType : Enum
	{
		public static MokuPresentationType TEXT
		{
			get
			{
				return text;
			}
		}

		/// <param name="presentation"> </param>
		/// <returns> <seealso cref="MokuPresentationType"/> </returns>
		public static MokuPresentationType of(Presentation presentation)
		{
			MokuPresentationType[] allElements = values();
			foreach (MokuPresentationType pType in allElements)
			{
				// This is a reference comparison. INTERNAL_ID holds a null BICS presentation, so a
				// null argument matches it and returns INTERNAL_ID instead of throwing.
				if ((object)pType.getBicsPresentation() == (object)presentation)
				{
					return pType;
				}
			}
			// Any presentation that none of the nine instances holds ends up here.
			throw Throwable.__unmap(new IllegalArgumentException("Invalid Type!"));
		}

		public static MokuPresentationType INTERNAL_ID
		{
			get
			{
				return internalId;
			}
		}

		/// <param name="polyType"> </param>
		/// <returns> <seealso cref="MokuPresentationType"/> </returns>
		public static MokuPresentationType of(PolyPresentationType polyType)
		{
			MokuPresentationType[] allElements = values();
			foreach (MokuPresentationType pType in allElements)
			{
				// Equals is called on the stored poly type, which the static constructor sets to a
				// non-null constant for every instance.
				if (pType.polyType.Equals((object)polyType))
				{
					return pType;
				}
			}
			throw Throwable.__unmap(new IllegalArgumentException("Invalid Type!"));
		}

		public static MokuPresentationType KEY
		{
			get
			{
				return key;
			}
		}

		/// <summary>
		/// Returns null for INTERNAL_ID, which has no BICS counterpart.
		/// </summary>
		public Presentation getBicsPresentation()
		{
			return this.bicsType;
		}

		/// <summary>
		/// True only for INTERNAL_ID, KEY and KEY_NOT_COMPOUND. All display-key and text kinds are
		/// optional.
		/// </summary>
		public bool isMandatory()
		{
			return this.mandatory;
		}

		public static MokuPresentationType SHORT_TEXT
		{
			get
			{
				return shortText;
			}
		}

		public static MokuPresentationType MEDIUM_TEXT
		{
			get
			{
				return mediumText;
			}
		}

		public static MokuPresentationType LONG_TEXT
		{
			get
			{
				return longText;
			}
		}

		/// <returns> the polyType </returns>
		public PolyPresentationType getPolyPresentation()
		{
			return this.polyType;
		}

		public static MokuPresentationType DISPLAY_KEY
		{
			get
			{
				return displayKey;
			}
		}

		public static MokuPresentationType KEY_NOT_COMPOUND
		{
			get
			{
				return keyNotCompound;
			}
		}

		public static MokuPresentationType DISPLAY_KEY_NOT_COMPOUND
		{
			get
			{
				return displayKeyNotCompound;
			}
		}

		/// <param name="bicsType"> </param>
		/// <param name="polyType"> </param>
		/// <param name="isMandatory"> - </param>
		private MokuPresentationType(string name, int ordinal, PolyPresentationType polyType, Presentation bicsType, bool isMandatory) : base(name, ordinal)
		{
			this.polyType = polyType;
			this.bicsType = bicsType;
			this.mandatory = isMandatory;
		}

		/// <returns> MokuPresentationType[] </returns>
		public static MokuPresentationType[] values()
		{
			// The copy keeps callers from replacing entries in allValues, which both of() lookups
			// scan.
			MokuPresentationType[] copy = new MokuPresentationType[allValues.Length];
			System2.arraycopy(allValues, 0, copy, 0, allValues.Length);
			return copy;
		}

		static MokuPresentationType()
		{
			// The arguments are the constant name, the ordinal, the poly type, the BICS
			// presentation and the mandatory flag.
			internalId = new MokuPresentationType("INTERNAL_ID", 0, PolyPresentationType.INTERNAL_ID, null, true);
			key = new MokuPresentationType("KEY", 1, PolyPresentationType.KEY, Presentation.KEY, true);
			keyNotCompound = new MokuPresentationType("KEY_NOT_COMPOUND", 2, PolyPresentationType.KEY_NOT_COMPOUND, Presentation.KEY_NOT_COMPOUND, true);
			displayKey = new MokuPresentationType("DISPLAY_KEY", 3, PolyPresentationType.DISPLAY_KEY, Presentation.DISPLAY_KEY, false);
			displayKeyNotCompound = new MokuPresentationType("DISPLAY_KEY_NOT_COMPOUND", 4, PolyPresentationType.DISPLAY_KEY_NOT_COMPOUND, Presentation.DISPLAY_KEY_NOT_COMPOUND, false);
			text = new MokuPresentationType("TEXT", 5, PolyPresentationType.TEXT, Presentation.TEXT, false);
			shortText = new MokuPresentationType("SHORT_TEXT", 6, PolyPresentationType.SHORT_TEXT, Presentation.SHORT_TEXT, false);
			// Poly MEDIUM_TEXT pairs with Presentation.MIDDLE_TEXT, so
			// of(Presentation.MIDDLE_TEXT) yields MEDIUM_TEXT.
			mediumText = new MokuPresentationType("MEDIUM_TEXT", 7, PolyPresentationType.MEDIUM_TEXT, Presentation.MIDDLE_TEXT, false);
			longText = new MokuPresentationType("LONG_TEXT", 8, PolyPresentationType.LONG_TEXT, Presentation.LONG_TEXT, false);
			// The properties return the fields assigned above, so this array must be built after
			// them. Its order follows the ordinals 0 to 8.
			allValues = new MokuPresentationType[]{INTERNAL_ID, KEY, KEY_NOT_COMPOUND, DISPLAY_KEY, DISPLAY_KEY_NOT_COMPOUND, TEXT, SHORT_TEXT, MEDIUM_TEXT, LONG_TEXT};
		}

		public static MokuPresentationType valueOf(string name)
		{
			// Matches the exact constant name, for example "SHORT_TEXT", not the poly or BICS
			// value.
			return (MokuPresentationType)(object)Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuPresentationType).TypeHandle), name);
		}

		internal static MokuPresentationType text;

		internal static MokuPresentationType internalId;

		internal static MokuPresentationType key;

		internal static MokuPresentationType displayKey;

		internal static MokuPresentationType shortText;

		internal static MokuPresentationType mediumText;

		internal static MokuPresentationType longText;

		internal static MokuPresentationType keyNotCompound;

		internal static MokuPresentationType displayKeyNotCompound;

		private static MokuPresentationType[] allValues;

		/// <summary>
		/// the corresponding poly presentation type
		/// </summary>
		private PolyPresentationType polyType;

		/// <summary>
		/// the corresponding BICS presentation type
		/// </summary>
		private Presentation bicsType;

		/// <summary>
		/// <code>false</code> if this type is indicating optional characteristics
		/// </summary>
		private bool mandatory;
	}
}
