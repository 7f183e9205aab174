/*
 * Turns a raw result response and a member collection into row and column tuples.
 * newTupleCollection builds a tuple tree from the response and passes that tree to each enrichment
 * registered through addTupleTreeEnrichment, in registration order. It then walks each axis with
 * getTuples. getTuples rebuilds the member path of each node and creates a tuple through
 * polyFactory's tuple factory at the axis's deepest level. An enrichment added after a
 * newTupleCollection call affects only later calls. The factory is generic in the tuple type it
 * produces.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using dramevel.ip.bi.bics.poly.api.util;
using dramevel.ip.bi.bics.poly.conn.api.response.resultSet;
using dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory;
using dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.tupleTree;
using dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory.tupleTree;
using IKVM.Attributes;
using System.Diagnostics.CodeAnalysis;
using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.api.response.member;
using dramevel.ip.bi.bics.poly.api.resultSet;
using java.lang;
using java.util;
namespace dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory
{
	[Implements(new[]
	         {
	         "dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeTupleCollectionFactory"
	         })]
	[Signature("<TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeTupleCollectionFactory<TTupleT;>;")]
	public class PipeTupleCollectionFactory : Object, IPipeTupleCollectionFactory
	{
		// Enrichments applied to every tuple tree, in insertion order; the list starts empty and
		// only grows.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/tupleTree/IPipeTupleTreeEnrichment;>;")]
		private List enrichments;

		// Source for the PipeTupleTreeFactory created on each newTupleCollection call.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IConnResultResponse rawResponse;

		// Supplies the tuple factory that turns a member path into a tuple.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMultiFactory<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;+Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TTupleT;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>;")]
		private IPolyMultiFactory polyFactory;

		// Expects each node of the axis to come after its parent, with top-level nodes at depth 0.
		// The stack holds the member path from the top level down to the current node.
		[Signature("(Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/tupleTree/IPipeTupleTree;Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;)Ljava/util/List<TTupleT;>;")]
		[LineNumberTable(new byte[]
		                 {
		                 9, 134,
		                 102, 104,
		                 127, 0,
		                 105, 105,
		                 101, 39,
		                 170, 109,
		                 139, 109,
		                 137, 106,
		                 253, 51,
		                 235, 81
		                 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private List getTuples([In] IPipeTupleTree pipeTupleTree, [In] PolyAxis polyAxis)
		{
			ArrayList arrayList = new ArrayList();
			Stack stack = new Stack();
			int axisDepth = pipeTupleTree.getDepth(polyAxis);
			Iterator iterator = pipeTupleTree.get(polyAxis).iterator();
			while (iterator.hasNext())
			{
				IPipeTupleTreeNode pipeTupleTreeNode = (IPipeTupleTreeNode)iterator.next();
				int depth = pipeTupleTreeNode.getDepth();
				dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember member = pipeTupleTreeNode.getMember();
				// When the walk moves back up the tree, entries deeper than the new node are
				// dropped, so the stack ends with that node's parent.
				while (depth < ((Vector)stack).size())
				{
					stack.pop();
				}
				// A node more than one level below the current path has no parent seen before it;
				// the order is broken and an IllegalStateException is thrown.
				if (depth > ((Vector)stack).size())
				{
					throw Throwable.__unmap(new IllegalStateException());
				}
				if (depth == ((Vector)stack).size())
				{
					stack.push(member);
				}
				// Only nodes at depth axisDepth - 1 produce tuples, each built from the full path.
				// With axisDepth 2 and nodes A(0), a1(1), a2(1), B(0), b1(1), the tuples are
				// (A,a1), (A,a2) and (B,b1). a2 first pops a1, and B pops the stack back to empty.
				if (depth == axisDepth - 1)
				{
					((List)arrayList).add((IPolyTuple)((object)this.polyFactory.getTupleFactory().newTuple(stack)));
				}
			}
			return arrayList;
		}

		[LineNumberTable(new byte[]
                   {
                   159, 175, 
					8, 171, 
					103, 103
                   })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnResultResponse;Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMultiFactory<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;+Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TTupleT;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>;)V")]
		public PipeTupleCollectionFactory([In] IConnResultResponse rawResponse, [In] IPolyMultiFactory polyFactory)
		{
			this.enrichments = new ArrayList();
			this.rawResponse = rawResponse;
			this.polyFactory = polyFactory;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		                 {
		                 159, 182,
		                 108, 136,
		                 125, 39,
		                 200, 103,
		                 120, 120
		                 })]
		[Signature("(Lcom/sap/ip/bi/bics/poly/api/response/member/IPolyMemberCollection<+Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>;)Lcom/sap/ip/bi/bics/poly/api/util/PolyAxisMapList<TTupleT;>;")]
		public virtual PolyAxisMapList newTupleCollection([In] IPolyMemberCollection memberCollection)
		{
			// A new tree factory and tree are built on each call; nothing from an earlier call is
			// reused.
			PipeTupleTreeFactory pipeTupleTreeFactory = new PipeTupleTreeFactory(this.rawResponse);
			PipeMembersInTupleTree pipeMembersInTupleTree = pipeTupleTreeFactory.newTupleTree(memberCollection);
			Iterator iterator = this.enrichments.iterator();
			while (iterator.hasNext())
			{
				IPipeTupleTreeEnrichment pipeTupleTreeEnrichment = (IPipeTupleTreeEnrichment)iterator.next();
				// Each enrichment receives the same tree object in turn, before any tuples are
				// read from it.
				pipeTupleTreeEnrichment.enrich(pipeMembersInTupleTree);
			}
			PolyAxisMapList polyAxisMapList = new PolyAxisMapList();
			// Rows and columns are read from the same tree separately, each with its own path
			// stack.
			polyAxisMapList.put(PolyAxis.ROWS, this.getTuples(pipeMembersInTupleTree, PolyAxis.ROWS));
			polyAxisMapList.put(PolyAxis.COLUMNS, this.getTuples(pipeMembersInTupleTree, PolyAxis.COLUMNS));
			return polyAxisMapList;
		}

		[LineNumberTable(new byte[]
		                 {
		                 5, 109
		                 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/tupleTree/IPipeTupleTreeEnrichment;)V")]
		public virtual void addTupleTreeEnrichment([In] IPipeTupleTreeEnrichment tupleTreeEnrichment)
		{
			this.enrichments.add((object)tupleTreeEnrichment);
		}
	}
}
