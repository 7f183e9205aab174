/*
 * Supplies fixed variable capabilities for the BW connection type. The object is an inner class of
 * BwlyCapabilitiesStatic, created by its getVariableCapabilities with a reference to the enclosing
 * object. Both capability queries return true whatever the state, and neither reads a field.
 */
using System.Runtime.CompilerServices;

using java;
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.capabilities.connectionType;

namespace dramevel.ip.bi.bics.poly.impl.bw.capabilities
{
	[EnclosingMethod("dramevel.ip.bi.bics.poly.impl.bw.capabilities.BwlyCapabilitiesStatic", "getVariableCapabilities", "()Ldramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticVariable;")]
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticVariable" })]
	[SourceFile("BwlyCapabilitiesStatic.java")]
	[InnerClass(null, 0)]
	[Modifiers(Modifiers.Super)]
	internal sealed class BwlyCapabilitiesStaticVariable : Object, IPolyCapabilitiesStaticVariable
	{
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal BwlyCapabilitiesStatic outer;

		[IKVM.Attributes.LineNumberTable(30), MethodImpl(MethodImplOptions.NoInlining)]
		internal BwlyCapabilitiesStaticVariable(BwlyCapabilitiesStatic outer)
		{
			// Keeps the enclosing capabilities object that created this instance.
			this.outer = outer;
		}

		public bool isSubmissionResettingQuery()
		{
			// Always reports that submitting variables resets the query.
			return true;
		}

		public bool validateMemberValues()
		{
			// Always reports that member values are validated.
			return true;
		}
	}
}
