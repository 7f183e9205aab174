/*
 * Wraps a provider-side member accessor so that callers get consumer-side member objects, keeping
 * one wrapper per provider member in a map. Each list query asks the provider for provider members
 * and converts each one through getMember(providerMember), which creates wrappers with the
 * abstract createMember and caches them. It then locks the list and returns it as unmodifiable.
 * Access-mode calls go to a helper that exists only when the provider object supports member
 * access modes; otherwise they throw UnsupportedOperationException. Selection capabilities are
 * built from the provider on first request and reused after that.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model
{
    /// <summary>
    /// Abstract base: subclasses supply wrapper creation, lookups by identifier and name,
    /// capability reporting and runtime sorting, while list building, caching and mode forwarding
    /// live here.
    /// </summary>
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMemberAccessor"
    })]
    [global::IKVM.Attributes.SignatureAttribute("<T::Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObjectMemberAccessor<TS;>;S::Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObjectMember;>Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/DtObject<TT;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtInfoObjectMemberAccessor;")]
    public abstract class DtInfoObjectMemberAccessor : dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.DtObject, global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMemberAccessor, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.IDtObjectWithCapabilities
    {
        // Cache from provider member to its consumer wrapper, as a HashMap keyed by the provider
        // object's equals and hashCode. Only getMember fills it, and it never holds literal or
        // variable members. Subclasses can read it because it is protected.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Final)]
        [global::IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObjectMember;Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtInfoObjectMember;>;")]
        protected internal global::java.util.Map members;
        // Stays null when the provider object lacks mode support, and supportsMemberAccessModes is
        // simply a null test on this field.
        private global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtInfoObjectMemberAccessorModeSupport modeSupport;
        // Null until getMemberAccessSelectionCapabilities is first called, which builds and keeps
        // it.
        private global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtSelectionCapabilities memberAccessSelectionCapabilities;

        // The provider accessor goes to the base constructor, and the mode check below reads the
        // base's providerObject rather than the parameter, while the helper is built from the
        // parameter itself.
        [global::IKVM.Attributes.SignatureAttribute("(TT;)V")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 177, 233, 59, 235, 70, 112, 145 })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DtInfoObjectMemberAccessor(dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMemberAccessor providerAccessor)
            : base((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtObject)((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMemberAccessor)providerAccessor))
        {
            // The cache is created here, so getMember can use it as soon as construction ends.
            this.members = (global::java.util.Map)new global::java.util.HashMap();
            // Mode support is decided once, at construction; the helper is never created or
            // dropped later.
            if ((global::java.lang.Object)this.providerObject is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessModeSupport)
            {
                this.modeSupport = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtInfoObjectMemberAccessorModeSupport)new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtInfoObjectMemberAccessorModeSupport((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessModeSupport)(object)providerAccessor);
            }
        }

        // Called only from getMember on a cache miss. Its result's getType is read at once, so a
        // null return would fail at that type check.
        protected internal abstract global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember createMember(dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember providerMember);

        // Receives the whole deserialised parts array, whose index 0 is the member-type token
        // already resolved into memberType by getMemberByIdentifier(string).
        public abstract global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember getMemberByIdentifier(global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType memberType, string[] identifierParts);

        [global::IKVM.Attributes.HideFromReflectionAttribute]
        public abstract bool supports(global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.DesignTime.DesignTimeCapability capability);

        [global::IKVM.Attributes.HideFromReflectionAttribute]
        public abstract global::java.util.List getCapabilities();

        // Name-based lookups are left entirely to subclasses; nothing here routes them through the
        // members cache.
        [global::IKVM.Attributes.HideFromReflectionAttribute]
        public abstract global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember getMember(string memberName);

        [global::IKVM.Attributes.HideFromReflectionAttribute]
        public abstract global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember getMember(string memberName, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation);

        [global::IKVM.Attributes.HideFromReflectionAttribute]
        public abstract global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtSorting getRuntimeSorting();

        // Guard run first by each of the four access-mode methods, so they throw before touching a
        // null modeSupport. The message carries getName() to identify the info object.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 21, 107, 159, 16 })]
        private void checkMemberAccessModeSupport()
        {
            if (!this.supportsMemberAccessModes())
            {
                throw global::java.lang.Throwable.__unmap((global::System.Exception)((global::System.Exception)new global::java.lang.UnsupportedOperationException(new global::java.lang.StringBuilder("Member access modes not supported for info object ").append(this.getName()).append("!").ToString())));
            }
        }

        // True exactly when the constructor created the mode helper, that is, when the provider
        // object implements the mode-support interface.
        public virtual bool supportsMemberAccessModes()
        {
            if ((global::java.lang.Object)this.modeSupport != (global::java.lang.Object)null)
                return true;
            return false;
        }

        // The maxMembers value is passed to the provider unchanged, and the provider decides what
        // the limit means. The no-argument overload passes -1. Each provider member is converted
        // through getMember, so cached wrappers are reused.
        [global::IKVM.Attributes.SignatureAttribute("(I)Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtInfoObjectMember;>;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 41, 114, 109, 120, 46, 168, 103 })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembers(int maxMembers)
        {
            global::java.util.List providerMembers = ((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMemberAccessor)this.providerObject).getMembers(maxMembers);
            // The list is sized to the provider's result, so the returned list has one entry per
            // provider member, in provider order.
            global::dramevel.ip.bi.@base.application.@base.IModifiableListBase memberList = this.createMemberList(providerMembers.size());
            global::java.util.Iterator iterator = (global::java.util.Iterator)providerMembers.iterator();
            while (iterator.hasNext())
            {
                global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember providerMember = (global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember)(object)iterator.next();
                ((global::dramevel.ip.bi.@base.application.@base.IModifiableList)memberList).add((object)this.getMember(providerMember));
            }
            // Locked only after filling, so callers cannot modify the list returned as
            // IUnmodifiableList.
            memberList.setLocked(true);
            return (global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList)memberList;
        }

        [global::IKVM.Attributes.LineNumberTableAttribute((ushort)229)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(I)Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtInfoObjectMember;>;")]
        protected internal virtual global::dramevel.ip.bi.@base.application.@base.IModifiableListBase createMemberList(int capacity)
        {
            // No session anchor is supplied. Every list-returning method here builds its list
            // through this method, so a subclass override changes the list type for all of them.
            return (global::dramevel.ip.bi.@base.application.@base.IModifiableListBase)global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList((global::dramevel.ip.bi.@base.service.session.ISessionAnchor)null, capacity);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 111, 102, 130, 114, 102, 104, 127, 1, 174 })]
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember getMember(dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember providerMember)
        {
            // A null provider member maps to null and leaves the cache untouched, so a null entry
            // in a provider list comes through as null in the converted list.
            if (providerMember == null)
                return (global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember)null;
            global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember member = (global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember)(object)this.members.get((object)providerMember);
            // Cache miss: the wrapper is built now and may be stored for later calls.
            if (member == null)
            {
                member = this.createMember(providerMember);
                // Literal and variable members are never cached, so each call builds a new
                // wrapper. For example, two calls with the same MEMBER-type provider member return
                // the same object after one createMember call. Two calls with a LITERAL_MEMBER one
                // make two createMember calls and return two distinct objects.
                if ((object)member.getType() != (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER && (object)member.getType() != (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.VARIABLE_MEMBER)
                    this.members.put((object)providerMember, (object)member);
            }
            return member;
        }

        // With a null selection this behaves like getMembers(maxMembers). Otherwise it may answer
        // a single-member selection directly, or it unwraps the selection into its provider
        // component and lets the provider filter. Every path ends in a locked, unmodifiable list.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 60, 102, 114, 133, 156, 135, 159, 1, 104, 104, 103, 194, 98, 112, 108, 101, 140, 191, 19 })]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/selection/IDtComponent;I)" +
    "Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/data" +
    "access/consumer/designtime/model/IDtInfoObjectMember;>;")]
        public virtual global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembers(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent selection, int maxMembers)
        {
            global::java.util.List providerMembers;
            // No selection means an unfiltered provider query with the same limit.
            if (selection == null)
            {
                providerMembers = ((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMemberAccessor)this.providerObject).getMembers(maxMembers);
            }
            else
            {
                // The shortcut applies only when the selection names one member and its info
                // object equals this accessor. A single-member selection on another info object
                // goes to the provider like any other selection.
                if (selection.isSingleMemberSelection() && ((global::java.lang.Object)selection.getInfoObject()).Equals((object)this))
                {
                    global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember singleMember = selection.getSingleMember();
                    // Only plain members and server-based formulas are returned directly, without
                    // a provider call; maxMembers is ignored here, so even a limit of 0 yields
                    // that one member. Other member types fall through to the provider query.
                    if ((object)singleMember.getType() == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER || (object)singleMember.getType() == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SERVER_BASED_FORMULA)
                    {
                        // A one-element list, locked before return like every other result.
                        global::dramevel.ip.bi.@base.application.@base.IModifiableListBase singleMemberList = this.createMemberList(1);
                        ((global::dramevel.ip.bi.@base.application.@base.IModifiableList)singleMemberList).add((object)singleMember);
                        singleMemberList.setLocked(true);
                        return (global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList)singleMemberList;
                    }
                }
                object providerComponent;
                // Characteristic selections are cast to DtComponentList and all other types to
                // DtComponent. A selection object of neither class makes the cast throw
                // InvalidCastException.
                if ((object)selection.getType() == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION)
                    providerComponent = ((dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtComponentList)(object)selection).getProviderObject();
                else
                    providerComponent = ((dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtComponent)(object)selection).getProviderObject();
                // The provider applies both the selection and the limit; the consumer only
                // converts what comes back.
                providerMembers = ((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMemberAccessor)this.providerObject).getMembers((dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent)providerComponent, maxMembers);
            }
            // Conversion goes through the shared helper, so the cache rules of getMember apply to
            // selection results too.
            return this.getMembersFromProviderMembers(providerMembers);
        }

        // Shared conversion step: each provider member is mapped through getMember, the list is
        // sized to the input count, and it is locked before return. An empty input gives an empty
        // locked list.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+TS;>;)Lcom/sap/ip/bi/base/application/base/IUnmodifiableList" +
    "<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtInfoObjectMember;>" +
    ";")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 87, 173, 152, 104, 232, 61, 232, 69, 135 })]
        internal virtual global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembersFromProviderMembers(global::java.util.List providerMembers)
        {
            global::dramevel.ip.bi.@base.application.@base.IModifiableListBase memberList = this.createMemberList(providerMembers.size());
            global::java.util.Iterator iterator = (global::java.util.Iterator)providerMembers.iterator();
            while (iterator.hasNext())
            {
                global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember providerMember = (global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember)(object)iterator.next();
                global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember member = this.getMember(providerMember);
                ((global::dramevel.ip.bi.@base.application.@base.IModifiableList)memberList).add((object)member);
            }
            memberList.setLocked(true);
            return (global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList)memberList;
        }

        // Built on first call from the provider's selection capabilities; later calls return the
        // same wrapper without asking the provider again.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 28, 107, 155 })]
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtSelectionCapabilities getMemberAccessSelectionCapabilities()
        {
            if ((global::java.lang.Object)this.memberAccessSelectionCapabilities == (global::java.lang.Object)null)
                this.memberAccessSelectionCapabilities = new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtSelectionCapabilities(((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMemberAccessor)this.providerObject).getMemberAccessSelectionCapabilities());
            return this.memberAccessSelectionCapabilities;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 190, 102 })]
        [global::IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataacc" +
    "ess/consumer/selector/IMemberAccessMode;>;")]
        public virtual global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSupportedMemberAccessModes()
        {
            // Throws UnsupportedOperationException when modes are unsupported; otherwise the
            // helper's list is returned as is.
            this.checkMemberAccessModeSupport();
            return this.modeSupport.getSupportedMemberAccessModes();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 4, 102 })]
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode getDefaultMemberAccessMode()
        {
            // Same guard first; the default mode comes from the helper.
            this.checkMemberAccessModeSupport();
            return this.modeSupport.getDefaultMemberAccessMode();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 10, 102 })]
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode getMemberAccessMode()
        {
            // Same guard first; the current mode is read from the helper.
            this.checkMemberAccessModeSupport();
            return this.modeSupport.getMemberAccessMode();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 16, 102, 108 })]
        public virtual void setMemberAccessMode(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode mode)
        {
            // The guard runs before the mode is handed to the helper, which decides whether the
            // value is accepted.
            this.checkMemberAccessModeSupport();
            this.modeSupport.setMemberAccessMode(mode);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute((ushort)86)]
        [global::IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataacc" +
    "ess/consumer/designtime/model/IDtInfoObjectMember;>;")]
        public virtual global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembers()
        {
            // -1 is passed as the limit; its meaning is left to the provider.
            return this.getMembers(-1);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute((ushort)102)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/selection/IDtComponent;)Lc" +
    "om/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataa" +
    "ccess/consumer/designtime/model/IDtInfoObjectMember;>;")]
        public virtual global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembers(global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent selection)
        {
            // Delegates with -1 as the limit, so the null-selection and single-member rules of the
            // two-argument overload still apply.
            return this.getMembers(selection, -1);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 91, 102, 130, 114, 109, 120, 46, 168, 103 })]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Ljava/lang/String;>;)Lcom/sap/ip/bi/base/application/base/IUnmodifi" +
    "ableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtInfoObject" +
    "Member;>;")]
        public virtual global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembers(global::java.util.List memberNames)
        {
            // A null name list returns null rather than an empty list, unlike the other getMembers
            // overloads.
            if ((global::java.lang.Object)memberNames == (global::java.lang.Object)null)
                return (global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList)null;
            // The provider resolves the names, so the result's size and order follow the
            // provider's list rather than memberNames; names it does not return give no entry.
            global::java.util.List providerMembers = ((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMemberAccessor)this.providerObject).getMembers(memberNames);
            global::dramevel.ip.bi.@base.application.@base.IModifiableListBase memberList = this.createMemberList(providerMembers.size());
            global::java.util.Iterator iterator = (global::java.util.Iterator)providerMembers.iterator();
            while (iterator.hasNext())
            {
                global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember providerMember = (global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember)(object)iterator.next();
                ((global::dramevel.ip.bi.@base.application.@base.IModifiableList)memberList).add((object)this.getMember(providerMember));
            }
            // Locked before return, matching the other list queries.
            memberList.setLocked(true);
            return (global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList)memberList;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 126, 135, 103, 162, 137, 102, 162 })]
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember getMemberByIdentifier(string identifier)
        {
            // The identifier string is split into parts, and the first part is the member-type
            // token read below.
            string[] identifierParts = global::dramevel.ip.bi.bics.dataaccess.@base.impl.ComponentSerializer.deserialize(identifier);
            // An identifier that yields no parts returns null instead of throwing.
            if (identifierParts.Length == 0)
                return (global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember)null;
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType memberType = global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.get(identifierParts[0]);
            // An unrecognised type token also returns null, so callers get null for any identifier
            // this method cannot route.
            if ((object)memberType == null)
                return (global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember)null;
            // The whole parts array, type token included, goes to the subclass lookup.
            return this.getMemberByIdentifier(memberType, identifierParts);
        }

        // Explicit interface implementation: it returns the same cached DtSelectionCapabilities
        // instance through the interface type, while the public method exposes the concrete type.
        global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtSelectionCapabilities global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMemberAccessor.getMemberAccessSelectionCapabilities()
        {
            return (global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtSelectionCapabilities)this.getMemberAccessSelectionCapabilities();
        }
    }
}
