/*
 * Defines a fixed set of search-criterion constants built on OsAttributeType, each pairing a name
 * string with the Class of its value. The static constructor first forces the base class's own
 * setup, then builds eight instances, seven typed as String and one as java.util.Date, and stores
 * them in static fields that read-only static properties return. Both constructors are private, so
 * callers get instances only through these properties.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.objectservices.generic
{
	public class OsAttributeAdvancedSearchType : OsAttributeType
	{
		/// <summary>
		/// Runs once, before the first use of any static member of this class; from then on every
		/// caller shares the same eight instances.
		/// </summary>
		static OsAttributeAdvancedSearchType()
		{
			// Calling the empty base method runs OsAttributeType's static constructor, so the base
			// constants exist before any search type is built.
			OsAttributeType.ensureInitialized();
			Class class_ = Util.getClassFromTypeHandle(typeof(String).TypeHandle);
			technicalNameSearchType = new OsAttributeAdvancedSearchType("TECHNAME", class_);
			descriptionSearchType = new OsAttributeAdvancedSearchType("DESCRIPTION", class_);
			lastChangedBySearchType = new OsAttributeAdvancedSearchType("LASTCHANGEDBY", class_);
			// DATECHANGED is the one search type whose values are java.util.Date rather than
			// String.
			lastChangedOnSearchType = new OsAttributeAdvancedSearchType("DATECHANGED", Util.getClassFromTypeHandle(typeof(java.util.Date).TypeHandle));
			characteristicSearchType = new OsAttributeAdvancedSearchType("CHANM", class_);
			keyFigureSearchType = new OsAttributeAdvancedSearchType("KYFNM", class_);
			querySearchType = new OsAttributeAdvancedSearchType("QUERY", class_);
			infoproviderSearchType = new OsAttributeAdvancedSearchType("INFOPROVIDER", class_);
		}

		/// <summary>
		/// Has no body; calling it only makes sure this class's static constructor has run and the
		/// search types exist.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ensureSearchTypesInitialized()
		{
		}

		public static OsAttributeAdvancedSearchType TECHNICAL_NAME
		{
			get
			{
				return OsAttributeAdvancedSearchType.technicalNameSearchType;
			}
		}

		public static OsAttributeAdvancedSearchType DESCRIPTION
		{
			get
			{
				return OsAttributeAdvancedSearchType.descriptionSearchType;
			}
		}

		/// <summary>
		/// This static property has the same name as OsAttributeType.LAST_CHANGED_BY and hides it,
		/// so the name on this class yields the constant named LASTCHANGEDBY, not the base
		/// attribute named LastChangedBy.
		/// </summary>
		public static OsAttributeAdvancedSearchType LAST_CHANGED_BY
		{
			get
			{
				return OsAttributeAdvancedSearchType.lastChangedBySearchType;
			}
		}

		public static OsAttributeAdvancedSearchType LAST_CHANGED_ON
		{
			get
			{
				return OsAttributeAdvancedSearchType.lastChangedOnSearchType;
			}
		}

		public static OsAttributeAdvancedSearchType CHARACTERISTIC
		{
			get
			{
				return OsAttributeAdvancedSearchType.characteristicSearchType;
			}
		}

		public static OsAttributeAdvancedSearchType KEY_FIGURE
		{
			get
			{
				return OsAttributeAdvancedSearchType.keyFigureSearchType;
			}
		}

		public static OsAttributeAdvancedSearchType QUERY
		{
			get
			{
				return OsAttributeAdvancedSearchType.querySearchType;
			}
		}

		public static OsAttributeAdvancedSearchType INFOPROVIDER
		{
			get
			{
				return OsAttributeAdvancedSearchType.infoproviderSearchType;
			}
		}

		[LineNumberTable(new byte[]
		{
			6,
			104
		})]
		[Signature("(Ljava/lang/String;Ljava/lang/Class<*>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private OsAttributeAdvancedSearchType(string constant, Class attributeClass) : base(constant, attributeClass)
		{
		}

		/// <summary>
		/// Shortcut that fixes the value class to String; the static constructor passes String
		/// explicitly through the two-argument form.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			188,
			113
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private OsAttributeAdvancedSearchType(string constant) : base(constant, Util.getClassFromTypeHandle(typeof(String).TypeHandle))
		{
		}

		internal static OsAttributeAdvancedSearchType technicalNameSearchType;

		internal static OsAttributeAdvancedSearchType descriptionSearchType;

		internal static OsAttributeAdvancedSearchType lastChangedBySearchType;

		internal static OsAttributeAdvancedSearchType lastChangedOnSearchType;

		internal static OsAttributeAdvancedSearchType characteristicSearchType;

		internal static OsAttributeAdvancedSearchType keyFigureSearchType;

		internal static OsAttributeAdvancedSearchType querySearchType;

		internal static OsAttributeAdvancedSearchType infoproviderSearchType;
	}
}
