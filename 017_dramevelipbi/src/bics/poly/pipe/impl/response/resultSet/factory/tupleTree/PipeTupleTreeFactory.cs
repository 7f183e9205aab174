/*
 * Builds one member tree per poly axis from a connection result response, turning each axis's flat
 * list of tuples into a hierarchy of drillable members. For each tuple it compares member indices
 * level by level with the previous tuple. It writes only the part from the first changed level
 * down, steering a tree filler up and down to the right depth. The resulting trees are wrapped,
 * keyed by axis, in a PipeMembersInTupleTree.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory.tupleTree
{
	public class PipeTupleTreeFactory : java.lang.Object
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse response;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 159, 104, 103
		})]
		public PipeTupleTreeFactory(dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse response) : base()
		{
			this.response = response;
		}

		[LineNumberTable(new byte[]
		{
			159, 164, 102, 117, 116, 103, 107, 115, 133, 105,
			121, 105, 105, 104, 38, 173, 104, 99, 104, 109,
			115, 133, 99, 103, 110, 110, 112, 144, 135, 101,
			39, 171, 233, 47, 15, 239, 50, 235, 101
		})]
		[Signature("(Lcom/sap/ip/bi/bics/poly/api/response/member/IPolyMemberCollection<+Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>;)Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/factory/tupleTree/PipeMembersInTupleTree;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual PipeMembersInTupleTree newTupleTree(dramevel.ip.bi.bics.poly.api.response.member.IPolyMemberCollection memberCollection)
		{
			java.util.HashMap treesByAxis = new java.util.HashMap();
			dramevel.ip.bi.bics.poly.api.util.PolyAxis[] axes = dramevel.ip.bi.bics.poly.api.util.PolyAxis.values();
			for (int axisIndex = 0; axisIndex < axes.Length; axisIndex++)
			{
				dramevel.ip.bi.bics.poly.api.util.PolyAxis polyAxis = axes[axisIndex];
				dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnTupleAxis tuples = this.response.getAxis(polyAxis).newTuples();
				PipeTupleTree pipeTupleTree = new PipeTupleTree();
				// The tree is registered before the empty check, so every axis gets an entry,
				// possibly an empty tree.
				treesByAxis.put(polyAxis, pipeTupleTree);
				if (tuples == null || tuples.size() == 0)
				{
					continue;
				}
				int tupleCount = tuples.size();
				int drillableCount = this.response.getAxis(polyAxis).newDrillables().size();
				dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.tupleTree.IPipeTreeFiller filler = pipeTupleTree.filler();
				// One slot per level holds the member index last written there, and -1 marks that
				// nothing has been written yet.
				int[] lastMemberIndices = new int[drillableCount];
				for (int i = 0; i < lastMemberIndices.Length; i++)
				{
					lastMemberIndices[i] = -1;
				}
				for (int tupleIndex = 0; tupleIndex < tupleCount; tupleIndex++)
				{
					bool changed = false;
					for (int level = 0; level < drillableCount; level++)
					{
						int memberIndex = tuples.getMemberIndexOfTuple(tupleIndex, level);
						// Once a level has changed, all deeper levels are written even if their
						// index repeats, because they belong under the new parent; e.g. tuples
						// (0,0) then (1,0) write both levels for the second tuple.
						if (!changed && lastMemberIndices[level] == memberIndex)
						{
							continue;
						}
						changed = true;
						lastMemberIndices[level] = memberIndex;
						dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember member = memberCollection.getMember(polyAxis, level, memberIndex);
						// The filler may move at most one level down, into the node put last; a
						// gap of two or more levels means a parent was skipped and is reported as
						// an error.
						if (filler.getDepth() < level)
						{
							if (filler.getDepth() + 1 < level)
							{
								throw new java.lang.IllegalStateException("Previous Node should have been gone down!");
							}
							filler.goDownLastPut();
						}
						while (filler.getDepth() > level)
						{
							filler.goUp();
						}
						filler.put(member);
					}
				}
			}
			return new PipeMembersInTupleTree(treesByAxis);
		}
	}
}
