/*
 * Represents a hierarchy level with no node type behind it. The constructor passes id, text and
 * owning hierarchy to the abstract level base, and the two overrides make the level report no
 * nodes and refuse any node-type request.
 */
using System.Runtime.CompilerServices;
using ikvm.@internal;
using ikvm.runtime;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.id;
using dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw
{
	/// <summary>Standard level during tree building process that doesn't directly correspond to a node type.</summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchyLevel" })]
	public class MokuModelledLevel : dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.AbstractMokuLevel, dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchyLevel, IPolyIdentifiable
	{
		#region Constructors

		[LineNumberTable(new byte[]
		{
			159, 156, 105
		})]
		public MokuModelledLevel(string id, string text, dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy)
			: base(id, text, hierarchy)
		{
		}

		#endregion
		#region Methods
		
		/// <summary>Modelled levels have no nodes; returns an empty list.</summary>
		[LineNumberTable(20)]
		public override java.util.List getNodes()
		{
			// The returned list is immutable, so callers can read it, but adding nodes to it
			// throws.
			return java.util.Collections.emptyList();
		}

		/// <summary>Not supported for modelled levels</summary>
		[LineNumberTable(25)]
		public override dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuNodeType getNodeType()
		{
			// Every call throws, so code walking levels must not ask a modelled level for its node
			// type.
			throw Throwable.__unmap(new java.lang.UnsupportedOperationException("Modelled levels do not have an associated node type"));
		}
		
		#endregion
	}
}
