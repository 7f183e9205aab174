/*
 * Holds one shared instance of the result-structure conventions, created once by the static
 * constructor with the name "ResultStructure" and returned by getInstance. The string constants
 * give the key names Result, Members, Total, Visibility, Visible and Conditional for other code to
 * use. The private constructor means no second instance can be built.
 */
using System;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
	using IKVM.Attributes;
	using global::java.lang;
	using Exception = System.Exception;
	using Object = java.lang.Object;

	public class InaConventionsResultStructure : AbstractInaConventions
	{
		/// <summary>
		/// Assigned only in the static constructor, so every call to getInstance returns this same
		/// object.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static InaConventionsResultStructure INSTANCE;
		public const string RESULT = "Result";
		public const string RESULT_MEMBERS = "Members";
		public const string RESULT_TOTAL = "Total";
		public const string VISIBILITY = "Visibility";
		public const string VISIBLE = "Visible";
		public const string CONDITIONAL = "Conditional";

		[LineNumberTable(new byte[] { 159, 160, 103 })]
		private InaConventionsResultStructure(string name) : base(name)
		{
		}

		[LineNumberTable(21)]
		static InaConventionsResultStructure()
		{
			// The name passed here goes to the base class and is the only value that instance
			// gets.
			InaConventionsResultStructure instance = new InaConventionsResultStructure("ResultStructure");
			InaConventionsResultStructure.INSTANCE = instance;
		}

		/// <summary>
		/// No lazy creation is needed, because the static constructor has already run before this
		/// method can execute.
		/// </summary>
		public static InaConventionsResultStructure getInstance()
		{
			return InaConventionsResultStructure.INSTANCE;
		}
	}
}
