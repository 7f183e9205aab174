/*
 * Presents the expanded part of one hierarchy as a flat, index-addressable list of drill nodes.
 * Root nodes at a starting level are built lazily, and their subtree sizes are summed into a
 * running count so that an index can be mapped to a node. The static create makes an instance
 * through the session object factory, and setup(hierarchy) then wires it to its hierarchy and
 * event sources. Readers such as size, get, getNodes and getRoots call setup() first so the roots
 * exist. Events reset the tree after saving its drill state into a DOM writer. State is read and
 * written through parser, serializer and helper objects obtained per session.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy {
    using System;
    
    
    [IKVM.Attributes.Implements(new string[] {
            "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IDrillManagerBase"})]
    [IKVM.Attributes.Signature("Ljava/util/AbstractList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/hierarc" +
        "hy/IDrillManagerNode;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/selector/hierarchy" +
        "/IDrillManagerBase;")]
    public class DrillManager : global::java.util.AbstractList, IDrillManagerBase, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManager, global::dramevel.ip.bi.@base.service.xml.IStateSerializer, global::dramevel.ip.bi.@base.service.xml.IStateDomReader, global::dramevel.ip.bi.@base.service.xml.IStateDomWriter, global::dramevel.ip.bi.@base.@event.IEventSource, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject, global::dramevel.ip.bi.@base.@event.IEventListener {
        
        // Source of members, levels and the session anchor. setup(hierarchy) assigns it before
        // anything else, because getSessionAnchor and the tree building both dereference it.
        protected internal global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy hierarchy;
        
        // Set to true by setup(hierarchy). Changing it through setApplyNodeVisibilitySettings
        // resets the tree, since the visible nodes may then differ.
        protected internal bool useNodeVisibilitySettings;
        
        // Created in setup(hierarchy). Every raiseEvent and listener method delegates to it, so
        // none of them works on an instance that setup(hierarchy) has not run on; destroy checks
        // it for null.
        private global::dramevel.ip.bi.@base.@event.IEventSourceHelper eventSourceHelper;
        
        // A locked list created in setup(hierarchy) from this manager itself, handed out by
        // getNodes() and used by getNodes(from, to) for sub-ranges.
        [IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dat" +
            "aaccess/consumer/selector/hierarchy/IDrillManagerNode;>;")]
        private global::dramevel.ip.bi.@base.application.@base.IModifiableListBase nodes;
        
        // Copied from the hierarchy in setup(hierarchy). It can be overwritten by
        // setNodeAlignment, and reset leaves it alone.
        private global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment nodeAlignment;
        
        // Level the roots are built from; -1 means none has been chosen. Every reset puts it back
        // to -1, and setup() then falls back to the hierarchy's levels.
        private int initialDrillLevel;
        
        // Operations registered through addDrillOperation. It is null until the first one is added
        // and is nulled again on every reset.
        [IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/selector/hierarchy" +
            "/DrillManagerOperation;>;")]
        private global::java.util.List drillOperations;
        
        // Running counter behind getNewNodeCounter. Nothing shown here resets it, so the values
        // keep rising across tree rebuilds.
        private int nameCounter;
        
        // Top-level drill nodes. Null means the tree has to be rebuilt on the next setup() call;
        // once built, the list is kept locked.
        [IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dat" +
            "aaccess/consumer/selector/hierarchy/IDrillManagerNode;>;")]
        private global::dramevel.ip.bi.@base.application.@base.IModifiableListBase roots;
        
        // Drill state saved by reset(true) and not yet replayed. While it is non-null, setup()
        // parses it instead of building roots from a level.
        private global::dramevel.ip.bi.@base.service.xml.IDomWriter oldState;
        
        // Count of visible nodes across all roots. get uses it for bounds checks and size returns
        // it; it is rebuilt in setup() and adjusted by notifyChildCountChange.
        private int listSize;
        
        // Helper for XML state, created on first use by any of the getStateXml, getStateDomReader
        // or setStateByXml methods, always under the same root name.
        private global::dramevel.ip.bi.@base.service.xml.StateSerializerHelper serializerHelper;
        
        // Builds an instance through the session's object factory, keyed by the hierarchy's
        // session anchor, then binds it with setup(hierarchy). The object is not usable until that
        // call has run, so callers should go through this method rather than the bare constructor.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    33, 127, 1, 103})]
        public static IDrillManagerBase create(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy hierarchy) {
            IDrillManagerBase i;
            i = ((IDrillManagerBase)(global::dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(hierarchy.getSessionAnchor(), ikvm.runtime.Util.getClassFromTypeHandle(typeof(DrillManager).TypeHandle))));
            i.setup(hierarchy);
            return i;
        }
        
        // Pre-increments the counter, so the first call returns 1, the next 2, and so on.
        [IKVM.Attributes.LineNumberTable(143)]
        internal virtual int getNewNodeCounter() {
            int i;
            i = (nameCounter + 1);
            nameCounter = i;
            return i;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(630)]
        public virtual global::dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor() {
            return hierarchy.getSessionAnchor();
        }
        
        // Shifts the flat list size by the given difference, positive or negative. For example,
        // listSize 10 with diff -3 gives 7. Callers must report every change in visible node
        // count, or get and size go out of step with the tree.
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    160, 170, 110})]
        internal virtual void notifyChildCountChange(int diff) {
            this.listSize = (this.listSize + diff);
        }
        
        public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment getNodeAlignment() {
            return this.nodeAlignment;
        }
        
        // Appends an operation, creating the list with an initial capacity of 32 on first use,
        // then tells listeners that the list changed.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    108, 107, 173, 109, 107})]
        internal virtual void addDrillOperation(DrillManagerOperation opManager) {
            if ((this.drillOperations == null)) {
                this.drillOperations = new global::java.util.ArrayList(32);
            }
            this.drillOperations.add(opManager);
            raiseEvent(global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList.LIST_CHANGED);
        }
        
        // Drops the tree without saving its drill state. Any saved state that is already pending
        // is still replayed by the next setup().
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    160, 210, 103})]
        public virtual void reset() {
            reset(false);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    161, 168, 108})]
        public virtual void raiseEvent(global::dramevel.ip.bi.@base.@event.EventType eventType) {
            this.eventSourceHelper.raiseEvent(eventType);
        }
        
        // Builds the roots lazily, doing nothing if they already exist. With no pending saved
        // state, it picks a level and wraps each member at that level in a node. With saved state,
        // it parses that state and calls itself again.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    160, 120, 139, 107, 135, 103, 172, 103, 172, 103, 162, 109, 103, 146, 135, 111, 123, 
                    116, 238, 61, 233, 70, 108, 101, 109, 103, 106, 166})]
        public virtual void setup() {
            if ((this.roots == null)) {
                if ((this.oldState == null)) {
                    // Level choice runs through a chain of fallbacks, each used only if the
                    // previous one is negative: the explicit level, the hierarchy's initial level,
                    // its default level, then 0. For example, -1, -1, 2 yields 2.
                    int level = this.initialDrillLevel;
                    if ((level < 0)) {
                        level = this.hierarchy.getInitialDrillLevel();
                    }
                    if ((level < 0)) {
                        level = this.hierarchy.getDefaultDrillLevel();
                    }
                    if ((level < 0)) {
                        level = 0;
                    }
                    global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList members;
                    members = this.hierarchy.getNodes(level);
                    int length;
                    length = members.size();
                    this.roots = global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.getSessionAnchor(), length);
                    this.listSize = 0;
                    // listSize is the sum of each root's subtree size, so expanded children
                    // already present in a new node are counted.
                    for (int i = 0; (i < members.size()); i = (i + 1)) {
                        DrillManagerNode.hij();
                        DrillManagerNode node;
                        node = new DrillManagerNode(this, ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember)(members.get(i))), null, level);
                        this.listSize = (this.listSize + node.getSubtreeSize());
                        ((global::dramevel.ip.bi.@base.application.@base.IModifiableList)(this.roots)).add(node);
                    }
                    // Roots are locked once built; reset unlocks them before clearing.
                    this.roots.setLocked(true);
                }
                else {
                    // The saved state is cleared before parsing so that the recursive setup() call
                    // takes the build branch instead of parsing again. If the parse has already
                    // set the roots, that call does nothing.
                    global::dramevel.ip.bi.@base.service.xml.IDomReader reader;
                    reader = this.oldState.getReaderAndReset();
                    this.oldState = null;
                    this.readStateFromDom(reader, false);
                    this.setup();
                }
            }
        }
        
        // Forces the lazy build so the count reflects the current roots.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    160, 165, 102})]
        public override int size() {
            this.setup();
            return this.listSize;
        }
        
        // Forces the lazy build before returning the locked list made in setup(hierarchy).
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    160, 83, 102})]
        [IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dat" +
            "aaccess/consumer/selector/hierarchy/IDrillManagerNode;>;")]
        public virtual global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getNodes() {
            this.setup();
            return this.nodes;
        }
        
        // Passes the defaultState flag through unchanged to a parser obtained from the session
        // factory, and returns the parser's result.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    159, 39, 99, 118})]
        public virtual bool readStateFromDom(global::dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState) {
            int ds;
            ds = (defaultState ? 1 : 0);
            global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser stateDomParser;
            stateDomParser = ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser)(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser.FACTORY.instantiateObject(this.getSessionAnchor())));
            return stateDomParser.parseDrillManager(this, domReader, (ds != 0));
        }
        
        // Invalidates and discards the current roots and operations, then raises LIST_CHANGED.
        // After this, the next reader rebuilds the tree lazily.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    159, 68, 67, 113, 112, 174, 107, 108, 140, 101, 48, 200, 171, 103, 103, 103, 103, 107})]
        private void reset(bool notifyChange) {
            int nci;
            nci = (notifyChange ? 1 : 0);
            if (((nci != 0) 
                        && (this.oldState == null))) {
                // The current drill state is saved only when a change is being reported and no
                // saved state is already pending; a pending state is kept. The next setup replays
                // it, so an event keeps the user's expansions. A plain reset with nothing pending
                // throws the drill state away.
                this.oldState = global::dramevel.ip.bi.@base.service.xml.DomReaderWriterFactory.createDomWriter("BICS_DRILL_MANAGER_STATE");
                this.writeStateIntoDom(this.oldState, 0);
            }
            // The roots are unlocked first because setup() locked them. Each root is marked
            // invalid before the list is cleared.
            if ((this.roots != null)) {
                this.roots.setLocked(false);
                global::java.util.Iterator rootIt;
                rootIt = ((global::java.util.List)(this.roots)).iterator();
                for (; rootIt.hasNext(); ) {
                    global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode node;
                    node = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode)(rootIt.next()));
                    ((DrillManagerNode)(node)).setInvalid();
                }
                ((global::dramevel.ip.bi.@base.application.@base.IModifiableList)(this.roots)).clear();
            }
            // After these assignments the tree is empty and the level is unset, so setup() falls
            // back to the hierarchy's levels unless saved state is pending.
            this.roots = null;
            this.drillOperations = null;
            this.initialDrillLevel = -1;
            this.listSize = 0;
            raiseEvent(global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList.LIST_CHANGED);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    161, 53, 118, 105})]
        public virtual void writeStateIntoDom(global::dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode) {
            global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer stateDomSerializer;
            stateDomSerializer = ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer)(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer.FACTORY.instantiateObject(this.getSessionAnchor())));
            stateDomSerializer.serializeDrillManager(this, domWriter, mode);
        }
        
        // Makes a member visible by expanding its ancestors, working upward recursively. If the
        // member is not found, its parent is drilled to first, that parent node is set to
        // EXPANDED, and the member is looked up again. Example: C under B under A, with roots at
        // A's level: the call for C recurses to B, then to A, which is found; A is expanded so B
        // becomes visible, then B is expanded so C can be found.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    161, 95, 136, 203, 112, 108, 101, 173, 134, 136, 139, 144, 234, 69})]
        private global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode drillToMember(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember member) {
            object raw;
            raw = this.getNode(member);
            if (((IDrillManagerNodeInternal)(raw) == null)) {
                global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode node;
                // Node members get their parent from their own node; other members ask the
                // hierarchy for their parent.
                if (member.getType().isNode()) {
                    node = member.getNode().getParent();
                }
                else {
                    node = this.hierarchy.getParent(member);
                }
                // A null parent, or an ancestor that cannot be reached, ends the recursion, and
                // the result stays null.
                if ((node != null)) {
                    raw = this.drillToMember(node);
                    if ((((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode)(raw)) != null)) {
                        ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode)(raw)).setDrillState(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED);
                        return this.getNode(member);
                    }
                }
            }
            return ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode)(raw));
        }
        
        // Searches each root's subtree in order and returns the first match that is an internal
        // drill node. A match of another type is skipped, and the search moves on to the next
        // root.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    121, 134, 102, 194, 130, 115, 152, 113, 103, 226, 59, 232, 73})]
        public virtual IDrillManagerNodeInternal getNode(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember characteristicMember) {
            // Runs before the null check, so even a null argument builds the tree.
            this.setup();
            if ((characteristicMember == null)) {
                return null;
            }
            for (int rootIndex = 0; (rootIndex < ((global::java.util.List)(this.roots)).size()); rootIndex = (rootIndex + 1)) {
                global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode node;
                node = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode)(((global::java.util.List)(this.roots)).get(rootIndex))).getSubTreeNode(characteristicMember);
                if (((node != null) 
                            && ((object)(node) is IDrillManagerNodeInternal))) {
                    IDrillManagerNodeInternal drillNode;
                    drillNode = ((IDrillManagerNodeInternal)((object)(node)));
                    return drillNode;
                }
            }
            return null;
        }
        
        // Maps a flat index onto a root by subtracting each root's subtree size until the index
        // falls inside one. Example: roots with subtree sizes 3 and 5 and index 4: 3 <= 4 gives
        // index 1, then the second root returns its entry 1.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    161, 129, 134, 115, 255, 22, 70, 115, 146, 140, 106, 133, 234, 56, 232, 76})]
        public override object get(int index) {
            this.setup();
            // Indices outside 0 to listSize-1 throw, and the message includes both the requested
            // index and the current size.
            if ((((index < 0) 
                        || (index >= this.listSize)) ? 1 : 0) != 0) {
                throw new global::java.lang.IndexOutOfBoundsException(new global::java.lang.StringBuilder().append("Requested index: ").append(index).append("; size of the list: ").append(this.listSize).ToString());
            }
            for (int rootIndex = 0; (rootIndex < ((global::java.util.List)(this.roots)).size()); rootIndex = (rootIndex + 1)) {
                DrillManagerNode node;
                node = ((DrillManagerNode)(((global::java.util.List)(this.roots)).get(rootIndex)));
                if ((node.getSubtreeSize() <= index)) {
                    index = (index - node.getSubtreeSize());
                    continue;
                }
                return node.get(index);
            }
            return null;
        }
        
        // Leaves all fields unset. setup(hierarchy), as called by create, must run before any
        // other member.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    24, 102})]
        public DrillManager() {
        }
        
        // Binds the manager to a hierarchy. The order matters: the hierarchy is set first for the
        // session anchor, and the event helper is created before reset(), because reset ends by
        // raising an event through that helper.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    40, 103, 114, 103, 177, 117, 113, 112, 214, 102, 114, 140, 108})]
        public virtual void setup(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy hierarchy) {
            this.hierarchy = hierarchy;
            this.eventSourceHelper = global::dramevel.ip.bi.@base.@event.impl.EventSourceHelperStandalone.createEventSourceHelper(this.getSessionAnchor(), this);
            this.useNodeVisibilitySettings = true;
            // Any state change of the hierarchy reaches onEvent and rebuilds the tree. destroy
            // removes exactly these registrations.
            this.hierarchy.registerEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
            // For query view characteristics that support new formulas, changes to the formula
            // member list also trigger a reset.
            if ((this.hierarchy.getCharacteristic() is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)) {
                global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic qvCharacteristic;
                qvCharacteristic = ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)((object)(this.hierarchy.getCharacteristic())));
                if (qvCharacteristic.getFormulaCapabilities().supportsNewFormulas()) {
                    ((global::dramevel.ip.bi.@base.@event.IEventSource)(qvCharacteristic.getFormulaCapabilities().getFormulaMembers())).registerEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED, this);
                }
            }
            this.reset();
            // The node list is created after reset() and locked, so callers cannot change it
            // directly.
            this.nodes = global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(hierarchy.getSessionAnchor(), this);
            this.nodes.setLocked(true);
            this.nodeAlignment = hierarchy.getNodeAlignment();
        }
        
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy getHierarchy() {
            return this.hierarchy;
        }
        
        // Returns -1 after any reset until drillToLevel sets a value.
        public virtual int getInitialDrillLevel() {
            return this.initialDrillLevel;
        }
        
        // Returns null if no operation has been added since the last reset.
        [IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/selector/hier" +
            "archy/IDrillManagerOperationInternal;>;")]
        public virtual global::java.util.List getDrillOperations() {
            return this.drillOperations;
        }
        
        public virtual bool isUseNodeVisibilitySettings() {
            return this.useNodeVisibilitySettings;
        }
        
        // Resets first because reset puts the level back to -1; the other order would lose the new
        // level. The roots are built from this level on the next read.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    101, 102, 135})]
        public virtual void drillToLevel(int level) {
            this.reset();
            this.initialDrillLevel = level;
        }
        
        // Returns a clamped range of the flat node list. Example with size 10: (-2, 15) becomes
        // (0, 10), while (4, 4) or (12, 20) give an empty list.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    160, 92, 135, 103, 163, 110, 169, 103, 163})]
        [IKVM.Attributes.Signature("(II)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/hierarc" +
            "hy/IDrillManagerNode;>;")]
        public virtual global::java.util.List getNodes(int fromIndex, int toIndex) {
            int size;
            size = this.size();
            if ((fromIndex < 0)) {
                fromIndex = 0;
            }
            // An empty or inverted range, or a start at or past the end, returns a new empty list
            // instead of a sub-list.
            if (((toIndex <= fromIndex) 
                        || (fromIndex >= size))) {
                return new global::java.util.ArrayList(0);
            }
            if ((toIndex > size)) {
                toIndex = size;
            }
            // The sub-list comes from the unmodifiable view of the node list, so it cannot be used
            // to change the nodes.
            return this.getNodes().unmodifiableList().subList(fromIndex, toIndex);
        }
        
        // Forces the lazy build before returning the locked roots.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    160, 114, 102})]
        [IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dat" +
            "aaccess/consumer/selector/hierarchy/IDrillManagerNode;>;")]
        public virtual global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getRoots() {
            this.setup();
            return this.roots;
        }
        
        // Every event received resets the tree with notification, so the current drill state is
        // saved and replayed on the next read.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    160, 178, 103})]
        public virtual void onEvent(global::dramevel.ip.bi.@base.@event.IEvent @event) {
            this.reset(true);
        }
        
        // Produces state XML through the lazily created helper. The other state methods below
        // share that same helper.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    160, 218, 107, 177})]
        public virtual string getStateXml(long mode) {
            if ((this.serializerHelper == null)) {
                this.serializerHelper = new global::dramevel.ip.bi.@base.service.xml.StateSerializerHelper(this, "BICS_DRILL_MANAGER_STATE");
            }
            return this.serializerHelper.getStateXml(mode);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    160, 230, 107, 177, 109})]
        public virtual void getStateXml(global::java.io.OutputStream outputStream, long mode) {
            if ((this.serializerHelper == null)) {
                this.serializerHelper = new global::dramevel.ip.bi.@base.service.xml.StateSerializerHelper(this, "BICS_DRILL_MANAGER_STATE");
            }
            this.serializerHelper.getStateXml(outputStream, mode);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    160, 242, 107, 177})]
        public virtual global::dramevel.ip.bi.@base.service.xml.IDomReader getStateDomReader(long mode) {
            if ((this.serializerHelper == null)) {
                this.serializerHelper = new global::dramevel.ip.bi.@base.service.xml.StateSerializerHelper(this, "BICS_DRILL_MANAGER_STATE");
            }
            return this.serializerHelper.getStateDomReader(mode);
        }
        
        // Always true; the setStateByXml overloads below accept state.
        public virtual bool supportsSetState() {
            return true;
        }
        
        // Each overload hands its input to the shared helper, creating it first if needed.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    161, 6, 107, 177, 108})]
        public virtual void setStateByXml(string xml) {
            if ((this.serializerHelper == null)) {
                this.serializerHelper = new global::dramevel.ip.bi.@base.service.xml.StateSerializerHelper(this, "BICS_DRILL_MANAGER_STATE");
            }
            this.serializerHelper.setStateByXml(xml);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    161, 18, 107, 177, 108})]
        public virtual void setStateByXml(global::java.io.InputStream inputStream) {
            if ((this.serializerHelper == null)) {
                this.serializerHelper = new global::dramevel.ip.bi.@base.service.xml.StateSerializerHelper(this, "BICS_DRILL_MANAGER_STATE");
            }
            this.serializerHelper.setStateByXml(inputStream);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    161, 30, 107, 177, 108})]
        public virtual void setStateByXml(global::dramevel.ip.bi.@base.service.xml.IDomReader reader) {
            if ((this.serializerHelper == null)) {
                this.serializerHelper = new global::dramevel.ip.bi.@base.service.xml.StateSerializerHelper(this, "BICS_DRILL_MANAGER_STATE");
            }
            this.serializerHelper.setStateByXml(reader);
        }
        
        // Looks for a node by name in each root's subtree in turn and returns the first hit. It
        // builds the tree first, and a null name returns null.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    161, 62, 166, 102, 194, 130, 115, 120, 102, 226, 61, 232, 71})]
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode getNode(string name) {
            this.setup();
            if ((name == null)) {
                return null;
            }
            global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode node;
            node = null;
            for (int rootIndex = 0; (rootIndex < ((global::java.util.List)(this.roots)).size()); rootIndex = (rootIndex + 1)) {
                node = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode)(((global::java.util.List)(this.roots)).get(rootIndex))).getSubTreeNode(name);
                if ((node != null)) {
                    return node;
                }
            }
            // Reached only when no root matched, so the result is null.
            return node;
        }
        
        // Drills to each member in iteration order. Members that cannot be reached are skipped
        // without any signal.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    161, 87, 135, 101, 50, 168})]
        [IKVM.Attributes.Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IChara" +
            "cteristicMember;>;)V")]
        public virtual void drillToMembers(global::java.util.Collection members) {
            global::java.util.Iterator membersIt;
            membersIt = members.iterator();
            for (; membersIt.hasNext(); ) {
                this.drillToMember(((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember)(membersIt.next())));
            }
        }
        
        // This overload and the ones below forward events and listener registrations to the event
        // helper.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    161, 159, 108})]
        public virtual void raiseEvent(global::dramevel.ip.bi.@base.@event.IEvent @event) {
            this.eventSourceHelper.raiseEvent(@event);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    161, 178, 109})]
        public virtual void raiseEvent(global::dramevel.ip.bi.@base.@event.EventType eventType, object data) {
            this.eventSourceHelper.raiseEvent(eventType, data);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    161, 187, 109})]
        public virtual void registerEventListener(global::dramevel.ip.bi.@base.@event.EventType eventType, global::dramevel.ip.bi.@base.@event.IEventListener listener) {
            this.eventSourceHelper.registerEventListener(eventType, listener);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    161, 196, 109})]
        public virtual void unregisterEventListener(global::dramevel.ip.bi.@base.@event.EventType eventType, global::dramevel.ip.bi.@base.@event.IEventListener listener) {
            this.eventSourceHelper.unregisterEventListener(eventType, listener);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(574)]
        public virtual global::dramevel.ip.bi.@base.@event.EventRegistrationEnumeration getEventRegistrations() {
            return this.eventSourceHelper.getEventRegistrations();
        }
        
        // Returns the same flag as isUseNodeVisibilitySettings.
        public virtual bool hasApplyNodeVisibilitySettings() {
            return this.useNodeVisibilitySettings;
        }
        
        // Compares as ints and resets only on an actual change, so setting the current value again
        // keeps the tree and raises no event.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    158, 251, 131, 108, 103, 167})]
        public virtual void setApplyNodeVisibilitySettings(bool apply) {
            int a;
            a = (apply ? 1 : 0);
            int cur;
            cur = (this.useNodeVisibilitySettings ? 1 : 0);
            if ((cur != a)) {
                this.useNodeVisibilitySettings = (a != 0);
                this.reset(true);
            }
        }
        
        // Stores the alignment without resetting the tree or raising an event.
        public virtual void setNodeAlignment(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment nodeAlignment) {
            this.nodeAlignment = nodeAlignment;
        }
        
        // Creates an operation and registers it, which raises LIST_CHANGED, then returns it to the
        // caller.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    161, 248, 102, 103})]
        public virtual IDrillManagerOperationInternal createDrillManagerOperation() {
            DrillManagerOperation ret;
            ret = new DrillManagerOperation();
            this.addDrillOperation(ret);
            return ret;
        }
        
        // Removes the listener registrations made in setup(hierarchy), under the same conditions,
        // then destroys the event helper if one exists.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(
            new byte[] {
                    162, 11, 113, 117, 113, 112, 246, 69, 107, 139})]
        public virtual void destroy() {
            this.hierarchy.unregisterEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
            if ((this.hierarchy.getCharacteristic() is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)) {
                global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic qvCharacteristic;
                qvCharacteristic = ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)((object)(this.hierarchy.getCharacteristic())));
                if (qvCharacteristic.getFormulaCapabilities().supportsNewFormulas()) {
                    ((global::dramevel.ip.bi.@base.@event.IEventSource)(qvCharacteristic.getFormulaCapabilities().getFormulaMembers())).unregisterEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED, this);
                }
            }
            if ((this.eventSourceHelper != null)) {
                this.eventSourceHelper.destroy();
            }
        }
        
        // Forwards to getNode(member) and returns its result typed as IDrillManagerNode.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.NameSig("getNode", "(Ldramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember;)Lcom" +
            ".sap.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode;")]
        [IKVM.Attributes.LineNumberTable(1)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode __ne44d2f208235baf49a86028e(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember icm) {
            return this.getNode(icm);
        }
        
        // Forwards to get(int).
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.NameSig("get", "(I)Ljava.lang.Object;")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        [IKVM.Attributes.LineNumberTable(1)]
        public virtual object __ncd2833f1648ea169d246a9ca(int i) {
            return this.get(i);
        }
        
        // Implements the interface's getNode by routing through __ne44d2f208235baf49a86028e to the
        // typed getNode.
        [IKVM.Attributes.HideFromJava()]
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManager.getNode(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember a) {
            return this.__ne44d2f208235baf49a86028e(a);
        }
    }
}
