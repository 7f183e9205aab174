/*
 * Member-sorting capabilities object bound to a BwlyCapabilitiesStatic instance, reporting
 * result-set sorting as supported regardless of that instance.
 */
using dramevel.ip.bi.bics.poly.api.capabilities.connectionType;
using dramevel.ip.bi.bics.poly.impl.bw.capabilities;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.impl.bw.capabilities
{
	[EnclosingMethod("dramevel.ip.bi.bics.poly.impl.bw.capabilities.BwlyCapabilitiesStatic", "getMemberSortingCapabilities", "()Ldramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticMemberSorting;"), SourceFile("BwlyCapabilitiesStatic.java"), Modifiers(Modifiers.Super), InnerClass(null, default(Modifiers)), Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticMemberSorting"
	})]
	internal sealed class BwlyMemberSortingCapabilities : java.lang.Object, IPolyCapabilitiesStaticMemberSorting
	{
		// Enclosing instance passed in by the constructor; no member of this class reads it.
		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal BwlyCapabilitiesStatic outer;

		[LineNumberTable(166), MethodImpl(MethodImplOptions.NoInlining)]
		internal BwlyMemberSortingCapabilities(BwlyCapabilitiesStatic x0)
		{
			this.outer = x0;
		}

		// Constant answer; nothing in the object or its outer instance changes it.
		public bool supportsResultSetSorting()
		{
			return true;
		}
	}
}
