/*
 * Defines a fixed set of variable sub-type constants (hierarchy, hierarchy node, formula and
 * member set), each a Constant built with a description string that matches its property name. The
 * static constructor creates the four objects once, and the public static properties hand them
 * out. The constructor is private, so no new kinds can be created outside the class.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.constants;

#pragma warning disable 1591

namespace dramevel.ip.bi.@base.application.variables
{
	public class VariableSubType : global::dramevel.ip.bi.@base.constants.Constant
	{
		/// <summary>
		/// Internal and not readonly, these four fields are set only by the static constructor in
		/// the shown code and are read back by the matching public property.
		/// </summary>
		internal static global::dramevel.ip.bi.@base.application.variables.VariableSubType memberSet;
		internal static global::dramevel.ip.bi.@base.application.variables.VariableSubType hierarchyNode;
		internal static global::dramevel.ip.bi.@base.application.variables.VariableSubType hierarchy;
		internal static global::dramevel.ip.bi.@base.application.variables.VariableSubType formula;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void fzn()
		{
		}

		/// <summary>
		/// Each getter returns the shared field and creates nothing on the call.
		/// </summary>
		public static global::dramevel.ip.bi.@base.application.variables.VariableSubType MEMBER_SET
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return memberSet;
			}
		}

		public static global::dramevel.ip.bi.@base.application.variables.VariableSubType HIERARCHY_NODE
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return hierarchyNode;
			}
		}

		public static global::dramevel.ip.bi.@base.application.variables.VariableSubType HIERARCHY
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return hierarchy;
			}
		}

		public static global::dramevel.ip.bi.@base.application.variables.VariableSubType FORMULA
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return formula;
			}
		}

		/// <summary>
		/// Passes the description straight to Constant; being private, it limits instances to those
		/// the static constructor makes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 165, 103 })]
		private VariableSubType(string description)
			: base(description)
		{
		}

		/// <summary>
		/// Runs before the first access to any static member, so the getters find all four objects
		/// already assigned rather than null.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 153, 175, 175, 175 })]
		static VariableSubType()
		{
			hierarchy = new global::dramevel.ip.bi.@base.application.variables.VariableSubType("HIERARCHY");
			hierarchyNode = new global::dramevel.ip.bi.@base.application.variables.VariableSubType("HIERARCHY_NODE");
			formula = new global::dramevel.ip.bi.@base.application.variables.VariableSubType("FORMULA");
			memberSet = new global::dramevel.ip.bi.@base.application.variables.VariableSubType("MEMBER_SET");
		}
	}
}
