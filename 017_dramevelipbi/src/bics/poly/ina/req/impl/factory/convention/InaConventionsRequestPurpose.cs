/*
 * Lists request purpose names as string constants whose values equal their identifiers, for
 * example GET_RESULT_SET or VARIABLE_SUBMIT; the names cover server info, metadata, members,
 * hierarchies, result sets and variables, among others.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;
using java.lang;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
	/// <summary>
	/// Abstract, so it cannot be instantiated directly; the constants are compile-time values and
	/// are copied into calling code when that code is compiled.
	/// </summary>
	public abstract class InaConventionsRequestPurpose : Object
	{
		public const string SERVER_INFO = "SERVER_INFO";

		public const string GET_CUBE_META_DATA = "GET_CUBE_META_DATA";

		public const string GET_BLENDED_CUBE_META_DATA = "GET_BLENDED_CUBE_META_DATA";

		public const string GET_RESULT_SET = "GET_RESULT_SET";

		public const string CLOSE_DATASOURCE = "CLOSE_DATASOURCE";

		public const string GET_MEMBERS = "GET_MEMBERS";

		public const string GET_BLENDED_MEMBERS = "GET_BLENDED_MEMBERS";

		public const string VARIABLE_SUBMIT = "VARIABLE_SUBMIT";

		public const string OBJECT_SERVICES = "OBJECT_SERVICES";

		public const string HIERARCHY_LEVEL = "HIERARCHY_LEVEL";

		public const string GET_HIERARCHY_MEMBERS = "GET_HIERARCHY_MEMBERS";

		public const string FORMULA_CAPABILITIES = "FORMULA_CAPABILITIES";

		public const string GET_HIERARCHY_ANCESTOR_NODES = "GET_HIERARCHY_ANCESTOR_NODES";

		public const string GET_CLOUD_MODELS = "GET_CLOUD_MODELS";

		public const string GET_OBJECT_DETAILS = "GET_OBJECT_DETAILS";

		[LineNumberTable(3), MethodImpl(MethodImplOptions.NoInlining)]
		public InaConventionsRequestPurpose()
		{
		}
	}
}
