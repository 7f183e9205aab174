/*
 * Builds the levels of a hierarchy from level candidates and, for a hierarchy that is neither
 * parent-child nor modelled, derives node types from those levels. The constructor fills the level
 * list first, because the node-type step reads it back through getLevels. For parent-child or
 * modelled hierarchies the node-type list is never created and getNodeTypes returns null.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	[Implements(new[]{"dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuLevelManager"})]
	public class MokuLevelManager : java.lang.Object, IMokuLevelManager
	{
		[LineNumberTable(new byte[] {
    159, 153, 104, 104, 118, 134
})]
		[Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/MokuL" +
            "evelCandidate;>;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/IMokuHi" +
            "erarchy;)V")]
		public MokuLevelManager(java.util.List hierarchyLevels, IMokuHierarchy hierarchy) : base()
		{
			this.initializeLevels(hierarchyLevels, hierarchy);
			if (!hierarchy.isParentChild() && !hierarchy.isModelled())
			{
				this.initializeNodeTypes();
			}
		}

		[LineNumberTable(new byte[] {
    159, 179, 113, 120, 51, 168
})]
		[Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/MokuL" +
            "evelCandidate;>;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/IMokuHi" +
            "erarchy;)V")]
		private void initializeLevels(java.util.List levelCandidates, IMokuHierarchy hierarchy)
		{
			// Sized to the candidate count; each candidate yields one level in the same order, so
			// an empty candidate list leaves an empty level list.
			this.hierarchyLevels = new java.util.ArrayList(levelCandidates.size());
			java.util.Iterator iterator = levelCandidates.iterator();
			while (iterator.hasNext())
			{
				MokuLevelCandidate candidate = (MokuLevelCandidate)iterator.next();
				this.hierarchyLevels.add(candidate.newHierarchyLevel(hierarchy));
			}
		}

		[LineNumberTable(new byte[] {
    159, 171, 103, 115, 103, 56, 175
})]
		private void initializeNodeTypes()
		{
			java.util.List levels = this.getLevels();
			// Every level except the last becomes a node type: with 4 levels, indices 0 to 2 give
			// 3 node types. Each level is cast to IMokuNodeType, so a level that does not
			// implement it throws here. With no levels the capacity is -1, and ArrayList throws
			// IllegalArgumentException for a negative capacity.
			this.nodeTypes = new java.util.ArrayList(levels.size() - 1);
			for (int i = 0; i < levels.size() - 1; i++)
			{
                this.nodeTypes.add((IMokuNodeType)levels.get(i));
			}
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/IMokuL" +
            "evel;>;")]
		public virtual java.util.List getLevels()
		{
			return this.hierarchyLevels;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/IMokuN" +
            "odeType;>;")]
		public virtual java.util.List getNodeTypes()
		{
			// Null when the constructor skipped initializeNodeTypes.
			return this.nodeTypes;
		}

		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/IMokuLev" +
            "el;>;")]
		private java.util.List hierarchyLevels;
		
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/IMokuNod" +
            "eType;>;")]
		private java.util.List nodeTypes;
    }
}
