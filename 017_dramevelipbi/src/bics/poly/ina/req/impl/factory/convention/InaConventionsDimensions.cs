using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using __String = System.String;
using __StringComparison = System.StringComparison;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
	/// <summary>
	/// <para>
	/// <pre>
	/// InaElement dimensions = InaFactory.createElement( InaConventionsDimensions.getInstance() );
	/// <seealso cref="InaConventions"/>.<seealso cref="InaConventionsDimensions"/>
	/// </pre>
	/// 
	/// <para>
	/// Keep in mind, that <seealso cref="InaFactory"/> might not creates an object of
	/// this type at all, in fact it might create some sub-class
	/// instance.
	/// </para>
	/// </para>
	/// </summary>
	public class InaConventionsDimensions : AbstractInaConventions
	{
		/// <summary>
		/// These static fields are set in the static constructor before INSTANCE, so the
		/// sub-conventions exist when the instance is built.
		/// </summary>
		internal static InaConventionsResultStructure resultStructure;
		internal static InaConventionsMembers members;
		private static readonly InaConventionsDimensions INSTANCE;
		public const string ATTRIBUTES = "Attributes";
		public const string AXIS = "Axis";
		public const string NON_EMPTY = "NonEmpty";
		public const string SORT_ORDER = "SortOrder";
		public const string TOP = "Top";

		public static InaConventionsDimensions getInstance()
		{
			return INSTANCE;
		}


		public static InaConventionsResultStructure RESULT_STRUCTURE
		{
			[HideFromJava]
			get
			{
				return resultStructure;
			}
		}


		public static InaConventionsMembers MEMBERS
		{
			[HideFromJava]
			get
			{
				return members;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 162, 103})]
		private InaConventionsDimensions(string _name) : base(_name)
		{
		}

		/// <summary>
		/// The order matters: result structure and members are set first, then the singleton with
		/// the fixed name "Dimensions".
		/// </summary>
		static InaConventionsDimensions()
		{
			resultStructure = InaConventionsResultStructure.getInstance();
			members = InaConventionsMembers.getInstance();
			INSTANCE = new InaConventionsDimensions("Dimensions");
		}
	}

}
