using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy
{
	/// <summary>
	/// A level of the hierarchy of a structure: its nodes are the structure members on that
	/// level; members that are no hierarchy nodes stand on level 0.
	/// </summary>
	public class ProviderStructureHierarchyLevel : java.lang.Object, IProviderLevel
	{
		private readonly ProviderStructure structure;

		private readonly int levelNumber;

		public ProviderStructureHierarchyLevel(ProviderStructure structure, int levelNumber)
		{
			this.structure = structure;
			this.levelNumber = levelNumber;
		}

		public virtual int getLevelNumber()
		{
			return this.levelNumber;
		}

		public virtual string getLevelText()
		{
			return java.lang.Integer.toString(this.levelNumber);
		}

		public virtual java.util.List getNodes()
		{
			java.util.List nodes = new java.util.ArrayList();
			java.util.Iterator iterator = this.structure.getMembers().iterator();
			while (iterator.hasNext())
			{
				object member = iterator.next();
				IProviderLevel level = member is IProviderNode ? ((IProviderNode)member).getLevel() : null;
				int number = level != null ? level.getLevelNumber() : 0;
				if (number == this.levelNumber)
				{
					nodes.add(member);
				}
			}
			return nodes;
		}
	}
}
