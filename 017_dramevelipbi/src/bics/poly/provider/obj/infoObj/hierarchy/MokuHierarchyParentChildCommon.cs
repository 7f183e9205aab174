/*
 * Common logic for a parent-child hierarchy. It exposes a single node type and decides how levels
 * are loaded. The constructor picks a lazy level manager when the query view supports lazy level
 * retrieval and no levels were given, and otherwise a manager over the given list. getNodeType
 * builds a new parent-child node type on every call, so getNodeType(name) and getNodeTypes each
 * work on a fresh object.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	using System;
	
	using com = com;
	using IKVM.Attributes;
	
	
	public class MokuHierarchyParentChildCommon:java.lang.Object
	{		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
        private IMokuHierarchy hierarchy;
		/// <summary>
		/// Set once in the constructor; getMokuLevels forwards to it.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
        private IMokuLevelManager levelManager;
		
		
        [LineNumberTable(new byte[]{6, 151, 231, 69, 50, 169})]
		public virtual IMokuNodeType getNodeType()
		{
			return new MokuNodeTypeParentChild(hierarchy, hierarchy.getDrillable());
		}
		
        [LineNumberTable(new byte[]{34, 159, 232, 55, 169, 107, 110})]
        public MokuHierarchyParentChildCommon(dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv, IMokuHierarchy hierarchy, java.util.List hierarchyLevels)
		{
			this.hierarchy = hierarchy;
            // Lazy support with an empty list picks the lazy manager; a non-empty list always uses
            // the given levels. The lazy path casts qv to MokuQueryView.
            if (qv.getStaticCapabilities().supportsLazyLevelRetrieval() && hierarchyLevels.isEmpty())
            {
            	levelManager = new LazyMokuLevelsManager((dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView) qv, hierarchy);
            }
            else
            {
            	levelManager = new MokuLevelManager(hierarchyLevels, hierarchy);
            }
		}
		
        [LineNumberTable(new byte[]{40, 159, 232, 55, 170, 235, 69})]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType getNodeType(System.String name)
		{
			IMokuNodeType node = getNodeType();
			// Only the one node type can match; any other name gives null.
			if (java.lang.String.instancehelper_equals(node.getName(), name))
				return node;
			return null;
		}

        [LineNumberTable(new byte[]{48, 133, 110, 99, 149})]
		public virtual java.util.List getNodeTypes()
		{
			// A one-element list from Collections.singletonList, which cannot be changed.
			return java.util.Collections.singletonList(getNodeType());
		}
		
        [LineNumberTable(new byte[]{53, 71, 149})]
		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/IMokuLevel;>;")]
		protected internal virtual java.util.List getMokuLevels()
		{
			return levelManager.getLevels();
		}
	}
}
