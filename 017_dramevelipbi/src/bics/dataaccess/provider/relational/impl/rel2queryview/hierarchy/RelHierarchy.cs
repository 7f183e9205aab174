/*
 * Adapts a relational provider hierarchy to the hierarchy, member-access and query-view hierarchy
 * interfaces on top of RelMdHierarchy. The constructor wraps every provider node type in a
 * RelNodeType and keeps them in a map. Provider levels are wrapped in RelLevel objects only on the
 * first getLevels call and then cached. createMember turns provider members into wrappers:
 * hierarchy nodes go through their node type and other members become RelLeaf, and getRootNodes
 * and getNodes use it for the roots. Member lookup, selection and sorting calls are forwarded to
 * the characteristic, while activity, alignment, due date and result-set sorting are fixed values
 * with no-op setters.
 */
using System.Runtime.CompilerServices;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview;
using dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHierarchy" })]
	public class RelHierarchy : RelMdHierarchy, IProviderHierarchy, IProviderMdHierarchy, IObject, IProviderCapability, IProviderMemberAccessSupport, IProviderMdMemberAccessSupport, IProviderQvHierarchy
	{
		// Starts at 1 in the constructor and is changed only through setInitialDrillLevel, which
		// stores any int without a range check; getNodes does not consult it.
		private int initialDrillLevel;

		// Filled once in the constructor with one RelNodeType per provider node type, keyed by the
		// provider object itself, so lookups depend on that object's equals and hashCode.
		[Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/hierarchy/IRelationalNodeType;Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/hierarchy/RelNodeType;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Map nodeTypes;

		// Null until the first getLevels call, then holds the RelLevel wrappers in provider order;
		// the provider is not asked for levels again.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/hierarchy/RelLevel;>;")]
		private List levels;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(173)]
		public virtual Alignment getNodeAlignment()
		{
			// Always DEFAULT, and setNodeAlignment discards its argument, so this value cannot be
			// changed.
			return Alignment.DEFAULT;
		}

		public virtual int getInitialDrillLevel()
		{
			return initialDrillLevel;
		}

		[LineNumberTable(126)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual RelLevel getMaximumLevel()
		{
			// The last entry of the cached level list: with three levels this is index 2, and an
			// empty list makes get(-1) throw IndexOutOfBoundsException.
			return (RelLevel)getLevels().get(getLevels().size() - 1);
		}

		[LineNumberTable(190)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual RelNodeType getNodeType(IRelationalNodeType relationalNodeType)
		{
			// Yields null for a provider node type that was not in the constructor's list, since
			// HashMap.get returns null for unknown keys.
			return (RelNodeType)((HashMap)nodeTypes).get((object)relationalNodeType);
		}

		[LineNumberTable(new byte[] { 42, 112, 103, 109, 138 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual RelInfoObjectMember createMember(IRelationalMember providerMember)
		{
			// Reference comparison with the enum constant; every other member type takes the leaf
			// path below.
			if ((object)providerMember.getType() == MemberType.HIERARCHY_NODE)
			{
				// A hierarchy-node member must implement IRelationalNode, and the node's own type
				// picks the RelNodeType that builds the wrapper.
				IRelationalNode relationalNode = (IRelationalNode)providerMember;
				RelNodeType nodeType = getNodeType(relationalNode.getNodeType());
				return nodeType.createMember(relationalNode);
			}
			// Other members are cast to IRelationalLeaf and wrapped together with this hierarchy's
			// characteristic.
			return new RelLeaf(getCharacteristic(), (IRelationalLeaf)providerMember);
		}

		[LineNumberTable(new byte[] { 52, 108, 102, 130, 108, 120, 46, 168 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/RelInfoObjectMember;>;")]
		public virtual List getRootNodes()
		{
			// A null root list from the provider is passed on as null, while an empty list gives
			// an empty result.
			List rootNodes = getProviderHierarchy().getRootNodes();
			if (rootNodes == null)
			{
				return null;
			}
			// Sized to the provider list; each root is converted by createMember in turn, so the
			// result keeps the provider's order.
			ArrayList arrayList = new ArrayList(rootNodes.size());
			Iterator iterator = rootNodes.iterator();
			while (iterator.hasNext())
			{
				IRelationalMember relationalMember = (IRelationalMember)iterator.next();
				((AbstractList)arrayList).add((object)this.createMember(relationalMember));
			}
			return arrayList;
		}

		[LineNumberTable(new byte[] { 86, 107, 108, 113, 120, 51, 200 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/hierarchy/RelLevel;>;")]
		public virtual List getLevels()
		{
			// The first call wraps each provider level in a RelLevel bound to this hierarchy, and
			// every later call returns that same list instance.
			if (levels == null)
			{
				// This local shadows the field, which is why the field is written as this.levels
				// below.
				List levels = getProviderHierarchy().getLevels();
				this.levels = new ArrayList(levels.size());
				Iterator iterator = levels.iterator();
				while (iterator.hasNext())
				{
					IRelationalLevel level = (IRelationalLevel)iterator.next();
					((AbstractList)this.levels).add((object)new RelLevel(this, level));
				}
			}
			return this.levels;
		}

		[LineNumberTable(121)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual RelLevel getMinimumLevel()
		{
			// Index 0 of the level list; like getMaximumLevel, it throws on an empty list.
			return (RelLevel)getLevels().get(0);
		}

		[LineNumberTable(new byte[] { 160, 69, 107, 142 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual RelNode getParent(IProviderCharacteristicMember member)
		{
			// Only RelLeaf members report a parent here, so nodes and any other member type yield
			// null.
			if (member is RelLeaf)
			{
				return ((RelLeaf)member).getParent();
			}
			return null;
		}

		[LineNumberTable(131)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual RelLevel getLevel(int number)
		{
			// number is a zero-based list index, so 0 gives the minimum level and size minus one
			// the maximum; out-of-range values throw from List.get.
			return (RelLevel)getLevels().get(number);
		}

		[LineNumberTable(new byte[] { 11, 234, 55, 231, 74, 103, 113, 120, 52, 168 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RelHierarchy(RelCharacteristic characteristic, IRelationalHierarchy providerHierarchy)
			: base(characteristic, providerHierarchy)
		{
			initialDrillLevel = 1;
			List nodeTypes = providerHierarchy.getNodeTypes();
			// Node types are wrapped eagerly, so that member creation can find every type the
			// provider declared at construction time.
			this.nodeTypes = new HashMap(nodeTypes.size());
			Iterator iterator = nodeTypes.iterator();
			while (iterator.hasNext())
			{
				IRelationalNodeType relationalNodeType = (IRelationalNodeType)iterator.next();
				this.nodeTypes.put((object)relationalNodeType, (object)new RelNodeType(this, relationalNodeType));
			}
		}

		// Always active with a no-op setActive; likewise no due date is kept, so getDueDate
		// returns null.
		public virtual bool isActive()
		{
			return true;
		}

		public virtual void setActive(bool active)
		{
		}

		public virtual Date getDueDate()
		{
			return null;
		}

		[LineNumberTable(116)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Signature("(I)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/RelInfoObjectMember;>;")]
		public virtual List getNodes(int drillLevel)
		{
			// drillLevel is ignored: each call returns freshly built root wrappers, exactly as
			// getRootNodes does.
			return getRootNodes();
		}

		[LineNumberTable(new byte[] { 98, 127, 3, 113, 2, 232, 69 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IProviderNodeType getNodeType(string name)
		{
			// Linear scan in HashMap iteration order that returns the first wrapper whose name
			// equals the argument, or null when none matches.
			Iterator iterator = nodeTypes.values().iterator();
			while (iterator.hasNext())
			{
				RelNodeType relNodeType = (RelNodeType)iterator.next();
				if (java.lang.String.instancehelper_equals(relNodeType.getName(), name))
				{
					return relNodeType;
				}
			}
			return null;
		}

		[LineNumberTable(158)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/hierarchy/RelNodeType;>;")]
		public virtual List getNodeTypes()
		{
			// A new list copied from the map values, so callers can change it without touching the
			// map; its order follows HashMap iteration.
			return new ArrayList(nodeTypes.values());
		}

		public virtual void setInitialDrillLevel(int level)
		{
			initialDrillLevel = level;
		}

		public virtual void setNodeAlignment(Alignment alignment)
		{
		}

		[LineNumberTable(195)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Selection.SelectionPresentationType getDefaultSelectorPresentation()
		{
			return Selection.SelectionPresentationType.DROP_DOWN_BOX;
		}

		[LineNumberTable(200)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IProviderInfoObjectMember getMember(string name)
		{
			// This and the following member-access and selection methods forward their arguments
			// unchanged to getCharacteristic(), so their results and limits are those of the
			// characteristic.
			return getCharacteristic().getMember(name);
		}

		[LineNumberTable(205)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getMembers(List names)
		{
			return getCharacteristic().getMembers(names);
		}

		[LineNumberTable(210)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getMembers()
		{
			return getCharacteristic().getMembers();
		}

		[LineNumberTable(215)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getMembers(int maxMembers)
		{
			return getCharacteristic().getMembers(maxMembers);
		}

		[LineNumberTable(220)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getMembers(IProviderComponent selection)
		{
			return getCharacteristic().getMembers(selection);
		}

		[LineNumberTable(225)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getMembers(IProviderComponent selection, int maxMembers)
		{
			return getCharacteristic().getMembers(selection, maxMembers);
		}

		[LineNumberTable(230)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection)
		{
			return getCharacteristic().getMembers(spaceRestriction, searchSelection);
		}

		[LineNumberTable(235)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection, int maxMembers)
		{
			return getCharacteristic().getMembers(spaceRestriction, searchSelection, maxMembers);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(240)]
		public virtual IProviderSorting getMemberAccessSorting()
		{
			return getCharacteristic().getMemberAccessSorting();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(245)]
		public virtual IProviderSelectionCapabilities getMemberAccessSelectionCapabilities()
		{
			return getCharacteristic().getMemberAccessSelectionCapabilities();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(250)]
		public virtual IProviderComponent createSelectionComponent(Selection.ComponentType componentType)
		{
			return getCharacteristic().createSelectionComponent(componentType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(255)]
		public virtual IProviderComponentList createSelectionComponentList()
		{
			return getCharacteristic().createSelectionComponentList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(260)]
		public virtual IProviderLiteralMember createPresentationLiteralMember()
		{
			return getCharacteristic().createPresentationLiteralMember();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(265)]
		public virtual bool isCompatible(IProviderInfoObject other)
		{
			return getCharacteristic().isCompatible(other);
		}

		public virtual IProviderQvHierarchySorting getResultSetSorting()
		{
			// No result-set sorting is provided, so callers always receive null.
			return null;
		}

		[HideFromJava]
		IProviderLevel IProviderHierarchy.getMinimumLevel()
		{
			// These explicit interface members return the RelLevel and RelNode results of the
			// public methods under the broader IProviderLevel and IProviderNode types.
			return this.getMinimumLevel();
		}

		[HideFromJava]
		IProviderLevel IProviderHierarchy.getMaximumLevel()
		{
			return this.getMaximumLevel();
		}

		[HideFromJava]
		IProviderLevel IProviderHierarchy.getLevel(int a)
		{
			return this.getLevel(a);
		}

		[HideFromJava]
		IProviderNode IProviderHierarchy.getParent(IProviderCharacteristicMember a)
		{
			return this.getParent(a);
		}
	}
}
