/*
 * Supplies a hierarchy's levels and node types, loading each on first request and caching it. The
 * first getLevels call sends a level request built from the query view and the hierarchy. It turns
 * the response's level objects into candidates through the connection's ancillary factory, and
 * then into hierarchy levels. getNodeTypes derives its list from those levels, so it also triggers
 * that load.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	using System.Runtime.CompilerServices;
	using global::java.lang;
	using global::java.util;
	using global::dramevel.ip.bi.bics.poly.api.factory;
	using global::dramevel.ip.bi.bics.poly.provider.qv;
	using global::IKVM.Attributes;

	[Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuLevelManager" })]
	public partial class LazyMokuLevelsManager : Object, IMokuLevelManager
	{
		private dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView qv;

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159, 162, 232, 60, 135, 167, 103, 103
		})]
		public LazyMokuLevelsManager(MokuQueryView qv, IMokuHierarchy hierarchy)
		{
			// Null marks a list as not yet loaded; the getters test for it.
			this.hierarchyLevels = null;
			this.nodeTypes = null;
			this.qv = qv;
			this.hierarchy = hierarchy;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			0, 114, 108, 141, 113, 121, 57, 168
		})]
		private void initializeLevels()
		{
			// Chains request building, fetching and response parsing; the result is one candidate
			// per level object, in response order.
			List levels = newLevels(MokuLevelResponseManager.newInstance(MokuLevelRequestManager.newInstance(qv, hierarchy).fetchRequest()).newLevelObjects());
			hierarchyLevels = new ArrayList(levels.size());
			Iterator iterator = levels.iterator();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.MokuLevelCandidate candidate = (global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.MokuLevelCandidate)(object)iterator.next();
				// Binds each candidate to this manager's hierarchy to make the level stored for
				// later calls.
				hierarchyLevels.add(candidate.newHierarchyLevel(hierarchy));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159, 184, 103, 115, 103, 56, 175
		})]
		private void initializeNodeTypes()
		{
			List levels = getLevels();
			// Every level except the last becomes a node type: with 4 levels, indices 0 to 2 give
			// 3 node types. At least one level is required, because with none the capacity is -1,
			// which ArrayList rejects with IllegalArgumentException.
			nodeTypes = new ArrayList(levels.size() - 1);
			for (int i = 0; i < levels.size() - 1; i++)
			{
				// Each of these levels must also be a MokuLevelNodeType; otherwise the cast
				// throws.
				nodeTypes.add((global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.MokuLevelNodeType)(object)levels.get(i));
			}
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/IMokuLevel;>;"), MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159, 169, 107, 134
		})]
		public virtual List getLevels()
		{
			// Loads only once; later calls return the same list object.
			if (hierarchyLevels == null)
			{
				initializeLevels();
			}
			return hierarchyLevels;
		}

		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/base/application/base/IObject;>;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/MokuLevelCandidate;>;"), MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			11, 108, 118, 120, 104, 104, 110, 248, 
			60, 232, 70
		})]
		private List newLevels(List levelObjects)
		{
			ArrayList arrayList = new ArrayList(levelObjects.size());
			IPolyInfoObjectAncillaryFactory infoObjectAncillaryFactory = qv.getConnection().getFactory().getInfoObjectAncillaryFactory();
			Iterator iterator = levelObjects.iterator();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.@base.application.@base.IObject iobject = (global::dramevel.ip.bi.@base.application.@base.IObject)(object)iterator.next();
				string name = iobject.getName();
				string levelText = iobject.getText();
				// Only a level named exactly "All", compared case-sensitively, is flagged as the
				// total node; its text plays no part.
				bool isTotalNode = String.instancehelper_equals(name, "All");
				arrayList.add((global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.MokuLevelCandidate)(object)infoObjectAncillaryFactory.newHierarchyLevel(name, levelText, isTotalNode));
			}
			return arrayList;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/MokuLevelNodeType;>;"), MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159, 177, 107, 134
		})]
		public virtual List getNodeTypes()
		{
			if (nodeTypes == null)
			{
				initializeNodeTypes();
			}
			return nodeTypes;
		}

		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/IMokuLevel;>;")]
		private List hierarchyLevels;

		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/hierarchy/MokuLevelNodeType;>;")]
		private List nodeTypes;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IMokuHierarchy hierarchy;
	}
}
