/*
 * Provides the consumer-side view of one hierarchy of a characteristic. It wraps a provider
 * hierarchy and its metadata, turns provider levels, node types and nodes into consumer objects,
 * and pushes settings such as drill level, node alignment, leaf visibility and level offset back
 * to the provider. Levels, node types and attributes are built lazily on first access and kept in
 * fields. Levels and node types report state changes back through onEvent, which resets the
 * hidden-state flags, resynchronizes the initial drill level and re-raises the event. Setters such
 * as setActive and setNodeAlignment raise STATE_CHANGED, which the owning characteristic receives
 * because setupHierarchy registers it as a listener. Instances come from createHierarchy, which
 * must run setupHierarchy first, since most methods dereference the fields it fills.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.@base.impl;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.bundle.bics.classic;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy
{
  public class Hierarchy : InfoObjectMemberAccessor, IHierarchyBase, IHierarchy, IEventSource, IMdHierarchy, IObject, IAttributeContainer, IMdAttributeContainer, IContext, IInfoObjectMemberAccessor, ICustomParameterContainer, ISessionBoundObject, IContextBase, IEventListener, IObjectProviderAccess, IInfoObjectMemberAccessorBase, ICustomParameterContainerBase
  {
    /// <summary>
    /// Cached initial drill level. The value -2 means it has not been read from the provider yet,
    /// and getInitialDrillLevel loads it on first use. Any other negative value makes
    /// synchronizeInitialDrillLevelToProvider send the provider's default drill level instead.
    /// </summary>
    private int initialDrillLevel;
    /// <summary>
    /// Locally chosen alignment. It is null until getNodeAlignment first reads the provider, and it
    /// may hold DEFAULT, which getNodeAlignment resolves through getDefaultNodeAlignment before
    /// returning.
    /// </summary>
    private Alignment nodeAlignment;
    /// <summary>
    /// When false, hasHiddenLevels and hasHiddenNodeTypes return true at once without scanning
    /// levels or node types.
    /// </summary>
    private bool leavesVisible;
    /// <summary>
    /// Three-state cache for hasHiddenLevels: -1 not computed yet, 0 no hidden level, 1 at least
    /// one hidden level. onEvent sets it back to -1 on every event other than a variable value
    /// change.
    /// </summary>
    private int hiddenLevelsState;
    /// <summary>
    /// Same three-state cache as hiddenLevelsState, used by hasHiddenNodeTypes and reset by onEvent
    /// in the same way.
    /// </summary>
    private int hiddenNodeTypesState;
    /// <summary>
    /// Set by setupHierarchy from an application property. The value X turns the check on with
    /// absolute counting, R turns it on with relative counting, and anything else leaves it off.
    /// </summary>
    private bool levelOffsetAutoCheck;
    /// <summary>
    /// Chooses which of the two counting branches checkLevelOffsetDrillLevel runs: false for the
    /// first visible level at or beyond the drill level, true for counting visible levels.
    /// </summary>
    private bool levelOffsetRelativeCount;
    /// <summary>
    /// Re-entry guard for checkLevelOffsetDrillLevel. While it is true, a further call returns 0
    /// and changes nothing.
    /// </summary>
    private bool processing_levelOffsetCheck;
    protected internal IProviderHierarchy providerHierarchy;
    /// <summary>
    /// Non-null only when the provider hierarchy implements the details interface. Callers fall
    /// back to TOP alignment, VISIBLE or false when it is null.
    /// </summary>
    private IProviderHierarchyDetailsSupport providerDetailSupport;
    /// <summary>
    /// Non-null only when the provider supports native leaf visibility. setLeavesVisible forwards
    /// to it, and supportsNativeLeafVisibility tests it.
    /// </summary>
    private IProviderHierarchyLeafVisibilitySupport providerLeafVisibilitySupport;
    protected internal IMdHierarchy mdHierarchy;
    private ICharacteristicBase characteristic;
    protected internal PresentationTypeBindingController presentationTypeAttributeBindingController;
    /// <summary>
    /// Level with the highest level number seen by populateLevelsFromProvider. It is reset together
    /// with minLevel whenever the levels are rebuilt.
    /// </summary>
    private Level maxLevel;
    /// <summary>
    /// Consumer levels kept sorted by Collections.sort. The list is null until the first getLevels
    /// call and is cleared again by destroy.
    /// </summary>
    private IModifiableListBase levels;
    /// <summary>
    /// Level with the lowest level number. getLevel uses it as the base for its direct index guess.
    /// </summary>
    private Level minLevel;
    /// <summary>
    /// Node types built once from the provider by getNodeTypesExt and then locked. onEvent clears
    /// the member caches of these node types when variable values change.
    /// </summary>
    private IModifiableListBase m_nodeTypesSelector;
    private IModifiableListBase attributes;
    private bool nodeCondensation;
    private CustomParameterContainer customParamterContainer;
    /// <summary>
    /// Maps non-node members to their parent node. A null parent is stored as well, so containsKey
    /// alone tells that the answer is already known.
    /// </summary>
    private Map memberParentCache;
    /// <summary>
    /// Members whose ancestor path has been resolved once. A hit lets
    /// getAncestorsPathNodesFromCache rebuild the path from parent links instead of asking the
    /// provider again.
    /// </summary>
    private Set ancestorsPathNodesCache;

    /// <summary>
    /// Creates a hierarchy through the session's object factory and binds it to the characteristic,
    /// metadata and provider hierarchy before returning it.
    /// </summary>
    public static IHierarchyBase createHierarchy(
      IServiceBase service,
      ICharacteristicBase characteristic,
      IMdHierarchy mdHierarchy,
      IProviderHierarchy providerHierarchy)
    {
      ISessionAnchor sessionAnchor = service.getSessionAnchor();
      // The instance is created for the service's session anchor, so the factory ties the new
      // object to that session.
      IHierarchyBase hierarchy = (IHierarchyBase) ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, ikvm.runtime.Util.getClassFromTypeHandle(typeof (Hierarchy).TypeHandle));
      // setupHierarchy fills the fields nearly every other method relies on, so the object is only
      // usable after this call.
      hierarchy.setupHierarchy(service, characteristic, mdHierarchy, providerHierarchy);
      return hierarchy;
    }

    /// <summary>
    /// Converts provider members into consumer members while keeping their order. Nodes are
    /// resolved through their node type. Nodes whose type name is not found are dropped, so the
    /// result can be shorter than the input. Non-node members are resolved through the
    /// characteristic.
    /// </summary>
    public virtual IModifiableListBase getNodesFromProviderNodes(
      java.util.List providerNodes)
    {
      // An empty input gives a fresh empty list instead of a pre-sized one.
      if (providerNodes.size() == 0)
        return (IModifiableListBase) ModifiableList.createModifiableList(this.getSessionAnchor());
      IModifiableListBase modifiableListBase = ModifiableList.createModifiableList(this.getSessionAnchor(), providerNodes.size());
      java.util.Iterator iterator = providerNodes.iterator();
      IProviderNodeType lastProviderNodeType = (IProviderNodeType) null;
      INodeTypeBase nodeTypeBase = (INodeTypeBase) null;
      while (iterator.hasNext())
      {
        IProviderInfoObjectMember providerInfoObjectMember = (IProviderInfoObjectMember) iterator.next();
        if (providerInfoObjectMember.getType().isNode())
        {
          IProviderNode providerNode = (IProviderNode) providerInfoObjectMember;
          IProviderNodeType providerNodeType = providerNode.getNodeType();
          // The node type is looked up only when the provider node type object changes. For
          // example, a run of 50 nodes of one type costs a single getNodeType call.
          if ((object) providerNodeType != (object) lastProviderNodeType)
          {
            nodeTypeBase = this.getNodeType(providerNodeType.getName());
            lastProviderNodeType = providerNodeType;
          }
          // A null node type means no consumer node type carries that name, so the provider node
          // is skipped.
          if (nodeTypeBase != null)
          {
            Node member = (Node) nodeTypeBase.getMember(providerNode);
            ((IModifiableList) modifiableListBase).add((object) member);
          }
        }
        else
          ((IModifiableList) modifiableListBase).add((object) (ICharacteristicMember) ((IInfoObjectBase) this.characteristic).getMember(providerInfoObjectMember));
      }
      return modifiableListBase;
    }

    public virtual int getDefaultDrillLevel()
    {
      return this.mdHierarchy.getDefaultDrillLevel();
    }

    /// <summary>
    /// Returns the level with the given level number, or null for a negative number, an empty level
    /// list or no match.
    /// </summary>
    public virtual ILevel getLevel(int number)
    {
      if (number < 0)
        return (ILevel) null;
      // Makes sure levels and minLevel are built before they are read.
      this.getLevels();
      if (((java.util.List) this.levels).size() == 0)
        return (ILevel) null;
      // Tries a direct index first, which works when levels are numbered without gaps. For
      // example, with a minimum level number of 1, number 3 maps to index 2, and the level there
      // is returned if its number really is 3.
      int index = number - this.minLevel.getLevelNumber();
      ILevel level;
      if (index >= 0 && ((java.util.List) this.levels).size() > index)
      {
        level = (ILevel) ((java.util.List) this.levels).get(index);
        if (level.getLevelNumber() == number)
          return level;
      }
      // If the direct guess misses, for instance because of gaps in level numbering, a linear scan
      // over all levels finds the match.
      java.util.Iterator iterator = this.getLevels().unmodifiableIterator();
      while (iterator.hasNext())
      {
        level = (ILevel) iterator.next();
        if (level.getLevelNumber() == number)
          return level;
      }
      return (ILevel) null;
    }

    /// <summary>
    /// Returns the cached levels. The list is built on first use and optionally rebuilt when the
    /// provider's levels no longer match.
    /// </summary>
    public virtual IUnmodifiableList getLevels()
    {
      // Checking against the provider only happens when the application property (default true)
      // allows it and the provider reports that it maintains a level cache of its own.
      bool clearLevels = this.service.getApplication().getProperties().getBooleanValue("CLEAR_HIERARCHY_LEVELS_ON_PARAMETER_SUBMIT_HANA", true) && this.getProviderHierarchy().supports(ProviderMdHierarchyCapability.MAINTAINS_HIERARCHY_LEVEL_CACHE);
      if (this.levels == null)
        return this.populateLevelsFromProvider(this.providerHierarchy.getLevels());
      if (clearLevels)
      {
        java.util.List providerLevels = this.providerHierarchy.getLevels();
        // A different count, or a different provider level at any position, triggers a full
        // rebuild. Otherwise the existing consumer levels and their settings are kept.
        if (((java.util.List) this.levels).size() != providerLevels.size())
          return this.populateLevelsFromProvider(providerLevels);
        for (int index = 0; index < ((java.util.List) this.levels).size(); ++index)
        {
          if (!((Level) ((java.util.List) this.levels).get(index)).getProviderLevel().Equals(providerLevels.get(index)))
            return this.populateLevelsFromProvider(providerLevels);
        }
      }
      return (IUnmodifiableList) this.levels;
    }

    /// <summary>
    /// Uses the minimum level from the characteristic's selection state when it is 1 or more, and
    /// otherwise the provider's minimum level. For example, a selection minimum of 0 with a
    /// provider minimum of 1 gives 1.
    /// </summary>
    private int getMinimumLevelRuntime_int()
    {
      int minimumLevel = this.characteristic.getSelectionState().getMinimumLevel();
      if (minimumLevel < 1)
        minimumLevel = this.providerHierarchy.getMinimumLevel().getLevelNumber();
      return minimumLevel;
    }

    public virtual IProviderHierarchy getProviderHierarchy()
    {
      return this.providerHierarchy;
    }

    /// <summary>
    /// Rebuilds the consumer level list from the given provider levels, recomputes minLevel and
    /// maxLevel, and carries over visibility from the previous list.
    /// </summary>
    private IModifiableListBase populateLevelsFromProvider(java.util.List providerLevels)
    {
      // A snapshot of the old levels is taken before the field is replaced, so their visibility
      // can be copied afterwards.
      java.util.ArrayList previousLevels = (java.util.ArrayList) null;
      if (this.levels != null)
        previousLevels = new java.util.ArrayList((Collection) this.levels);
      this.levels = ModifiableList.createModifiableList(this.getSessionAnchor(), providerLevels.size());
      this.maxLevel = (Level) null;
      this.minLevel = (Level) null;
      java.util.Iterator iterator = providerLevels.iterator();
      while (iterator.hasNext())
      {
        IProviderLevel providerLevel = (IProviderLevel) iterator.next();
        Level level = new Level(this, providerLevel);
        // Each level reports its state changes to this hierarchy, which is how onEvent learns
        // about level visibility changes.
        level.registerEventListener(EventTypes.STATE_CHANGED, this);
        ((IModifiableList) this.levels).add((object) level);
        int levelNumber = providerLevel.getLevelNumber();
        if (this.maxLevel == null || this.maxLevel.getLevelNumber() < levelNumber)
          this.maxLevel = level;
        if (this.minLevel == null || this.minLevel.getLevelNumber() > levelNumber)
          this.minLevel = level;
      }
      // Sorting happens after minLevel and maxLevel are found, so those two do not depend on the
      // provider's order.
      java.util.Collections.sort((java.util.List) this.levels);
      // Visibility is copied by position, not by level number. If there were three old levels with
      // the second hidden, the new second level becomes hidden. Positions beyond the new list's
      // size are ignored.
      for (int index = 0; previousLevels != null && index < previousLevels.size(); ++index)
      {
        if (((java.util.List) this.levels).size() > index)
          ((ILevel) ((java.util.List) this.levels).get(index)).setVisible(((ILevel) previousLevels.get(index)).isVisible());
      }
      return this.levels;
    }

    /// <summary>
    /// Looks up a node type by name in the lazily built node type list and returns null when no
    /// node type carries that name.
    /// </summary>
    public virtual INodeTypeBase getNodeType(string name)
    {
      this.getNodeTypesExt();
      return (INodeTypeBase) ((IUnmodifiableList) this.m_nodeTypesSelector).get(name);
    }

    /// <summary>
    /// Builds the node type list on first call. The list is then locked, observed for state changes
    /// and prepared for exits by the selector. Later calls return the same list.
    /// </summary>
    public virtual IUnmodifiableList getNodeTypesExt()
    {
      if (this.m_nodeTypesSelector == null)
      {
        java.util.List nodeTypes = this.providerHierarchy.getNodeTypes();
        // A provider without node types yields an empty list, so name lookups simply return null.
        if (nodeTypes == null)
          this.m_nodeTypesSelector = ModifiableList.createModifiableList(this.getSessionAnchor(), 0);
        else
        {
          this.m_nodeTypesSelector = ModifiableList.createModifiableList(this.getSessionAnchor(), nodeTypes.size());
          java.util.Iterator iterator = nodeTypes.iterator();
          while (iterator.hasNext())
          {
            IProviderNodeType providerNodeType = (IProviderNodeType) iterator.next();
            INodeTypeBase nodeType = this.createNodeType(providerNodeType);
            ((IModifiableList) this.m_nodeTypesSelector).add((object) nodeType);
          }
        }
        ((IUnmodifiableList) this.m_nodeTypesSelector).registerListObjectStateChangedListener(this);
        // The list is locked after filling, so callers cannot add or remove node types.
        this.m_nodeTypesSelector.setLocked(true);
        this.getSelector().prepareInfoObjectsForExits(this.m_nodeTypesSelector);
      }
      return (IUnmodifiableList) this.m_nodeTypesSelector;
    }

    /// <summary>
    /// Hook that subclasses can override to supply their own node type objects. getNodeTypesExt
    /// calls it once for each provider node type.
    /// </summary>
    protected internal virtual INodeTypeBase createNodeType(
      IProviderNodeType providerNodeType)
    {
      return (INodeTypeBase) NodeType.createNodeType(this, providerNodeType);
    }

    public virtual ISelectorBase getSelector()
    {
      return this.characteristic.getSelectorBase();
    }

    /// <summary>
    /// Reads the provider value only while the field still holds -2. A value set through
    /// setInitialDrillLevel is returned as is afterwards.
    /// </summary>
    public virtual int getInitialDrillLevel()
    {
      if (this.initialDrillLevel == -2)
        this.initialDrillLevel = this.providerHierarchy.getInitialDrillLevel();
      return this.initialDrillLevel;
    }

    /// <summary>
    /// Pushes the local initial drill level to the provider. A negative local value is replaced by
    /// the provider's default drill level, so the provider never receives a negative value from
    /// here.
    /// </summary>
    private void synchronizeInitialDrillLevelToProvider()
    {
      int initialDrillLevel;
      if (this.initialDrillLevel < 0)
        initialDrillLevel = this.providerHierarchy.getDefaultDrillLevel();
      else
        initialDrillLevel = this.initialDrillLevel;
      this.providerHierarchy.setInitialDrillLevel(initialDrillLevel);
    }

    /// <summary>
    /// Builds the attribute list once, starting from a copy of the characteristic's attributes.
    /// </summary>
    public virtual IUnmodifiableList getAttributes()
    {
      if (this.attributes == null)
      {
        this.attributes = ModifiableList.createModifiableList(this.getSessionAnchor());
        ((java.util.List) this.attributes).addAll((Collection) this.characteristic.getAttributes().unmodifiableList());
        java.util.List nodeTypes = this.providerHierarchy.getNodeTypes();
        if (nodeTypes == null)
          nodeTypes = (java.util.List) new java.util.ArrayList();
        java.util.Iterator iterator = nodeTypes.iterator();
        while (iterator.hasNext())
        {
          object element = iterator.next();
          if (element is IProviderAttributeContainer)
          {
            IProviderAttributeContainer providerAttributeContainer = (IProviderAttributeContainer) element;
            java.util.List providerAttributes = providerAttributeContainer.getAttributes();
            for (int index = 0, size = providerAttributes.size(); index < size; ++index)
            {
              IProviderAttribute providerAttribute = (IProviderAttribute) providerAttributes.get(index);
              ((IUnmodifiableList) this.attributes).get(providerAttribute.getName());
            }
          }
        }
      }
      return (IUnmodifiableList) this.attributes;
    }

    public virtual IAttribute getAttribute(string name)
    {
      return (IAttribute) this.getAttributes().get(name);
    }

    /// <summary>
    /// Returns null, and so does getMemberAccessAttributes, so getAttributesForPresentationType
    /// yields null for every presentation type.
    /// </summary>
    public virtual IRestrictedModifiableList getSelectionAttributes()
    {
      return (IRestrictedModifiableList) null;
    }

    public virtual IRestrictedModifiableList getMemberAccessAttributes()
    {
      return (IRestrictedModifiableList) null;
    }

    public virtual bool isActive()
    {
      return this.providerHierarchy.isActive();
    }

    /// <summary>
    /// Returns TOP when the provider has no details support or gives no default alignment.
    /// </summary>
    public virtual Alignment getDefaultNodeAlignment()
    {
      if (this.providerDetailSupport == null)
        return Alignment.TOP;
      Alignment defaultNodeAlignment = this.providerDetailSupport.getDefaultNodeAlignment();
      if ((object) defaultNodeAlignment == null)
        return Alignment.TOP;
      return defaultNodeAlignment;
    }

    /// <summary>
    /// DEFAULT is accepted unconditionally. TOP and BOTTOM depend on the matching provider
    /// capability, and any other value is rejected.
    /// </summary>
    public virtual bool supportsNodeAlignment(Alignment alignment)
    {
      if ((object) alignment == (object) Alignment.DEFAULT)
        return true;
      if ((object) alignment == (object) Alignment.TOP)
        return this.providerHierarchy.supports(ProviderMdHierarchyCapability.NODE_ALIGNMENT_TOP);
      return (object) alignment == (object) Alignment.BOTTOM && this.providerHierarchy.supports(ProviderMdHierarchyCapability.NODE_ALIGNMENT_BOTTOM);
    }

    /// <summary>
    /// Reads the provider alignment on first call. A stored DEFAULT is returned as the concrete
    /// default alignment, never as DEFAULT itself.
    /// </summary>
    public virtual Alignment getNodeAlignment()
    {
      if (this.nodeAlignment == null)
        this.nodeAlignment = this.providerHierarchy.getNodeAlignment();
      if (this.nodeAlignment == Alignment.DEFAULT)
        return this.getDefaultNodeAlignment();
      return this.nodeAlignment;
    }

    /// <summary>
    /// Looks only at the cached field. Before getNodeAlignment or setNodeAlignment has filled it,
    /// the field is null and this returns false.
    /// </summary>
    public virtual bool hasDefaultNodeAlignment()
    {
      if (this.nodeAlignment == Alignment.DEFAULT)
        return true;
      return false;
    }

    /// <summary>
    /// Virtual members exist only when the characteristic's selector is a query view. In that case
    /// its module manager resolves the name; otherwise null is returned.
    /// </summary>
    private IInfoObjectMember getVirtualMember(string name)
    {
      ISelector selector = this.characteristic.getSelector();
      if (selector is IQueryView)
        return ((IQueryView) selector).getModuleManager().getVirtualMember(name);
      return (IInfoObjectMember) null;
    }

    public virtual bool getNodeCondensation()
    {
      return this.nodeCondensation;
    }

    public virtual bool supportsMemberOfPostedNodeVisibilityChange()
    {
      if (this.providerDetailSupport == null)
        return false;
      return this.providerDetailSupport.supportsMemberOfPostedNodeVisibilityChange();
    }

    /// <summary>
    /// Without posted-node support, members of posted nodes are reported as VISIBLE.
    /// </summary>
    public virtual Visibility getMemberOfPostedNodeVisibility()
    {
      if (!this.supportsPostedNodes())
        return Visibility.VISIBLE;
      return this.providerDetailSupport.getMemberOfPostedNodeVisibility();
    }

    public virtual bool supportsPostedNodes()
    {
      if (this.providerDetailSupport == null)
        return false;
      return this.providerDetailSupport.supportsPostedNodes();
    }

    /// <summary>
    /// Virtual members from the query view take precedence over ordinary members of the same name.
    /// </summary>
    public override IInfoObjectMember getMember(string name)
    {
      IInfoObjectMember virtualMember = this.getVirtualMember(name);
      if (virtualMember != null)
        return virtualMember;
      return base.getMember(name);
    }

    /// <summary>
    /// Returns null on a cache miss. On a hit, the ancestor list is rebuilt by walking parent links
    /// upward from the member's parent, nearest ancestor first.
    /// </summary>
    private IModifiableListBase getAncestorsPathNodesFromCache(
      ICharacteristicMember member)
    {
      if (this.ancestorsPathNodesCache == null || !this.ancestorsPathNodesCache.contains((object) member))
        return (IModifiableListBase) null;
      IModifiableListBase modifiableListBase = ModifiableList.createModifiableList(this.getSessionAnchor());
      INode node;
      // Nodes carry their own parent link. Other members go through getParent, which uses
      // memberParentCache.
      if ((object) member.getType() == (object) MemberType.HIERARCHY_NODE)
        node = member.getNode().getParent();
      else
        node = this.getParent(member);
      for (; node != null; node = node.getParent())
        ((IModifiableList) modifiableListBase).add((object) node);
      return modifiableListBase;
    }

    /// <summary>
    /// Appends the consumer node for each provider node to the list, keeping the provider's order.
    /// </summary>
    private void updateAncestorsListWithConsumerNodes(
      IModifiableListBase ancestors,
      java.util.List providerAncestors)
    {
      java.util.Iterator iterator = providerAncestors.iterator();
      while (iterator.hasNext())
      {
        IProviderNode providerNode = (IProviderNode) iterator.next();
        INodeTypeBase nodeType = this.getNodeType(providerNode.getNodeType().getName());
        Node member = (Node) nodeType.getMember(providerNode);
        ((IModifiableList) ancestors).add((object) member);
      }
    }

    /// <summary>
    /// Returns the parent node of a member, or null when it has none.
    /// </summary>
    public virtual INode getParent(ICharacteristicMember member)
    {
      // Hierarchy nodes answer directly from their own parent link and are never put into
      // memberParentCache.
      if (member.getType().Equals((object) MemberType.HIERARCHY_NODE))
        return member.getNode().getParent();
      // The first call creates the map. Later calls return a cached answer, including a cached
      // null.
      if (this.memberParentCache == null)
        this.memberParentCache = (Map) new HashMap();
      else if (this.memberParentCache.containsKey((object) member))
        return (INode) this.memberParentCache.get((object) member);
      IProviderNode parent = (IProviderNode) null;
      Node node = (Node) null;
      // Only members whose provider object is a provider characteristic member can be asked for a
      // parent. Others end up cached with a null parent.
      object providerObject = ((IObjectProviderAccess) member).getProviderObject();
      if (providerObject is IProviderCharacteristicMember)
        parent = this.providerHierarchy.getParent((IProviderCharacteristicMember) providerObject);
      if (parent != null)
      {
        INodeTypeBase nodeType = this.getNodeType(parent.getNodeType().getName());
        node = (Node) nodeType.getMember(parent);
      }
      this.memberParentCache.put((object) member, (object) node);
      if (node != null)
        return (INode) node;
      return (INode) null;
    }

    /// <summary>
    /// Adds the given members to the set of members whose ancestor paths count as resolved.
    /// Duplicates are skipped.
    /// </summary>
    private void updateAncestorsCache(java.util.List members)
    {
      if (this.ancestorsPathNodesCache == null)
        this.ancestorsPathNodesCache = (Set) new HashSet();
      java.util.Iterator iterator = members.iterator();
      while (iterator.hasNext())
      {
        ICharacteristicMember characteristicMember = (ICharacteristicMember) iterator.next();
        if (!this.ancestorsPathNodesCache.contains((object) characteristicMember))
          this.ancestorsPathNodesCache.add((object) characteristicMember);
      }
    }

    public virtual PresentationType getAttributePresentationTypeBinding(
      PresentationType type)
    {
      return this.presentationTypeAttributeBindingController.getPresentationTypeBinding(type);
    }

    /// <summary>
    /// Two presentation types count as bound when one can be reached from the other by following
    /// bindings. For example, if A is bound to B and B to C, checking A against C checks B against
    /// C, then C against C, which returns true.
    /// </summary>
    public virtual bool areAttributePresentationTypesBound(
      PresentationType type,
      PresentationType otherType)
    {
      if ((object) type == (object) otherType)
        return true;
      // A null on only one side never matches, because the identical case was handled just above.
      if (type == null || otherType == null)
        return false;
      // The binding chain of the first type is followed first. Only if it has no binding is the
      // second type's chain followed.
      if ((object) this.getAttributePresentationTypeBinding(type) != null)
        return this.areAttributePresentationTypesBound(this.getAttributePresentationTypeBinding(type), otherType);
      return (object) this.getAttributePresentationTypeBinding(otherType) != null && this.areAttributePresentationTypesBound(type, this.getAttributePresentationTypeBinding(otherType));
    }

    /// <summary>
    /// Resolves a member from identifier components. Nodes take a node type name and member name
    /// from the last two components when there are three or four components. Other member types
    /// first ask the characteristic.
    /// </summary>
    private IInfoObjectMember getMemberByIdentifierInternal(
      MemberType memberType,
      string[] components)
    {
      object member = null;
      if (memberType.isNode())
      {
        // Any other component count for a node leaves the result null.
        if (components.Length == 4)
          member = this.getNode(components[2], components[3]);
        else if (components.Length == 3)
          member = this.getNode(components[1], components[2]);
      }
      else
      {
        member = ((IInfoObjectMemberAccessorBase) this.characteristic).getMemberByIdentifier(memberType, components);
        // Plain members that the characteristic cannot resolve fall back to a name lookup using
        // the last component of a two- or three-part identifier.
        if (member == null && (object) memberType == (object) MemberType.MEMBER)
        {
          if (components.Length == 3)
            member = this.getMember(components[2]);
          else if (components.Length == 2)
            member = this.getMember(components[1]);
        }
      }
      // A non-null result that is not an IInfoObjectMember raises IncompatibleClassChangeError
      // instead of failing the cast.
      if (!(member is IInfoObjectMember) && member != null)
        throw new IncompatibleClassChangeError("dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember");
      return (IInfoObjectMember) member;
    }

    /// <summary>
    /// Returns null when no node type with the given name exists, instead of failing.
    /// </summary>
    public virtual INode getNode(string nodeTypeName, string memberName)
    {
      INodeTypeBase nodeType = this.getNodeType(nodeTypeName);
      if (nodeType != null)
        return (INode) ((IInfoObjectMemberAccessor) nodeType).getMember(memberName);
      return (INode) null;
    }

    public virtual IMdHierarchy getMdHierarchy()
    {
      return this.mdHierarchy;
    }

    /// <summary>
    /// Reports whether any level is hidden. Hidden leaves count as hidden levels as well.
    /// </summary>
    public virtual bool hasHiddenLevels()
    {
      if (!this.leavesVisible)
        return true;
      // The scan runs only while the cache is unset (-1) and stops at the first invisible level.
      if (this.hiddenLevelsState == -1)
      {
        this.getLevels();
        this.hiddenLevelsState = 0;
        int index = 0;
        for (int size = ((java.util.List) this.levels).size(); index < size; ++index)
        {
          ILevel level = (ILevel) ((java.util.List) this.levels).get(index);
          if (!level.isVisible())
          {
            this.hiddenLevelsState = 1;
            break;
          }
        }
      }
      if (this.hiddenLevelsState > 0)
        return true;
      return false;
    }

    /// <summary>
    /// Acts only when the provider supports level offsets and currently has a positive offset. It
    /// clears the offset, resynchronizes the initial drill level and raises STATE_CHANGED.
    /// </summary>
    public virtual void clearLevelOffsetDrilLLevel()
    {
      if (this.providerHierarchy is IProviderHierarchyOffsetDrillLevelSupport && ((IProviderHierarchyOffsetDrillLevelSupport) this.providerHierarchy).getLevelOffset() > 0)
      {
        ((IProviderHierarchyOffsetDrillLevelSupport) this.providerHierarchy).clearLevelOffset();
        this.synchronizeInitialDrillLevelToProvider();
        this.raiseEvent(EventTypes.STATE_CHANGED);
      }
    }

    public virtual ICharacteristicBase getCharacteristic()
    {
      return this.characteristic;
    }

    /// <summary>
    /// Sets the sentinels: -2 so the initial drill level is read lazily, -1 so both hidden-state
    /// caches are computed on demand, and leaves visible with level offset checks off.
    /// </summary>
    public Hierarchy()
    {
      this.initialDrillLevel = -2;
      this.nodeAlignment = (Alignment) null;
      this.leavesVisible = true;
      this.hiddenLevelsState = -1;
      this.hiddenNodeTypesState = -1;
      this.levelOffsetAutoCheck = false;
      this.levelOffsetRelativeCount = false;
      this.processing_levelOffsetCheck = false;
    }

    /// <summary>
    /// Binds this hierarchy to its service, characteristic, metadata and provider, and reads the
    /// level offset property.
    /// </summary>
    public virtual void setupHierarchy(
      IServiceBase service,
      ICharacteristicBase characteristic,
      IMdHierarchy mdHierarchy,
      IProviderHierarchy providerHierarchy)
    {
      // The base accessor is set up first, so member access in the base class works with this
      // provider hierarchy.
      this.setupInfoObjectMemberAccessor(service, providerHierarchy);
      this.providerHierarchy = providerHierarchy;
      // Optional provider capabilities are detected once here by interface test and kept in their
      // own fields.
      if (providerHierarchy is IProviderHierarchyDetailsSupport)
        this.providerDetailSupport = (IProviderHierarchyDetailsSupport) providerHierarchy;
      if (this.providerHierarchy is IProviderHierarchyLeafVisibilitySupport)
        this.providerLeafVisibilitySupport = (IProviderHierarchyLeafVisibilitySupport) providerHierarchy;
      this.mdHierarchy = mdHierarchy;
      this.characteristic = characteristic;
      this.presentationTypeAttributeBindingController = new PresentationTypeBindingController((IAttributeContainer) this);
      string propertyValue = service.getApplication().getProperties().getStringValue(Registrator.PROPERTY_BICS_HRY_LVL_HIDE_AUTO_OFFSET);
      if (propertyValue != null)
      {
        // Property values are compared ignoring case, so x and r work as well.
        if (string.Equals(propertyValue, "X", System.StringComparison.OrdinalIgnoreCase))
        {
          this.levelOffsetAutoCheck = true;
          this.levelOffsetRelativeCount = false;
        }
        else if (string.Equals(propertyValue, "R", System.StringComparison.OrdinalIgnoreCase))
        {
          this.levelOffsetAutoCheck = true;
          this.levelOffsetRelativeCount = true;
        }
      }
      // The characteristic records this consumer object for the provider hierarchy and is
      // registered for STATE_CHANGED, so every change raised here reaches the characteristic.
      this.characteristic.putHierarchy(providerHierarchy, this);
      this.registerEventListener(EventTypes.STATE_CHANGED, this.characteristic);
    }

    public virtual ICharacteristicBase getCharacteristicBase()
    {
      return this.characteristic;
    }

    /// <summary>
    /// Returns the root nodes as a new locked list built from the provider's root nodes on each
    /// call.
    /// </summary>
    public virtual IUnmodifiableList getRootNodes()
    {
      IModifiableListBase nodesFromProviderNodes = this.getNodesFromProviderNodes(this.providerHierarchy.getRootNodes());
      nodesFromProviderNodes.setLocked(true);
      return (IUnmodifiableList) nodesFromProviderNodes;
    }

    public virtual IUnmodifiableList getNodes(int drillLevel)
    {
      // A drill level of -1 means the default drill level from the metadata.
      if (drillLevel == -1)
        drillLevel = this.getDefaultDrillLevel();
      IModifiableListBase nodesFromProviderNodes = this.getNodesFromProviderNodes(this.providerHierarchy.getNodes(drillLevel));
      nodesFromProviderNodes.setLocked(true);
      return (IUnmodifiableList) nodesFromProviderNodes;
    }

    /// <summary>
    /// Uses the provider's minimum level number. getMinimumLevelRuntime instead honours the minimum
    /// level from the selection state.
    /// </summary>
    public virtual ILevel getMinimumLevel()
    {
      return this.getLevel(this.providerHierarchy.getMinimumLevel().getLevelNumber());
    }

    public virtual ILevel getMaximumLevel()
    {
      // Building the levels fills maxLevel, which stays null only when there are no levels.
      this.getLevels();
      return (ILevel) this.maxLevel;
    }

    public virtual ILevel getMinimumLevelRuntime()
    {
      return this.getLevel(this.getMinimumLevelRuntime_int());
    }

    public virtual INodeTypeBase getNodeTypeBase(string name)
    {
      return this.getNodeType(name);
    }

    public IUnmodifiableList getNodeTypes()
    {
      return this.getNodeTypesExt();
    }

    /// <summary>
    /// Stores and pushes a changed drill level. It raises STATE_CHANGED even when the value did not
    /// change.
    /// </summary>
    public virtual void setInitialDrillLevel(int level)
    {
      // Reading through getInitialDrillLevel ensures the -2 sentinel has been replaced by the
      // provider value before comparing.
      int initialDrillLevel = this.getInitialDrillLevel();
      if (initialDrillLevel != level)
      {
        this.initialDrillLevel = level;
        this.synchronizeInitialDrillLevelToProvider();
      }
      this.raiseEvent(EventTypes.STATE_CHANGED);
    }

    public virtual string getVersion()
    {
      return this.mdHierarchy.getVersion();
    }

    public virtual bool supportsNoneUniqueLeaves()
    {
      return this.mdHierarchy.supportsNoneUniqueLeaves();
    }

    public virtual IMdCharacteristic getMdCharacteristic()
    {
      return this.mdHierarchy.getMdCharacteristic();
    }

    public virtual ISelectorBase getSelectorBase()
    {
      return this.characteristic.getSelectorBase();
    }

    public virtual string getName()
    {
      return this.mdHierarchy.getName();
    }

    public virtual string getText()
    {
      return this.mdHierarchy.getText();
    }

    /// <summary>
    /// Handles events from this hierarchy's levels, node types and other sources.
    /// </summary>
    public virtual void onEvent(IEvent @event)
    {
      // A variable value change only empties the member caches of already built node types. The
      // hidden-state flags and the drill level are left alone.
      if ((object) @event.getType() == (object) IVariableProcessor.VARIABLE_VALUE_CHANGE)
      {
        if (this.m_nodeTypesSelector == null)
          return;
        java.util.Iterator iterator = ((java.util.List) this.m_nodeTypesSelector).iterator();
        while (iterator.hasNext())
        {
          INodeTypeBase nodeTypeBase = (INodeTypeBase) iterator.next();
          nodeTypeBase.clearMemberCache();
        }
      }
      else
      {
        // Any other event may have changed level or node type visibility, so both caches are reset
        // and recomputed on next use.
        this.hiddenLevelsState = -1;
        this.hiddenNodeTypesState = -1;
        // A list change from hierarchy sorting is passed on as LIST_CHANGED without touching the
        // drill level.
        if (@event.getSourceObject() is IQvHierarchySorting && (object) @event.getType() == (object) EventTypes.LIST_CHANGED)
        {
          this.raiseEvent(EventTypes.LIST_CHANGED);
        }
        else
        {
          // For other events the drill level is pushed to the provider again, and STATE_CHANGED is
          // raised carrying the original event.
          this.synchronizeInitialDrillLevelToProvider();
          this.raiseEvent(EventTypes.STATE_CHANGED, @event);
        }
      }
    }

    public virtual string getHierarchyName()
    {
      return this.mdHierarchy.getHierarchyName();
    }

    public override object getProviderObject()
    {
      return (object) this.providerHierarchy;
    }

    public virtual IUnmodifiableList getMdAttributes()
    {
      return this.getAttributes();
    }

    public virtual IMdAttribute getMdAttribute(string name)
    {
      return (IMdAttribute) this.getAttribute(name);
    }

    public virtual bool isTimeDependent()
    {
      return this.mdHierarchy.isTimeDependent();
    }

    public virtual Date getValidFrom()
    {
      return this.mdHierarchy.getValidFrom();
    }

    public virtual Date getValidTo()
    {
      return this.mdHierarchy.getValidTo();
    }

    /// <summary>
    /// SELECTION maps to the selection attributes, and every other type maps to the member access
    /// attributes.
    /// </summary>
    public virtual IModifiableList getAttributesForPresentationType(
      PresentationType type)
    {
      if ((object) type == (object) PresentationType.SELECTION)
        return (IModifiableList) this.getSelectionAttributes();
      return (IModifiableList) this.getMemberAccessAttributes();
    }

    /// <summary>
    /// Only an actual change reaches the provider and raises STATE_CHANGED.
    /// </summary>
    public virtual void setActive(bool state)
    {
      if (state != this.isActive())
      {
        // Switching the hierarchy off requires the characteristic to support flat mode; otherwise
        // UnsupportedOperationException is thrown and nothing changes.
        if (!state && !this.characteristic.supportsFlatMode())
          throw new UnsupportedOperationException("Flat mode is not supported!");
        this.providerHierarchy.setActive(state);
        this.raiseEvent(EventTypes.STATE_CHANGED);
      }
    }

    /// <summary>
    /// Sets the alignment locally and on the provider, then raises STATE_CHANGED.
    /// </summary>
    public virtual void setNodeAlignment(Alignment alignment)
    {
      if (!this.supportsNodeAlignment(alignment))
        throw new UnsupportedOperationException(new java.lang.StringBuilder().append("Alignment ").append(alignment.getName()).append(" is not supported!").ToString());
      // Because getNodeAlignment resolves DEFAULT, requesting the alignment that DEFAULT already
      // resolves to returns early, and the stored DEFAULT setting is kept.
      if (this.getNodeAlignment() == alignment || alignment == null || (alignment == Alignment.DEFAULT && this.hasDefaultNodeAlignment()))
        return;
      this.nodeAlignment = alignment;
      // DEFAULT is kept locally, but the provider receives the concrete default alignment from
      // getDefaultNodeAlignment.
      if (alignment == Alignment.DEFAULT)
        this.providerHierarchy.setNodeAlignment(this.getDefaultNodeAlignment());
      else
        this.providerHierarchy.setNodeAlignment(alignment);
      this.raiseEvent(EventTypes.STATE_CHANGED);
    }

    public virtual bool hasAlternativeName()
    {
      return this.providerHierarchy.hasAlternativeName();
    }

    public virtual string getAlternativeName()
    {
      return this.providerHierarchy.getAlternativeName();
    }

    /// <summary>
    /// Hierarchy nodes are resolved through their node type by name. Every other member type goes
    /// to the characteristic.
    /// </summary>
    public override IInfoObjectMember getMember(
      IProviderInfoObjectMember providerMember)
    {
      if ((object) providerMember.getType() != (object) MemberType.HIERARCHY_NODE)
        return ((IInfoObjectBase) this.characteristic).getMember(providerMember);
      INodeTypeBase nodeType = this.getNodeType(((IProviderNode) providerMember).getNodeType().getName());
      // A node whose type name is unknown yields null.
      if (nodeType == null)
        return (IInfoObjectMember) null;
      return nodeType.getMember(providerMember);
    }

    /// <summary>
    /// Here the base lookup goes first and virtual members are only a fallback, the reverse order
    /// of getMember(string).
    /// </summary>
    public override IInfoObjectMember getMemberByGlobalIdentifier(
      string identifier)
    {
      IInfoObjectMember member = base.getMemberByGlobalIdentifier(identifier);
      if (member == null)
        return this.getVirtualMember(identifier);
      return member;
    }

    public override IInfoObjectMember getMemberByIdentifier(string identifier)
    {
      IInfoObjectMember memberByIdentifier = base.getMemberByIdentifier(identifier);
      if (memberByIdentifier == null)
        return this.getVirtualMember(identifier);
      return memberByIdentifier;
    }

    /// <summary>
    /// This and the following overrides hand member access for presentations, null and empty
    /// members, and exactness straight to the characteristic.
    /// </summary>
    public override IInfoObjectMember getMember(
      string name,
      Presentation presentation)
    {
      return ((ICharacteristic) this.characteristic).getMember(name, presentation);
    }

    public override IInfoObjectMember getNullMember()
    {
      return this.characteristic.getNullMember();
    }

    public override IInfoObjectMember getEmptyMember()
    {
      return this.characteristic.getEmptyMember();
    }

    public override bool isLastGetMemberAccessExact()
    {
      return this.characteristic.isLastGetMemberAccessExact();
    }

    /// <summary>
    /// These two hooks let the base accessor use this hierarchy as attribute container and the
    /// characteristic as info object.
    /// </summary>
    protected internal override IAttributeContainer getMemberAccessorAttributeContainer()
    {
      return (IAttributeContainer) this;
    }

    protected internal override IInfoObjectBase getMemberAccessorInfoObject()
    {
      return (IInfoObjectBase) this.characteristic;
    }

    /// <summary>
    /// Condensation is kept only locally and is not sent to the provider. A change raises
    /// STATE_CHANGED.
    /// </summary>
    public virtual void setNodeCondensation(bool condense)
    {
      if (condense != this.getNodeCondensation())
      {
        this.nodeCondensation = condense;
        this.raiseEvent(EventTypes.STATE_CHANGED);
      }
    }

    public virtual void bindAttributePresentationType(
      PresentationType type,
      PresentationType otherType)
    {
      this.presentationTypeAttributeBindingController.bindPresentationType(type, otherType);
    }

    public virtual void setMemberOfPostedNodeVisibility(Visibility visibility)
    {
      // Callers must check supportsMemberOfPostedNodeVisibilityChange first, because an
      // unsupported call throws.
      if (!this.supportsMemberOfPostedNodeVisibilityChange())
        throw new UnsupportedOperationException();
      // A null or unchanged visibility is ignored without raising an event.
      if (this.getMemberOfPostedNodeVisibility() == visibility || visibility == null)
        return;
      this.providerDetailSupport.setMemberOfPostedNodeVisibility(visibility);
      this.raiseEvent(EventTypes.STATE_CHANGED);
    }

    public virtual Visibility getDefaultForMemberOfPostedNodeVisibility()
    {
      if (this.providerDetailSupport == null)
        return Visibility.VISIBLE;
      return this.providerDetailSupport.getDefaultForMemberOfPostedNodeVisibility();
    }

    /// <summary>
    /// Without a container, a new empty parameter list is returned, while getCustomParameters()
    /// without a namespace returns null.
    /// </summary>
    public virtual IParameterList getCustomParameters(string @namespace)
    {
      if (this.customParamterContainer == null)
        return ParameterFactory.createParameterList();
      return this.customParamterContainer.getCustomParameters(@namespace);
    }

    public virtual string[] getCustomParameterNamespaces()
    {
      if (this.customParamterContainer == null)
        return new string[0];
      return this.customParamterContainer.getCustomParameterNamespaces();
    }

    public virtual Map getCustomParameters()
    {
      if (this.customParamterContainer == null)
        return (Map) null;
      return this.customParamterContainer.getCustomParameters();
    }

    /// <summary>
    /// The container is created on first write. Changes raise CUSTOM_PARAMETERS_CHANGED with this
    /// hierarchy as the payload instead of STATE_CHANGED.
    /// </summary>
    public virtual void setCustomParameters(string @namespace, IParameterList parameterList)
    {
      if (this.customParamterContainer == null)
        this.customParamterContainer = new CustomParameterContainer();
      this.customParamterContainer.setCustomParameters(@namespace, parameterList.copy());
      this.raiseEvent(EventTypes.CUSTOM_PARAMETERS_CHANGED, (object) this);
    }

    public virtual ICustomParameterContainerBase getCustomParameterContainer()
    {
      return (ICustomParameterContainerBase) this.customParamterContainer;
    }

    /// <summary>
    /// Intentionally empty override, so no preparation happens before member access.
    /// </summary>
    protected internal override void prepareMembersForMemberAccess(java.util.Collection members)
    {
    }

    /// <summary>
    /// Maps a member from another info object into this hierarchy's context. Members of a
    /// compatible characteristic become members of this characteristic. Members of an attribute
    /// become members of the attribute with the same name here.
    /// </summary>
    public override IInfoObjectMember getMember(IInfoObjectMember member)
    {
      // A null member gives null.
      if (member == null)
        return (IInfoObjectMember) null;
      IInfoObject infoObject = member.getInfoObject();
      if (infoObject is ICharacteristic)
      {
        // A member from an incompatible characteristic is treated as a programming error.
        if (!this.characteristic.isCompatible(infoObject))
        {
          BicsProgrammErrorException.fly();
          throw new BicsProgrammErrorException();
        }
        // Literal members are not looked up. A new literal of this characteristic is created with
        // the same presentation and value.
        if (member is ILiteralMember)
        {
          ILiteralMember literalMember = (ILiteralMember) member;
          ILiteralMember presentationLiteralMember = this.characteristic.createPresentationLiteralMember();
          presentationLiteralMember.setValue(literalMember.getPresentation(), ((IInfoObjectMember) literalMember).getValue(literalMember.getPresentation()));
          return (IInfoObjectMember) presentationLiteralMember;
        }
        // Exits are matched by name on this characteristic.
        if (member is IMembersExit)
        {
          IMembersExit membersExit = (IMembersExit) member;
          return (IInfoObjectMember) this.characteristic.getMembersExit(membersExit.getName());
        }
        if (member.getType().isNode() && this is ICharacteristic)
        {
          ICharacteristic characteristic = (ICharacteristic) this;
          if (!characteristic.isHierarchyAssigned())
            return (IInfoObjectMember) null;
          INodeType nodeType = characteristic.getHierarchy().getNodeType(((INode) member).getNodeType().getName());
          if (nodeType != null)
            return (IInfoObjectMember) ((IInfoObjectMemberAccessor) nodeType).getMember(member.getName());
          return (IInfoObjectMember) null;
        }
        // When both sides are compound or both are not, the member name is looked up directly.
        if (member.getInfoObject().isCompound() == this.characteristic.isCompound())
          return this.getMember(member.getName());
        // A compound source member on a non-compound characteristic is looked up by its
        // non-compound key value.
        if (member.getInfoObject().isCompound())
          return this.getMember(member.getValue(Presentation.KEY_NOT_COMPOUND));
        // In the remaining case, where the source is not compound but this characteristic is, no
        // lookup is done. A literal carrying the source name as non-compound key is returned
        // instead.
        ILiteralMember keyLiteralMember = this.characteristic.createPresentationLiteralMember();
        keyLiteralMember.setValue(Presentation.KEY_NOT_COMPOUND, member.getName());
        return (IInfoObjectMember) keyLiteralMember;
      }
      // Attribute members are mapped through the attribute of this hierarchy with the source info
      // object's name, and null is returned when there is none.
      IAttribute attribute = this.getAttribute(infoObject.getName());
      if (attribute == null)
        return (IInfoObjectMember) null;
      // As for the characteristic, literals are rebuilt with the same presentation and value,
      // exits are matched by name, and other members are looked up by name on the attribute.
      if (member is ILiteralMember)
      {
        ILiteralMember attributeLiteralMember = (ILiteralMember) member;
        ILiteralMember presentationLiteralMember = attribute.createPresentationLiteralMember();
        presentationLiteralMember.setValue(attributeLiteralMember.getPresentation(), ((IInfoObjectMember) attributeLiteralMember).getValue(attributeLiteralMember.getPresentation()));
        return (IInfoObjectMember) presentationLiteralMember;
      }
      if (member is IMembersExit)
      {
        IMembersExit membersExit = (IMembersExit) member;
        return (IInfoObjectMember) attribute.getMembersExit(membersExit.getName());
      }
      return ((IInfoObjectMemberAccessor) attribute).getMember(member.getName());
    }

    public virtual bool hasValidityTimeSpan()
    {
      return this.mdHierarchy.hasValidityTimeSpan();
    }

    /// <summary>
    /// Drops the cached parents, ancestor paths, node types and levels before the base cleanup, so
    /// a later getLevels or getNodeTypesExt would rebuild them.
    /// </summary>
    public override void destroy()
    {
      this.memberParentCache = (Map) null;
      this.ancestorsPathNodesCache = (Set) null;
      this.m_nodeTypesSelector = (IModifiableListBase) null;
      this.levels = (IModifiableListBase) null;
      base.destroy();
    }

    /// <summary>
    /// Returns the ancestors of a member, nearest first. It returns null instead of an empty list
    /// when there are none.
    /// </summary>
    public virtual IUnmodifiableList getAncestorsPathNodes(
      ICharacteristicMember member)
    {
      // A node without a parent has no ancestors, so nothing is looked up or cached.
      if (member.getType().isNode() && !member.getNode().hasParent())
        return (IUnmodifiableList) null;
      IModifiableListBase ancestorsPathNodesFromCache = this.getAncestorsPathNodesFromCache(member);
      if (ancestorsPathNodesFromCache != null)
      {
        // A cached member whose walk of parents yields nothing is also reported as null.
        if (((java.util.List) ancestorsPathNodesFromCache).isEmpty())
          return (IUnmodifiableList) null;
        return (IUnmodifiableList) ancestorsPathNodesFromCache;
      }
      IModifiableListBase modifiableListBase = ModifiableList.createModifiableList(this.getSessionAnchor());
      // A provider with native ancestor path support answers in one call. Otherwise the path is
      // built by walking parents from getParent.
      if (this.providerHierarchy is IProviderHierarchyAncestorsPathSupport && ((IProviderHierarchyAncestorsPathSupport) this.providerHierarchy).supportsAncestorsPathAccess())
      {
        object providerObject = ((IObjectProviderAccess) member).getProviderObject();
        // Members without a provider characteristic member yield an empty list and therefore null.
        if (providerObject is IProviderCharacteristicMember)
        {
          java.util.List ancestorsPathNodes = ((IProviderHierarchyAncestorsPathSupport) this.providerHierarchy).getAncestorsPathNodes((IProviderCharacteristicMember) providerObject);
          this.updateAncestorsListWithConsumerNodes(modifiableListBase, ancestorsPathNodes);
        }
      }
      else
      {
        INode parent;
        for (parent = this.getParent(member); parent != null; parent = parent.getParent())
          ((IModifiableList) modifiableListBase).add((object) parent);
      }
      // Empty results are not cached, so the next call asks again.
      if (((java.util.List) modifiableListBase).isEmpty())
        return (IUnmodifiableList) null;
      // The member and every ancestor found are marked as resolved, so later calls for any of them
      // can rebuild their paths from parent links.
      this.updateAncestorsCache(java.util.Collections.singletonList((object) member));
      this.updateAncestorsCache((java.util.List) modifiableListBase);
      return (IUnmodifiableList) modifiableListBase;
    }

    /// <summary>
    /// Resolves ancestor paths for many members at once, keyed by global member identifier. Without
    /// list mode support in the provider it returns an empty map.
    /// </summary>
    public virtual Map getAncestorsPathNodes(java.util.List members)
    {
      if (!(this.providerHierarchy is IProviderHierarchyAncestorsPathListModeSupport) || !((IProviderHierarchyAncestorsPathListModeSupport) this.providerHierarchy).supportsAncestorsPathAccessListMode())
        return java.util.Collections.emptyMap();
      HashMap result = new HashMap();
      // A LinkedHashMap keeps the request in input order for the provider's batch call.
      LinkedHashMap linkedHashMap = new LinkedHashMap();
      java.util.Iterator memberIterator = members.iterator();
      while (memberIterator.hasNext())
      {
        ICharacteristicMember characteristicMember = (ICharacteristicMember) memberIterator.next();
        // Nodes on level 0 are mapped to null without any lookup.
        if (characteristicMember.getType().isNode() && characteristicMember.getNode().getLevel() != null && characteristicMember.getNode().getLevel().getLevelNumber() == 0)
        {
          result.put((object) characteristicMember.getGlobalMemberIdentifier(), (object) null);
        }
        else
        {
          // Members already in the cache are answered from parent links and kept out of the
          // provider request.
          IModifiableListBase ancestorsPathNodesFromCache = this.getAncestorsPathNodesFromCache(characteristicMember);
          if (ancestorsPathNodesFromCache != null)
          {
            result.put((object) characteristicMember.getGlobalMemberIdentifier(), (object) ancestorsPathNodesFromCache);
          }
          else
          {
            // Only members backed by a provider characteristic member are sent to the provider.
            // Others get no entry in the result at all.
            object providerObject = ((IObjectProviderAccess) characteristicMember).getProviderObject();
            if (providerObject is IProviderCharacteristicMember)
              linkedHashMap.put((object) characteristicMember.getGlobalMemberIdentifier(), (object) (IProviderCharacteristicMember) providerObject);
          }
        }
      }
      // If every member was answered locally, the provider is not called.
      if (linkedHashMap.isEmpty())
        return (Map) result;
      // One provider call returns the provider ancestor lists for all requested members, keyed by
      // the same global identifiers.
      Map map = ((IProviderHierarchyAncestorsPathListModeSupport) this.providerHierarchy).getAncestorsPathNodes((Map) linkedHashMap);
      java.util.Iterator entryIterator = map.entrySet().iterator();
      while (entryIterator.hasNext())
      {
        MapEntry mapEntry = (MapEntry) entryIterator.next();
        java.util.List providerAncestors = (java.util.List) mapEntry.getValue();
        IModifiableListBase ancestors = ModifiableList.createModifiableList(this.getSessionAnchor());
        this.updateAncestorsListWithConsumerNodes(ancestors, providerAncestors);
        // Each ancestor found is marked as resolved.
        this.updateAncestorsCache((java.util.List) ancestors);
        result.put((object) (string) mapEntry.getKey(), (object) ancestors);
      }
      // Finally every input member is marked as resolved, including those with no entry in the
      // result.
      this.updateAncestorsCache(members);
      return (Map) result;
    }

    /// <summary>
    /// Expects a serialized name that deserializes into exactly two components, node type name then
    /// member name. Any other component count or an unknown node type gives null.
    /// </summary>
    public virtual INode getNode(string nodeName)
    {
      string[] strArray = ComponentSerializer.deserialize(nodeName);
      if (strArray.Length == 2)
      {
        INodeTypeBase nodeType = this.getNodeType(strArray[0]);
        if (nodeType != null)
          return (INode) ((IInfoObjectMemberAccessor) nodeType).getMember(strArray[1]);
      }
      return (INode) null;
    }

    public virtual bool supportsMemberAccess()
    {
      return this.mdHierarchy.supportsMemberAccess();
    }

    public virtual IHierarchy getMemberAccessHierarchy()
    {
      return this.mdHierarchy.getMemberAccessHierarchy();
    }

    public virtual IDrillManager createMemberAccessDrillManager()
    {
      return DrillManager.create((IHierarchy) this);
    }

    /// <summary>
    /// Native leaf visibility is available exactly when the provider implements the leaf visibility
    /// interface.
    /// </summary>
    public virtual bool supportsNativeLeafVisibility()
    {
      if (this.providerLeafVisibilitySupport != null)
        return true;
      return false;
    }

    public virtual bool areLeavesVisible()
    {
      return this.leavesVisible;
    }

    /// <summary>
    /// Reports whether any node type is hidden, treating hidden leaves as hidden node types. The
    /// result is cached in hiddenNodeTypesState until onEvent resets it.
    /// </summary>
    public virtual bool hasHiddenNodeTypes()
    {
      if (!this.leavesVisible)
        return true;
      if (this.hiddenNodeTypesState == -1)
      {
        this.getNodeTypesExt();
        this.hiddenNodeTypesState = 0;
        IUnmodifiableList nodeTypesExt = this.getNodeTypesExt();
        int index = 0;
        for (int size = nodeTypesExt.size(); index < size; ++index)
        {
          INodeType nodeType = (INodeType) nodeTypesExt.get(index);
          if (!nodeType.isVisible())
          {
            this.hiddenNodeTypesState = 1;
            break;
          }
        }
      }
      if (this.hiddenNodeTypesState > 0)
        return true;
      return false;
    }

    /// <summary>
    /// Stores the flag and, when the provider supports native leaf visibility, passes it on.
    /// Without that support only the local flag changes, which still makes hasHiddenLevels and
    /// hasHiddenNodeTypes report true.
    /// </summary>
    public virtual void setLeavesVisible(bool visible)
    {
      if (this.leavesVisible != visible)
      {
        this.leavesVisible = visible;
        if (this.providerLeafVisibilitySupport != null)
          this.providerLeafVisibilitySupport.setLeafsVisible(visible);
        this.raiseEvent(EventTypes.STATE_CHANGED);
      }
    }

    /// <summary>
    /// Local identifiers and global identifiers are resolved the same way through
    /// getMemberByIdentifierInternal.
    /// </summary>
    public override IInfoObjectMember getMemberByIdentifier(
      MemberType memberType,
      string[] components)
    {
      return this.getMemberByIdentifierInternal(memberType, components);
    }

    public override IInfoObjectMember getMemberByGlobalIdentifier(
      MemberType memberType,
      string[] components)
    {
      return this.getMemberByIdentifierInternal(memberType, components);
    }

    /// <summary>
    /// A hierarchy counts as levelled when, on every level, all nodes belong to one info object.
    /// Comparing each node with the previous one is enough to check this. A level mixing two info
    /// objects returns false. No levels, or only empty levels, returns true.
    /// </summary>
    public virtual bool isLevelled()
    {
      IUnmodifiableList levels = this.getLevels();
      bool levelled = true;
      java.util.Iterator levelIterator = levels.iterator();
      while (levelIterator.hasNext())
      {
        ILevel level = (ILevel) levelIterator.next();
        IUnmodifiableList nodes = level.getNodes();
        IInfoObject infoObject = (IInfoObject) null;
        java.util.Iterator nodeIterator = nodes.iterator();
        while (nodeIterator.hasNext())
        {
          ICharacteristicMember characteristicMember = (ICharacteristicMember) nodeIterator.next();
          if (infoObject == null)
          {
            infoObject = characteristicMember.getInfoObject();
          }
          else
          {
            if (!infoObject.Equals((object) characteristicMember.getInfoObject()))
            {
              levelled = false;
              break;
            }
            infoObject = characteristicMember.getInfoObject();
          }
        }
        if (!levelled)
          break;
      }
      return levelled;
    }

    public virtual bool isTransient()
    {
      return this.getMdHierarchy().isTransient();
    }

    /// <summary>
    /// Both checks require the provider to implement the interface and also report the capability
    /// as switched on.
    /// </summary>
    public virtual bool supportsNativeAncestorPathNodes()
    {
      if (this.providerHierarchy is IProviderHierarchyAncestorsPathSupport && ((IProviderHierarchyAncestorsPathSupport) this.providerHierarchy).supportsAncestorsPathAccess())
        return true;
      return false;
    }

    public virtual bool supportsNativeAncestorPathNodesListMode()
    {
      if (this.providerHierarchy is IProviderHierarchyAncestorsPathListModeSupport && ((IProviderHierarchyAncestorsPathListModeSupport) this.providerHierarchy).supportsAncestorsPathAccessListMode())
        return true;
      return false;
    }

    /// <summary>
    /// Computes the level offset the provider needs so the initial drill level lands on a visible
    /// level, stores it in the provider and returns the resulting provider offset. It returns 0
    /// when the provider has no offset support or a check is already running.
    /// </summary>
    public virtual int checkLevelOffsetDrillLevel()
    {
      int levelOffset = 0;
      if (!this.processing_levelOffsetCheck)
      {
        this.processing_levelOffsetCheck = true;
        // Without offset support in the provider the flag is set and cleared, and 0 is returned.
        if (this.providerHierarchy is IProviderHierarchyOffsetDrillLevelSupport)
        {
          // With no hidden levels and leaves visible, any existing offset is cleared.
          if (this.hasHiddenLevels())
          {
            int drillLevel;
            int minimumLevel;
            int offset;
            if (!this.levelOffsetRelativeCount)
            {
              // The drill level falls back to the default drill level and then to 1 if both are
              // negative.
              drillLevel = this.getInitialDrillLevel();
              if (drillLevel < 0)
                drillLevel = this.getDefaultDrillLevel();
              if (drillLevel < 0)
                drillLevel = 1;
              minimumLevel = this.getMinimumLevelRuntime_int();
              offset = -1;
              java.util.Iterator iterator = this.getLevels().iterator();
              while (iterator.hasNext())
              {
                ILevel level = (ILevel) iterator.next();
                if (level.isVisible())
                {
                  // Level numbers are made relative to the runtime minimum. For example, with
                  // minimum level 1 and drill level 2, the levels numbered 1 to 5 become 0 to 4.
                  int relativeLevel = level.getLevelNumber() - minimumLevel;
                  // The first visible level at or past the drill level decides. With level 3
                  // (relative 2) hidden and level 4 (relative 3) visible, the offset becomes 3 - 2
                  // = 1. A visible level exactly at the drill level gives offset 0.
                  if (relativeLevel >= drillLevel)
                  {
                    if (relativeLevel == drillLevel)
                    {
                      offset = 0;
                      break;
                    }
                    offset = relativeLevel - drillLevel;
                    break;
                  }
                }
              }
              // Offset 0, or -1 when no visible level reaches the drill level, clears any offset
              // instead.
              if (offset > 0)
              {
                // The provider is updated, and an event raised, only when the offset actually
                // differs.
                if (((IProviderHierarchyOffsetDrillLevelSupport) this.providerHierarchy).getLevelOffset() != offset)
                {
                  ((IProviderHierarchyOffsetDrillLevelSupport) this.providerHierarchy).setLevelOffset(offset);
                  this.synchronizeInitialDrillLevelToProvider();
                  this.raiseEvent(EventTypes.STATE_CHANGED);
                }
              }
              else
                this.clearLevelOffsetDrilLLevel();
            }
            else
            {
              drillLevel = this.getInitialDrillLevel();
              if (drillLevel < 0)
                drillLevel = this.getDefaultDrillLevel();
              if (drillLevel < 0)
                drillLevel = 1;
              minimumLevel = this.getMinimumLevelRuntime_int();
              offset = -1;
              // The relative branch counts visible levels in ascending order and keeps the
              // relative number of the last one counted in offset.
              int visibleLevelCount = 0;
              java.util.Iterator iterator = this.getLevels().iterator();
              while (iterator.hasNext())
              {
                ILevel level = (ILevel) iterator.next();
                if (level.isVisible())
                {
                  int relativeLevel = level.getLevelNumber() - minimumLevel;
                  if (relativeLevel > offset)
                  {
                    offset = relativeLevel;
                    ++visibleLevelCount;
                  }
                }
                // The loop stops once more visible levels than the drill level were counted. For
                // example, with minimum 1, drill level 2 and level 2 hidden, visible levels 1, 3
                // and 4 are counted, and offset ends at 3.
                if (visibleLevelCount > drillLevel)
                  break;
              }
              // An offset still at -1 means no visible level was found, and any existing offset is
              // cleared.
              if (offset >= 0)
              {
                // The new offset is the last counted relative level minus the drill level, never
                // below 0. In the example above this gives 3 - 2 = 1.
                int newOffset = offset - drillLevel;
                if (newOffset < 0)
                  newOffset = 0;
                if (((IProviderHierarchyOffsetDrillLevelSupport) this.providerHierarchy).getLevelOffset() != newOffset)
                {
                  ((IProviderHierarchyOffsetDrillLevelSupport) this.providerHierarchy).setLevelOffset(newOffset);
                  this.synchronizeInitialDrillLevelToProvider();
                  this.raiseEvent(EventTypes.STATE_CHANGED);
                }
              }
              else
                this.clearLevelOffsetDrilLLevel();
            }
          }
          else
            this.clearLevelOffsetDrilLLevel();
          // The return value is read back from the provider, so it reflects whatever the provider
          // kept.
          levelOffset = ((IProviderHierarchyOffsetDrillLevelSupport) this.providerHierarchy).getLevelOffset();
        }
        // The guard is released only after all provider updates and events are done.
        this.processing_levelOffsetCheck = false;
      }
      return levelOffset;
    }

    /// <summary>
    /// Providers without offset support always report 0.
    /// </summary>
    public virtual int getLevelOffsetDrillLevel()
    {
      if (this.providerHierarchy is IProviderHierarchyOffsetDrillLevelSupport)
        return ((IProviderHierarchyOffsetDrillLevelSupport) this.providerHierarchy).getLevelOffset();
      return 0;
    }

    public virtual bool isLevelOffsetAutoCheck()
    {
      return this.levelOffsetAutoCheck;
    }

    /// <summary>
    /// Auto-check can only change when the provider supports level offsets; otherwise false is
    /// returned and the flag is untouched. Disabling it also clears any current offset.
    /// </summary>
    public virtual bool setLevelOffsetAutoCheck(bool enable)
    {
      if (this.providerHierarchy is IProviderHierarchyOffsetDrillLevelSupport)
      {
        this.levelOffsetAutoCheck = enable;
        if (!this.levelOffsetAutoCheck)
          this.clearLevelOffsetDrilLLevel();
        return this.levelOffsetAutoCheck;
      }
      return false;
    }

    public virtual bool isLevelOffsetRelativeCount()
    {
      return this.levelOffsetRelativeCount;
    }

    /// <summary>
    /// Only switches the counting mode. The offset itself changes on the next
    /// checkLevelOffsetDrillLevel call.
    /// </summary>
    public virtual bool setLevelOffsetRelativeCount(bool enable)
    {
      this.levelOffsetRelativeCount = enable;
      return this.levelOffsetRelativeCount;
    }

    /// <summary>
    /// These explicit interface members forward to the public methods of the same name.
    /// </summary>
    ICharacteristic IHierarchy.getCharacteristic()
    {
      return this.getCharacteristic();
    }

    INodeType IHierarchy.getNodeType(string name)
    {
      return this.getNodeType(name);
    }

    ISelector IContext.getSelector()
    {
      return this.getSelector();
    }
  }
}
