/*
 * Defines exactly two parameter node kinds, Root and Nested, as fixed instances that the static
 * constructor builds once. Because the constructor is private, no other instances can exist, so
 * kinds can be compared by reference, and ToString returns each kind's label.
 */
using System;
using java.lang;
using dramevel.ip.bi.metadata;
namespace dramevel.ip.bi.metadata
{
	public class MdParameterNodeType : java.lang.Object
	{
		internal static MdParameterNodeType root;
		internal static MdParameterNodeType nested;
		private readonly string m_constant;

		public static MdParameterNodeType ROOT
		{
			get
			{
				return MdParameterNodeType.root;
			}
		}

		public static MdParameterNodeType NESTED
		{
			get
			{
				return MdParameterNodeType.nested;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private MdParameterNodeType(string constant) : base()
		{
			this.m_constant = constant;
		}

		static MdParameterNodeType()
		{
			MdParameterNodeType.root = new MdParameterNodeType("Root");
			MdParameterNodeType.nested = new MdParameterNodeType("Nested");
		}

		public override string ToString()
		{
			return this.m_constant;
		}
	}
}
