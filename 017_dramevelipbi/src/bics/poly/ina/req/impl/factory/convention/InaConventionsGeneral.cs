/*
 * Collects string constants used as keys and values under the Ina naming conventions. The class is
 * abstract and declares only constants and an empty constructor, so its members are used without
 * an instance.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using java.lang;

	public abstract class InaConventionsGeneral : Object
	{
		public const string NAME = "Name";

		public const string DESCRIPTION = "Description";

		public const string VERSION = "Version";

		/// <summary>
		/// A suffix rather than a whole key: for example, "Name" + ID_SUFFIX gives "Name.ID".
		/// </summary>
		public const string ID_SUFFIX = ".ID";

		public const string KEY_ATTRIBUTE = "KeyAttribute";

		public const string TEXT_ATTRIBUTE = "TextAttribute";

		public const string AND = "And";

		public const string VALUE = "Value";

		public const string VALUES = "Values";

		public const string VALUE_TYPE = "ValueType";

		public const string NONE = "None";

		public const string CUBE = "Cube";

		public const string INPUT_ENABLED = "InputEnabled";

		public const string TYPE = "Type";

		public const string TEXT = "Text";

		public const string KEY = "Key";

		public const string ATTRIBUTES = "Attributes";

		public const string HIERARCHY = "Hierarchy";

		public const string FIELD_NAME = "FieldName";

		public const string MEMBER = "Member";

		public const string VARIABLES = "Variables";

		public const string VARIABLE = "Variable";

		[LineNumberTable(3)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public InaConventionsGeneral()
		{
		}
	}
}
