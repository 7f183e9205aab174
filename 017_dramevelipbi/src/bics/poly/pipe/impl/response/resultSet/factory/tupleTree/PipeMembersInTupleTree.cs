/*
 * Presents tuple trees for several axes through the IPipeTupleTree interface. It keeps a map from
 * PolyAxis to PipeTupleTree and passes each call on to the tree stored for the given axis. The map
 * given to the constructor is kept by reference, so entries the caller adds later are seen here,
 * and changes made to trees through these methods are visible to the caller. Each method looks up
 * the axis first; when the map has no entry for it, get returns null and the other methods throw a
 * null reference exception.
 */
namespace dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory.tupleTree
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.tupleTree.IPipeTupleTree" })]
	public class PipeMembersInTupleTree : global::java.lang.Object, global::dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.tupleTree.IPipeTupleTree
	{
		// Axis-to-tree map, shared with whoever built it rather than copied.
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/factory/tupleTree/PipeTupleTree<Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>;>;")]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private readonly global::java.util.Map tupleTrees;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Map<Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/factory/tupleTree/PipeTupleTree<Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>;>;)V")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 157, 104, 103 })]
		public PipeMembersInTupleTree(global::java.util.Map tupleInfo)
		{
			this.tupleTrees = tupleInfo;
		}

		// Calls insertLevel on the axis's tree with position i and the members, which are passed
		// on as an Iterable, not copied.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;ILjava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>;)V")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 163, 120 })]
		public virtual void insertMeasureStructure(global::dramevel.ip.bi.bics.poly.api.util.PolyAxis axis, int i, global::java.util.List members)
		{
			((global::dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory.tupleTree.PipeTupleTree)tupleTrees.@get(axis)).insertLevel(i, (global::java.lang.Iterable)members);
		}

		// Returns the depth reported by the tree for this axis.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(26)]
		public virtual int getDepth(global::dramevel.ip.bi.bics.poly.api.util.PolyAxis axis)
		{
			return ((global::dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory.tupleTree.PipeTupleTree)tupleTrees.@get(axis)).getDepth();
		}

		// Returns the tree itself as an Iterable of nodes, not a copy, so later changes to the
		// tree show up when it is iterated again; returns null for an axis that has no tree.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;)Ljava/lang/Iterable<Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/tupleTree/IPipeTupleTreeNode;>;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(31)]
		public virtual global::java.lang.Iterable @get(global::dramevel.ip.bi.bics.poly.api.util.PolyAxis axis)
		{
			return (global::java.lang.Iterable)tupleTrees.@get(axis);
		}

		// Passes size and the member array unchanged to the tree for this axis.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 178, 120 })]
		public virtual void addElementToEachLevel(global::dramevel.ip.bi.bics.poly.api.util.PolyAxis axis, int size, global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember[] resultMembers)
		{
			((global::dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory.tupleTree.PipeTupleTree)tupleTrees.@get(axis)).addElementToEachLevel(size, resultMembers);
		}

		// Uses the map's string form, which lists each axis with its tree.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(41)]
		[global::IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return tupleTrees.ToString();
		}
	}
}
