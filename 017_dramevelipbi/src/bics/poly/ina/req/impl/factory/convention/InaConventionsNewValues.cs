/*
 * Holds the key strings used for a NewValues convention and exposes one shared instance of it. The
 * static constructor creates that instance with the name "NewValues" and passes the name to the
 * AbstractInaConventions base. The constructor is private, so getInstance is the only way to
 * obtain an instance from outside the class.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.consumer;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
	public class InaConventionsNewValues : AbstractInaConventions
	{
		public const string PLANNING_EXTENSIONS = "PlanningExtensions";

		public const string COORDINATES = "Coordinates";

		public const string NEW_VALUES_AS_STRING = "NewValueAsString";

		public const string PLANNING_MODE = "PlanningMode";

		public const string FOR_PRIVATE_VERSIONS_ONLY = "ForPrivateVersionsOnly";

		public const string FORCE_PLANNING = "ForcePlanning";

		public const string LOCKED_CELL = "LockedCell";

		public const string ACTION = "action";

		public const string ACTION_DESCRIPTION = "ActionDescription";

		/// <summary>
		/// Unlike the other constants, this value is upper case with underscores, and ACTION's
		/// value is lower case, so keys cannot be derived from the constant names.
		/// </summary>
		public const string MASS_DATA_ENTRY = "MASS_DATA_ENTRY";

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ensureInitialized()
		{
		}

		/// <summary>
		/// This always returns the same object, created when the class is first initialised.
		/// </summary>
		public static InaConventionsNewValues getInstance()
		{
			return InaConventionsNewValues.INSTANCE;
		}

		[LineNumberTable(new byte[]
		{
			159, 147, 239, 84
		})]
		static InaConventionsNewValues()
		{
			InaConventionsNewValues.INSTANCE = new InaConventionsNewValues("NewValues");
		}

		[LineNumberTable(new byte[]
		{
			159, 170, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private InaConventionsNewValues(string name) : base(name)
		{
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static InaConventionsNewValues INSTANCE;
	}
}
