/*
 * Adapts a relational variable characteristic to the query-view member interfaces by forwarding
 * member lookups and searches to the wrapped IRelationalVariableCharacteristic and turning each
 * relational member it returns into a provider member. Non-artificial members created along the
 * way go into a name-keyed cache, so getMember and searchMembers return the same instance for a
 * name once it exists. Search selections go the other way: mapSelection and mapMember rebuild a
 * provider selection as a relational one, rewriting eight-digit date literals with dashes, before
 * the relational side runs the search. Capability and selection-state questions go to the wrapped
 * characteristic when it supports them.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.variables {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using java.util;

    public class RelVariableCharacteristic : RelCharacteristic {
        /// <summary>
        /// Maps a member name to the provider member that createMember built for it. Only
        /// non-artificial members are stored, and no code here removes an entry, so a name keeps
        /// resolving to a cached instance for the life of this object.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;")]
        private Map memberCache;
        /// <summary>
        /// Checked in formatDate with String.matches, which must match the whole value, so only
        /// strings of exactly eight digits qualify.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final), ConstantValue("\\d{8}")]
        private String acceptedRegularExpressionForDate = "\\d{8}";
        /// <summary>
        /// The wrapped relational characteristic; the constructor stores the same object that it
        /// passes to the base as an ICharacteristic.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.bics.dataaccess.provider.relational.optional.variables.IRelationalVariableCharacteristic relCharacteristic;

        /// <summary>
        /// Hands -1 and null to the base as its third and fourth arguments, then starts with an
        /// empty member cache.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            159, 181, 236, 57, 203, 203, 103})]
        internal RelVariableCharacteristic(Rel2QueryView rel2QueryView, dramevel.ip.bi.bics.dataaccess.provider.relational.optional.variables.IRelationalVariableCharacteristic relVarChar)
            : base(rel2QueryView, (dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.ICharacteristic)relVarChar, -1, null) {
            this.memberCache = new HashMap();
            this.relCharacteristic = relVarChar;
        }

        /// <summary>
        /// Answered by the relational characteristic, not by the base class.
        /// </summary>
        [LineNumberTable((ushort)45), MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getMemberAccessSelectionCapabilities() {
            return this.relCharacteristic.getMemberAccessSelectionCapabilities();
        }

        /// <summary>
        /// Asks getMembers(int) with -1 as the limit; how -1 is interpreted is left to the
        /// relational side.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(66), Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;")]
        public override List getMembers()
        {
            return getMembers(-1);
        }

        /// <summary>
        /// Resolves each name through getMember, so cached members are reused and literal names
        /// become display-key literal members. Names that resolve to null are dropped: three names
        /// with one unknown give two members. Order follows the input, and a repeated name produces
        /// a repeated entry.
        /// </summary>
        [LineNumberTable(new byte[] {
            40, 108, 115, 109, 102, 232, 61, 232, 
            70}), Signature("(Ljava/util/List;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;"), MethodImpl(MethodImplOptions.NoInlining)]
        public override List getMembers(List names) {
            ArrayList list = new ArrayList(names.size());
            Iterator iterator = names.iterator();
            while (iterator.hasNext()) {
                object name = iterator.next();
                dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member = getMember((String)name);
                if (member != null) {
                    list.add( member);
                }
            }
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            21, 109, 108, 120, 46, 168}), Signature("(I)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;")]
        public override List getMembers(int maxMembers)
        {
            // The cast requires the wrapped characteristic to also implement
            // IRelationalMemberAccessSupport.
            List memberList = ((dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMemberAccessSupport)this.relCharacteristic).getMembers(maxMembers);
            ArrayList returnList = new ArrayList(memberList.size());
            Iterator it = memberList.iterator();
            while (it.hasNext())
            {
                dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember relMember = (dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember)it.next();
                // Every member goes through createMember without checking the cache first, so each
                // non-artificial result replaces any cached entry with the same name.
                returnList.add(this.createMember(relMember));
            }
            return returnList;
        }

        /// <summary>
        /// Runs a search on the relational side and converts the hits. Each non-null relational
        /// member becomes one of three things: a new display-key literal member when it is a
        /// literal, the cached instance when its name is cached, or a freshly created (and cached)
        /// member otherwise. Null hits are skipped, and members already in the result are not added
        /// again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;I)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;"), LineNumberTable(new byte[] {
            120, 109, 109, 140, 121, 103, 133, 98, 
            113, 104, 115, 100, 124, 121, 101, 138, 
            109, 233, 49, 235, 83})]
        private List searchMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent searchSelection, int maxMembers) {
            dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections.IRelationalSelection relSearchSelection = this.mapSelection((dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent)searchSelection);
            List memberList = ((dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMemberAccessSupport)this.relCharacteristic).getMembers(relSearchSelection);
            ArrayList returnList = new ArrayList(memberList.size());
            Iterator it = memberList.iterator();
            while (true) {
                dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member;
                if (!it.hasNext()) {
                    return returnList;
                }
                dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember relProviderMember = (dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember)it.next();
                if (relProviderMember != null)
                {
                    RelLiteralMember literalMember;
                    if (relProviderMember.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER) {
                        literalMember = this.createPresentationLiteralMember();
                        ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember)literalMember).setValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY, relProviderMember.getName());
                        member = literalMember;
                    }
                    else if (memberCache.containsKey(relProviderMember.getName())) {
                        member = (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)memberCache.get(relProviderMember.getName());
                    }
                    else {
                        member = this.createMember(relProviderMember);
                    }
                    // Cached members come back as the same instance, so a cached name found twice
                    // ends up in the result only once.
                    if (!returnList.contains(member)) {
                        returnList.add(member);
                    }
                }
            }
        }

        /// <summary>
        /// Converts a single-member selection into a relational literal member; any non-literal
        /// member yields null. The literal's name becomes the value under the literal's own
        /// presentation. When the info object's value type is DATE_TIME, the value first goes
        /// through formatDate, so 12345678 is stored as 1234-56-78.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            96, 103, 112, 103, 140, 103, 117, 136, 
            109, 130})]
        private dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember mapMember(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSingleMember member) {
            dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember voMember = member.get();
            if (voMember.getType() != dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER) {
                return null;
            }
            dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember voLiteralMember = (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember)voMember;
            dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalLiteralMember relLiteralMember = this.relCharacteristic.createLiteralMember();
            String value = voLiteralMember.getName();
            if (member.getInfoObject().getMemberValueType() == dramevel.ip.bi.@base.application.@base.ValueType.DATE_TIME) {
                value = formatDate(value);
            }
            relLiteralMember.setValue(voLiteralMember.getPresentation(), value);
            return relLiteralMember;
        }

        /// <summary>
        /// Inserts dashes after the fourth and sixth characters of an eight-digit value, so
        /// 12345678 becomes 1234-56-78. Any other value, such as one that already contains dashes
        /// or has a different length, is returned unchanged.
        /// </summary>
        [LineNumberTable(new byte[] {
            113, 112, 159, 39}), MethodImpl(MethodImplOptions.NoInlining)]
        private String formatDate(String value)
        {
            if (java.lang.String.instancehelper_matches(value, this.acceptedRegularExpressionForDate))
            {
                value = new java.lang.StringBuilder().append(value.Substring(0, 4)).append('-').append(value.Substring(4, 2)).append('-').append(value.Substring(6)).ToString();
            }
            return value;
        }

        /// <summary>
        /// Creates a relational selection of the same component type as the search selection. For a
        /// characteristic selection, every child must be a single member, otherwise
        /// UnsupportedOperationException is thrown, and each mapped child is added to the
        /// relational list. A single-member selection gets its one mapped member set directly. Any
        /// other component type returns null.
        /// </summary>
        [LineNumberTable(new byte[] {
            77, 114, 112, 103, 103, 126, 113, 139, 
            243, 60, 232, 70, 98, 112, 119, 130}), MethodImpl(MethodImplOptions.NoInlining)]
        private dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections.IRelationalSelection mapSelection(dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent searchSelection)
        {
            dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections.IRelationalSelection selection = this.relCharacteristic.createSelectionComponent(searchSelection.getType());
            if (selection.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION)
            {
                dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponentList selectionList = (dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponentList)searchSelection;
                dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections.IRelationalSelectionList memberList = (dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections.IRelationalSelectionList)selection;
                Iterator it = selectionList.getComponents().iterator();
                while (it.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent comp = (dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent)it.next();
                    if (comp.getType() != dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER)
                    {
                        throw new java.lang.UnsupportedOperationException();
                    }
                    // mapMember returns null for a non-literal member, and that null is added as
                    // is.
                    memberList.add(this.mapMember((dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSingleMember)comp));
                }
                return memberList;
            }
            if (selection.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER)
            {
                ((dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections.IRelationalSingleMember)selection).set(this.mapMember((dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSingleMember)searchSelection));
                return selection;
            }
            return null;
        }

        /// <summary>
        /// Builds the member through the base class and caches it under the relational member's
        /// name unless its type is artificial; an existing entry for that name is overwritten.
        /// </summary>
        [LineNumberTable(new byte[] {
            31, 104, 112, 147}), MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember createMember(dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember providerMember)
        {
            dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember returnMember = base.createMember(providerMember);
            if (!returnMember.getType().isArtificial())
            {
                this.memberCache.put(providerMember.getName(), (Object)returnMember);
            }
            return returnMember;
        }

        /// <summary>
        /// Checks the cache first, then asks the relational characteristic, returning null when it
        /// knows no such member. A non-literal member is created and cached through createMember. A
        /// literal member is answered with a new display-key literal member carrying the requested
        /// name; it is not cached, so each call builds a new one.
        /// </summary>
        [LineNumberTable(new byte[] {
            52, 113, 146, 109, 102, 130, 112, 138, 
            103, 108}), MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember getMember(String name) {
            if (this.memberCache.containsKey(name)) {
                return (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)this.memberCache.get(name);
            }
            dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember relMember = this.relCharacteristic.getMember(name);
            if (relMember == null) {
                return null;
            }
            if (relMember.getType() != dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER) {
                return this.createMember(relMember);
            }
            RelLiteralMember retMember = this.createPresentationLiteralMember();
            ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember)retMember).setValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY, name);
            return retMember;
        }

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {
            8, 112, 147})]
        public override bool supportsSelectionState()
        {
            // True only when the wrapped characteristic implements IProviderSelectionStateSupport
            // and itself reports support; the base class is not consulted.
            return this.relCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectionStateSupport && ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectionStateSupport)relCharacteristic).supportsSelectionState();
        }

        /// <summary>
        /// Only unrestricted searches are accepted: a null restriction or one whose isAll is true
        /// is allowed through, and any other restriction throws UnsupportedOperationException
        /// before the search runs.
        /// </summary>
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/IProviderSelection;Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/selection/RelSelectionComponent;I)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;"), LineNumberTable(new byte[] {
            69, 113, 171}), MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override List searchMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection spaceRestriction, dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent searchSelection, int maxMembers) {
            if (spaceRestriction != null && !spaceRestriction.isAll()) {
                throw new java.lang.UnsupportedOperationException();
            }
            // Casting to IProviderComponent selects the private two-argument overload instead of
            // calling this method again.
            return this.searchMembers((dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent)searchSelection, maxMembers);
        }

        [LineNumberTable(new byte[] {
            0, 112, 147}), MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getSelectionStateCapabilities()
        {
            // Unlike supportsSelectionState, this falls back to the base capabilities when the
            // interface is missing.
            if (this.relCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectionStateSupport)
            {
                return ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectionStateSupport)this.relCharacteristic).getSelectionStateCapabilities();
            }
            return base.getSelectionStateCapabilities();
        }

        [LineNumberTable(198), NameSig("toString", "()Ljava.lang.String;"), MethodImpl(MethodImplOptions.NoInlining)]
        public override String ToString()
        {
            // Name A with text B prints as A (B).
            return new java.lang.StringBuilder().append(this.getName()).append(" (").append(this.getText()).append(")").ToString();
        }
    }
}
