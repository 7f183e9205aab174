/*
 * Represents one node type of a hierarchy and lets callers look up the nodes of that type as
 * members. A lookup by name first checks the cache. On a miss it calls the remote function
 * BICS_PROV_GET_HRY_NODES, and the returned rows are registered through the hierarchy's
 * characteristic. Lookups by SID and member creation are handed to that characteristic. A node
 * type with one fixed id is treated as technical and limited to the text presentation. The sorting
 * and selection-capability objects for member access are created lazily, once per instance.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using IKVM.Attributes;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy
{
    /// <summary>Allows to get members (nodes) of attribute BW hierarchies (nodetype)
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType", "dramevel.ip.bi.bics.dataaccess.resource.impl.bi.base.IBIProviderObject", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport" })]
    public class ProviderNodeType : ProviderAttributeContainer, IProviderNodeType, IProviderInfoObject, IProviderMdInfoObject, IObject, IBIProviderObject, IObjectExt, IProviderMemberAccessSupport, IProviderMdMemberAccessSupport, IProviderCapability
    {
        
        // Shared static list holding only Presentation.TEXT, filled in the static constructor.
        // Arrays.asList makes it fixed-size, so the constructor copies it before keeping it per
        // instance.
        internal static List technicalPresentations;

        
        // Owning hierarchy. Its characteristic does the member lookups, member creation and
        // registration of fetched nodes.
        internal ProviderHierarchy hierarchy;
        
        // Set only for the technical node type. getMemberAccessPresentations reads it only in that
        // case, so it staying null for other node types is never observed there.
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        private List memberAccessPresentations;
        
        // A technical node type returns the shared text-only list. Otherwise the base list is
        // used. When that list contains DISPLAY_KEY_MIXED_COMPOUNDMENT and the hierarchy's
        // characteristic is not compatible, the entry is removed from the inherited
        // supportedPresentations collection.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {160, 158, 107, 134, 103, 144, 118, 177})]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        public override List getPresentations()
        {
            if (isTechnicalNodeType())
                return PRESENTATIONS;
            List list = base.getPresentations();
            if (list.contains((object)Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT) && !isCompatible(hierarchy.characteristic))
                ((IModifiableList)supportedPresentations).remove((object)Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT);
            return list;
        }
        
        // Silently ignores null nodes and nodes whose node type is a different instance. An
        // existing entry is never overwritten, so for a given node or node name the first node
        // added stays cached.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {160, 213, 134, 108, 193, 113, 206, 118, 179})]
        public virtual void addMemberToNodeTypeMemberCache(ProviderNode node)
        {
            if (node == null)
                return;
            if ((object)node.getNodeType() != (object)this)
                return;
            if (!membersMap.containsKey((object)node))
                membersMap.put((object)node, (object)node);
            if (!membersNameMap.containsKey((object)node.getName()))
                membersNameMap.put((object)node.getName(), (object)node);
        }

        public virtual ProviderHierarchy getHierarchy()
        {
            return hierarchy;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)224)]
        public virtual bool isTextNodeType()
        {
            // Only the node type named "0HIER_NODE" counts as a text node type. hasAlternativeName
            // and getAlternativeName check the same name.
            return String.instancehelper_equals((object)"0HIER_NODE", (object)getName());
        }
        
        protected internal static List PRESENTATIONS
        {
            [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
            [HideFromJava]
            get
            {
                return technicalPresentations;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)214)]
        public virtual bool isTechnicalNodeType()
        {
            // The technical node type is recognised by this single fixed id alone.
            if (getId() == 2000000502L)
                return true;
            return false;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {48, 105, 102, 162, 118, 103, 123, 108, 113, 112, 145, 113, 112, 182, 103, 103, 127, 20, 109, 142})]
        public override IProviderInfoObjectMember getMember(string name, Presentation presentation)
        {
            // Cache hit: no server call is made.
            IProviderInfoObjectMember infoObjectMember = getCachedMember(name, presentation);
            if (infoObjectMember != null)
                return infoObjectMember;
            IRfcFunction function = metaData.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_HRY_NODES");
            IRfcStructure structure1 = function.getImportingParameters();
            structure1.set("I_CHARACTERISTIC_NAME", hierarchy.characteristic.getName());
            structure1.set("I_NODE_NAME", name);
            structure1.set("I_NODE_TYPE", getName());
            // Optional parameters are set only when the function's importing structure declares
            // them. This lets the same code work whether or not those fields exist.
            if (structure1.hasField("I_NODE_NAME_PRESENTATION"))
                structure1.set("I_NODE_NAME_PRESENTATION", RsbolConverter.PresentationBicsToRsbol(presentation));
            // The hierarchy handle is passed only when it is positive, so a handle of 0 or less
            // sends no handle at all.
            if (hierarchy.getHierarchyHandle() > 0 && structure1.hasField("I_MD_HIERARCHY_HANDLE"))
                structure1.set("I_MD_HIERARCHY_HANDLE", hierarchy.getHierarchyHandle());
            function.execute();
            IRfcStructure structure2 = function.getTablesParameters();
            // Fetched rows are registered through the characteristic as member-access members. The
            // first registered member is the result; an empty list yields null.
            List infoObjectList = hierarchy.characteristic.addMembers(hierarchy, structure2.getTable("E_T_MEMBER"), function.getExportTableParameter("E_T_MEMBER_PRESENTATION"), PresentationType.MEMBER_ACCESS);
            if (infoObjectList.size() > 0)
                return (IProviderInfoObjectMember)infoObjectList.get(0);
            return (IProviderInfoObjectMember)null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)90)]
        public override IProviderInfoObjectMember getMember(string name)
        {
            // Name lookups without a presentation treat the name as a key.
            return getMember(name, Presentation.KEY);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {160, 127, 117, 130})]
        public override bool hasAlternativeName()
        {
            if (String.instancehelper_equals((object)"0HIER_NODE", (object)getName()))
                return true;
            return base.hasAlternativeName();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {160, 138, 117, 134})]
        public override string getAlternativeName()
        {
            if (String.instancehelper_equals((object)"0HIER_NODE", (object)getName()))
                return "Text Node";
            return base.getAlternativeName();
        }
        
        // Runs once per type, before any instance can read PRESENTATIONS.
        [LineNumberTable((ushort)43)]
        static ProviderNodeType()
        {
            technicalPresentations = Arrays.asList(new Presentation[] { Presentation.TEXT });
        }

        // The technical check relies on the id provided by the base constructor. Copying
        // PRESENTATIONS into an ArrayList gives each technical instance its own list.
        // Member-access sorting is declared as a capability for every node type.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {9, 109, 104, 107, 176, 113})]
        public ProviderNodeType(ISystemService service, IRfcStructure metaData, IRfcStructure state, ProviderHierarchy hierarchy, int abapVersion)
            : base(service, metaData, state, abapVersion)
        {
            this.hierarchy = hierarchy;
            if (isTechnicalNodeType())
                memberAccessPresentations = new ArrayList((Collection)PRESENTATIONS);
            capabilities.add((object)ProviderMemberAccessSupportCapability.MEMBER_ACCESS_SORTING);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)82)]
        public override IProviderInfoObjectMember getMember(int sid)
        {
            // Not cached or resolved here; the characteristic owns SID-based lookup.
            return hierarchy.characteristic.getMember(sid);
        }
        
        // Accepts only a selection that comes down to one member. A characteristic selection with
        // zero components returns null, one component is unwrapped, and more than one throws. What
        // remains must be a non-null single member of type MEMBER or LITERAL_MEMBER; anything else
        // throws. A literal is resolved by its name and presentation through getMember, which may
        // call the server. The result is an empty list when nothing resolves, otherwise a
        // one-element list.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {82, 112, 103, 112, 130, 113, 115, 101, 245, 69, 112, 149, 103, 103, 102, 149, 144, 112, 103, 115, 101, 149, 102, 134, 104, 105})]
        public override List getMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection, int maxMembers)
        {
            IProviderComponentList providerComponentList;
            if ((object)searchSelection.getType() == (object)Selection.ComponentType.CHARACTERISTIC_SELECTION)
            {
                providerComponentList = (IProviderComponentList)searchSelection;
                if (providerComponentList.getComponents().size() == 0)
                    return (List)null;
                if (providerComponentList.getComponents().size() == 1)
                {
                    searchSelection = (IProviderComponent)providerComponentList.getComponents().get(0);
                }
                else
                {
                    throw new BicsProgrammErrorException("Unsupported Selection");
                }
            }
            if ((object)searchSelection.getType() != (object)Selection.ComponentType.SINGLE_MEMBER)
            {
                throw new BicsProgrammErrorException("Unsupported Selection");
            }
            IProviderSingleMember providerSingleMember = (IProviderSingleMember)searchSelection;
            IProviderInfoObjectMember iniObjectMember1 = providerSingleMember.get();
            if (iniObjectMember1 == null)
            {
                throw new BicsProgrammErrorException("Unsupported Selection");
            }
            IProviderLiteralMember providerLiteralMember;
            if ((object)iniObjectMember1.getType() != (object)MemberType.MEMBER)
            {
                if ((object)iniObjectMember1.getType() == (object)MemberType.LITERAL_MEMBER)
                {
                    providerLiteralMember = (IProviderLiteralMember)iniObjectMember1;
                    iniObjectMember1 = getMember(providerLiteralMember.getName(), providerLiteralMember.getPresentation());
                }
                else
                {
                    throw new BicsProgrammErrorException("Unsupported Selection");
                }
            }
            if (iniObjectMember1 == null)
                return Collections.EMPTY_LIST;
            ArrayList infoObjectMemberList = new ArrayList(1);
            ((List)infoObjectMemberList).add((object)iniObjectMember1);
            return (List)infoObjectMemberList;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {124, 108, 135, 101, 114, 102, 232, 61, 232, 70})]
        public override List getMembers(List names)
        {
            // Each name is looked up with the key presentation, so every uncached name causes its
            // own server call. Names that resolve to nothing are skipped, so the result can be
            // shorter than the input. Order follows the input, and a repeated name that resolves
            // adds the member again.
            ArrayList infoObjectMemberList = new ArrayList(names.size());
            Iterator iterator = names.iterator();
            while (iterator.hasNext())
            {
                IProviderInfoObjectMember infoObjectMember = getMember((string)iterator.next());
                if (infoObjectMember != null)
                    ((List)infoObjectMemberList).add((object)infoObjectMember);
            }
            return (List)infoObjectMemberList;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {160, 77, 107, 140})]
        public override IProviderSelectionCapabilities getMemberAccessSelectionCapabilities()
        {
            // Created on first request and reused afterwards.
            if (memberAccessSelectionCapabilities == null)
                memberAccessSelectionCapabilities = (IProviderSelectionCapabilities)new ProviderNodeTypeSelectionCapability(this);
            return memberAccessSelectionCapabilities;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {160, 88, 107, 127, 2, 145})]
        public override IProviderSorting getMemberAccessSorting()
        {
            // Built on first request from the MEMBER_ACCESS_SORTING structure of the state. This
            // instance is registered for STATE_CHANGED events so it hears when the sorting
            // changes.
            if (memberAccessSorting == null)
            {
                memberAccessSorting = new ProviderSorting((ProviderAttributeContainer)this, state.getStructure("MEMBER_ACCESS_SORTING"));
                memberAccessSorting.registerEventListener(EventTypes.STATE_CHANGED, (IEventListener)this);
            }
            return memberAccessSorting;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)233)]
        protected internal override IProviderInfoObjectMember createMember(ProviderHierarchy hierarchy, int sid, int parentId, int nodeTypeId, int level)
        {
            // The parameter shadows the field. The field's characteristic creates the member,
            // while the hierarchy passed in is forwarded unchanged.
            return this.hierarchy.characteristic.createMember(hierarchy, sid, parentId, nodeTypeId, level);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {160, 176, 107, 135})]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        public override List getMemberAccessPresentations()
        {
            // A technical node type offers only its own text-only copy; other node types use the
            // inherited presentations.
            if (isTechnicalNodeType())
                return memberAccessPresentations;
            return base.getMemberAccessPresentations();
        }
        
        // Leaves the member-fetch function unconfigured for presentations.
        protected internal override void configureGetMemberPresentations(IRfcFunction function)
        {
        }

        public override bool synchronizeServerStateForMembersAccess()
        {
            // Always reports true for this node type.
            return true;
        }

        public override IMemberAccessMode getDefaultMemberAccessMode()
        {
            // No default member access mode exists, and getMemberAccessModes returns an empty
            // list.
            return (IMemberAccessMode)null;
        }
        
        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IMemberAccessMode;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)317)]
        public override List getMemberAccessModes()
        {
            return Collections.emptyList();
        }

        // Explicit interface implementation that returns the same hierarchy as the public
        // getHierarchy.
        [HideFromJava]
        IProviderHierarchy IProviderNodeType.getHierarchy()
        {
            return getHierarchy();
        }
    }
}
