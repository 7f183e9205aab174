using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java.lang;

namespace dramevel.ip.bi.bics.poly.boc.sac.impl.version
{
	/// <summary>
	/// Property names used in planning-version requests and responses; the values must match the
	/// remote keys exactly.
	/// </summary>
	public sealed class VersionConstants : Object
	{
		public const string ID = "id";

		public const string IS_PUBLIC = "isPublic";

		public const string IS_IN_PUBLIC_EDIT_MODE = "isInPublicEditMode";

		public const string IS_SHARED = "isShared";

		public const string OWNER = "owner";

		public const string CATEGORY = "category";

		public const string DESCRIPTION = "description";

		public const string SOURCE_VERSION_ID = "sourceVersionId";

		public const string VERSION_ID = "versionId";

		public const string OPERATIONS = "operations";

		public const string VERSIONS = "versions";

		public const string FILTER_OUT_READ_ONLY_FACTS = "filterOutReadOnlyFacts";

		public const string TARGET_VERSION_ID = "targetVersionId";

		public const string FILTER_OUT_UNCHANGED_FACTS = "filterOutUnchangedFacts";

		public const string UNDO_STATES = "undoStates";

		[LineNumberTable(3), MethodImpl(MethodImplOptions.NoInlining)]
		public VersionConstants()
		{
		}
	}
}
