/*
 * Holds only string constants for filter-related names and values, such as "And", "BETWEEN",
 * "SubSelections" and "MemberOperand"; because they are const, their values are copied into the
 * code that uses them at compile time.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
	public class InaConventionsFilters : global::java.lang.Object
	{
		public const string AND = "And";

		public const string CODE = "Code";

		public const string SUBSELECTIONS = "SubSelections";

		public const string OPERATOR = "Operator";

		public const string SELECTION = "Selection";

		public const string BETWEEN = "BETWEEN";

		public const string MEMBER_OPERAND = "MemberOperand";

		public const string ATTRIBUTE_NAME = "AttributeName";

		[LineNumberTable(3)]
		public InaConventionsFilters()
		{
		}
	}
}
