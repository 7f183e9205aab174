/*
 * Collects string constants naming the JSON keys and values that the InA response parser reads.
 * The class is abstract and holds only constants and an empty constructor, so it can only be
 * instantiated through subclasses.
 */
using System;
using ikvm.@internal;
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.poly.ina.res.impl.jsonParser.convention
{
	public abstract class InaConventionsGeneral : java.lang.Object
	{
		/// <summary>
		/// C# const values are copied into calling code at compile time, so code that uses them
		/// must be recompiled to see an edited value.
		/// </summary>
		public const string NAME = "Name";
		public const string DESCRIPTION = "Description";
		public const string VERSION = "Version";
		/// <summary>
		/// Meant to be appended to a name, with the dot included: "Name" + ID_SUFFIX gives
		/// "Name.ID".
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
		public const string NUMBER = "Number";
		public const string ATTRIBUTES = "Attributes";
		public const string HIERARCHY = "Hierarchy";
		public const string FIELD_NAME = "FieldName";
		public const string RESULT_SET_MEMBER_DEFAULT_READ_MODE = "ResultSetMemberDefaultReadMode";
		public const string RESULT_SET_MEMBER_READ_MODE = "ResultSetMemberReadMode";

		public const string SUPPORTED_RESULT_SET_MEMBER_READ_MODES = "SupportedResultSetMemberReadModes";

		public const string MEMBER = "Member";
		public const string MEMBERS = "Members";

		public const string VARIABLES = "Variables";

		[LineNumberTable(3)]
		public InaConventionsGeneral()
		{
		}
	}
}
