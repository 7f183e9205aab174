/*
 * Turns a level node type into a text node. It reports an alternative name and always gives STRING
 * as the member value type, whichever level it is, so the parent's maximum-level check is skipped.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy {
	using System;
	using System.Runtime.CompilerServices;
	
	using IKVM.Attributes;
	
	using java;
	
	
	public class MokuLevelNodeTypeText : dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.MokuLevelNodeType {

		[LineNumberTable(new byte[] { 159, 153, 105 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuLevelNodeTypeText(string id, string text, dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy) : base(id, text, hierarchy) {
		}

		public override bool hasAlternativeName() {
			return true;
		}

		public override string getAlternativeName() {
			// Every instance returns this same fixed label, and hasAlternativeName returns true to
			// match it.
			return "Text Node";
		}

		[LineNumberTable(26)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType() {
			return dramevel.ip.bi.@base.application.@base.ValueType.STRING;
		}

		[LineNumberTable(32)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override java.util.List getNodes() {
			return java.util.Collections.emptyList();
		}
	}
}
