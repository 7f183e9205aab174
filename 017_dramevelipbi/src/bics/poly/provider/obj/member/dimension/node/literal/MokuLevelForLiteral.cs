/*
 * Presents a hierarchy level for a node that may still be a literal. Each query asks the
 * upgradable node to upgrade again. If the result is a literal member there is no real level, so
 * the level number is -1 and the text and id are null; otherwise the calls pass through to the
 * upgraded node's level. The level owns no nodes, and every getNodeType call builds a new literal
 * node type.
 */
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.poly.api.id;
using dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
using dramevel.ip.bi.bics.poly.provider.obj.member.literal;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal
{
	public class MokuLevelForLiteral : java.lang.Object, IMokuLevel, IProviderLevel, IPolyHierarchyLevel, IPolyIdentifiable
	{
		private readonly IMokuHierarchy hierarchy;

		private readonly IMokuUpgradableNode upgradableNode;

		public MokuLevelForLiteral(IMokuUpgradableNode upgradableNode, IMokuHierarchy hierarchy)
		{
			this.hierarchy = hierarchy;
			this.upgradableNode = upgradableNode;
		}

		private IMokuLevel getLevel()
		{
			IMokuDimensionMemberNode mokuDimensionMemberNode = upgradableNode.tryToUpgrade();
			if (mokuDimensionMemberNode is IMokuLiteralMember)
			{
				return null;
			}
			return mokuDimensionMemberNode.getLevel();
		}

		public virtual IMokuHierarchy getHierarchy()
		{
			return hierarchy;
		}

		public virtual java.util.List getNodes()
		{
			return java.util.Collections.emptyList();
		}

		public virtual int getLevelNumber()
		{
			// Calls getLevel twice, so the node is upgraded twice. The result is the level's index
			// in the hierarchy's level list, which is also -1 if the level is absent there; for
			// example, the third listed level gives 2.
			return (getLevel() != null) ? hierarchy.getLevels().indexOf(getLevel()) : (-1);
		}

		public virtual IMokuNodeType getNodeType()
		{
			return new MokuNodeTypeForLiteral(upgradableNode, getHierarchy());
		}

		public virtual string getLevelText()
		{
			IMokuLevel level = getLevel();
			if (level != null)
			{
				return level.getLevelText();
			}
			return null;
		}

		public virtual string getId()
		{
			IMokuLevel level = getLevel();
			if (level != null)
			{
				return level.getId();
			}
			return null;
		}
	}
}
