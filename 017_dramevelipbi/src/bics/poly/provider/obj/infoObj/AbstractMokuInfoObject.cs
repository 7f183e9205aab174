/*
 * Serves as the abstract base for the info objects of one query view. The constructor turns two
 * lists of presentation descriptors into three lists of Presentation constants (general,
 * result-set and member-access), and can first drop descriptors that are for compounding only. The
 * constructor also builds a presentable object, and every default or moku presentation query is
 * passed on to it. Member lookup by name goes first to a subclass override and then to the special
 * key members. Received events are raised again as state changes, and the session anchor comes
 * from the query view.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj
{
    [global::IKVM.Attributes.SignatureAttribute("<T::Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuMember;S::Lcom/sap/ip/bi/bics/poly/" +
    "provider/qv/IMokuQueryView;>Lcom/sap/ip/bi/base/event/EventSource;Lcom/sap/ip" +
    "/bi/bics/poly/provider/obj/infoObj/IMokuInfoObject;Lcom/sap/ip/bi/bics/dataacce" +
    "ss/provider/queryview/optional/IProviderQvPresentationSupport;")]
    [global::IKVM.Attributes.ImplementsAttribute(new string[] {
        "dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuInfoObject",
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentation" +
            "Support"})]
    public abstract class AbstractMokuInfoObject : global::dramevel.ip.bi.@base.@event.EventSource, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuInfoObject, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdMemberAccessSupport, global::dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderInfoObjectAdvancedLiteralSupport, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheSupport, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject, global::dramevel.ip.bi.@base.@event.IEventListener, global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject, global::dramevel.ip.bi.bics.poly.api.query.IPolyValueContainer, global::dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdPresentationSupport
    {
        // General presentations. They are filled only by createPresentations from the first
        // descriptor list and always end with KEY followed by DISPLAY_KEY. getPresentations hands
        // out this same list, so a caller's changes show up in isCompound and haveMembersText.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        [global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        private global::java.util.List bicsPresentations;

        // Result-set presentations, built mainly from the second descriptor list. All text
        // presentations there collapse into one TEXT entry. Non-text ones are appended in order
        // with no duplicate check. DISPLAY_KEY is the fallback when nothing else was added.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        [global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        private global::java.util.List bicsResultSetPresentations;

        // Member-access presentations. They are TEXT if the first list held a text presentation,
        // followed in every case by DISPLAY_KEY.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        [global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        private global::java.util.List bicsMemberAccessPresentations;

        // The query view passed to the constructor. getSessionAnchor and getQueryView both read
        // it.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        [global::IKVM.Attributes.SignatureAttribute("TS;")]
        private global::dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv;

        // Built once in the constructor from the caller's presentation list and default text type.
        // The delegating presentation getters reach it through the virtual getPresentable.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable presentable;

        // The member lookups below are bridges: subclasses narrow the public methods to their
        // own member types and override these.
        public abstract global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember __n598282c6fe49b8ef9926f803(string s, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy imh);

        [global::IKVM.Attributes.HideFromReflectionAttribute()]
        public abstract string getName();

        [global::IKVM.Attributes.HideFromReflectionAttribute()]
        public abstract global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.SelectionPresentationType getDefaultSelectorPresentation();

        // Capability check that each subclass supplies. getSupportedCapabilities below is its list
        // form.
        [global::IKVM.Attributes.HideFromReflectionAttribute()]
        public abstract global::System.Boolean supports(global::dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase p0);

        [global::IKVM.Attributes.HideFromReflectionAttribute()]
        public abstract global::java.util.List getSupportedCapabilities();

        [global::IKVM.Attributes.HideFromReflectionAttribute()]
        public abstract global::java.util.List getMembers();

        [global::IKVM.Attributes.HideFromReflectionAttribute()]
        public abstract global::java.util.List getMembers(int p0);

        [global::IKVM.Attributes.HideFromReflectionAttribute()]
        public abstract global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent p0);

        [global::IKVM.Attributes.HideFromReflectionAttribute()]
        public abstract global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent p0, int p1);

        [global::IKVM.Attributes.HideFromReflectionAttribute()]
        public abstract global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSorting getMemberAccessSorting();

        [global::IKVM.Attributes.HideFromReflectionAttribute()]
        public abstract global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getMemberAccessSelectionCapabilities();

        [global::IKVM.Attributes.HideFromReflectionAttribute()]
        public abstract global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType p0);

        // Subclass hook that the explicit createSelectionComponentList implementation below calls.
        [global::IKVM.Attributes.HideFromReflectionAttribute()]
        public abstract global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList __n483697d0bc6e995ff2bb84d9();

        // Callers holding this object as IProviderMemberAccessSupport reach the subclass override
        // through this forwarder.
        global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createSelectionComponentList()
        {
            return this.__n483697d0bc6e995ff2bb84d9();
        }

        [global::IKVM.Attributes.HideFromReflectionAttribute()]
        public abstract global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember __nfd8df682f42d3816ab092b51();

        // Forwards the interface call unchanged to the abstract hook above, so the subclass
        // decides what literal member is created.
        global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createPresentationLiteralMember()
        {
            return this.__nfd8df682f42d3816ab092b51();
        }

        [global::IKVM.Attributes.HideFromReflectionAttribute()]
        public abstract global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember __n6354441e874d2fee7a56a6f7(string p0, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p1);

        // Passes both the name and the presentation unchanged to the subclass cache lookup. Any
        // null handling is therefore up to the override.
        global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheSupport.getCachedMember(string p0, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p1)
        {
            return this.__n6354441e874d2fee7a56a6f7(p0, p1);
        }

        [global::IKVM.Attributes.HideFromReflectionAttribute()]
        public abstract string getText();

        [global::IKVM.Attributes.HideFromReflectionAttribute()]
        public abstract global::dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType();

        [global::IKVM.Attributes.HideFromReflectionAttribute()]
        public abstract global::dramevel.ip.bi.bics.poly.api.types.PolyValueType getPolyValueType();

        [global::IKVM.Attributes.HideFromReflectionAttribute()]
        public abstract string getId();

        // Returns the live list, not a copy.
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        public virtual global::java.util.List getPresentations()
        {
            return this.bicsPresentations;
        }

        // No hierarchy is active at this level, so getMember(name) looks members up with a null
        // hierarchy unless a subclass overrides this.
        public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchyIfActive()
        {
            return null;
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            159, 132, 99, 232, 52, 139, 139, 235, 73, 103, 102, 116, 101, 136,
            110})]
        [global::IKVM.Attributes.SignatureAttribute("(TS;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/presentation/IMo" +
        "kuPresentation;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/" +
        "presentation/IMokuPresentation;>;Lcom/sap/ip/bi/bics/poly/provider/type/MokuPre" +
        "sentationType;Z)V")]
        protected internal AbstractMokuInfoObject(global::dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv, global::java.util.List presentations, global::java.util.List resultSetPresentations, global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType defaultTextPresentationType, global::System.Boolean filterPresentationsForVariables)
        {
            // Only decides which branch below runs. The flag is not stored.
            int a = filterPresentationsForVariables ? 1 : 0;
            global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.AbstractMokuInfoObject b = this;
            // All three lists must exist before createPresentations runs, because that method only
            // appends to them.
            b.bicsPresentations = new global::java.util.ArrayList();
            b.bicsResultSetPresentations = new global::java.util.ArrayList();
            b.bicsMemberAccessPresentations = new global::java.util.ArrayList();
            b.qv = qv;
            if (a != 0)
            {
                // Each list is filtered separately, and the order of the kept entries is
                // preserved.
                b.createPresentations(b.filterPresentationsForVariables(presentations), b.filterPresentationsForVariables(resultSetPresentations));
            }
            else
            {
                b.createPresentations(presentations, resultSetPresentations);
            }

            // The presentable is built from the presentations argument as passed in, along with
            // the default text presentation type.
            b.presentable = new global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.MokuPresentableOfDrillable(presentations, defaultTextPresentationType);
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 141, 108, 120, 117, 133, 232, 60, 232, 71})]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/presentation/IMo" +
        "kuPresentation;>;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/pre" +
        "sentation/IMokuPresentation;>;")]
        private global::java.util.List filterPresentationsForVariables(global::java.util.List a)
        {
            // Builds a new list and leaves the input untouched. An empty input gives an empty
            // list.
            global::java.util.ArrayList b = new global::java.util.ArrayList(a.size());
            global::java.util.Iterator c = a.iterator();
            while (c.hasNext())
            {
                global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation d = (global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation)c.next();
                // Drops a descriptor when its Presentation reports forCompoundmentOnly. For
                // example, [KEY, C, TEXT], where only C is compound-only, gives [KEY, TEXT].
                if (d.getType().getBicsPresentation().forCompoundmentOnly())
                {
                }
                else
                {
                    ((global::java.util.List)b).add(d);
                }
            }

            return b;
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 104, 120, 108, 107, 117, 145, 101, 237, 57, 232, 74, 120, 103,
            118, 133, 127, 6, 113, 127, 1, 145, 113, 107, 146, 101, 242, 49,
            235, 82, 123, 145, 113, 113, 113})]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/presentation/IMo" +
        "kuPresentation;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/" +
        "presentation/IMokuPresentation;>;)V")]
        private void createPresentations(global::java.util.List a, global::java.util.List b)
        {
            // First pass, over the result-set descriptors (second argument). Its outcome decides
            // whether the second pass may still add TEXT to the result-set list.
            global::java.util.Iterator c = b.iterator();
            while (c.hasNext())
            {
                global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation d = (global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation)
                    c.next();
                global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation e = d.getType().getBicsPresentation();
                if (e.isTextPresentation())
                {
                    // Text presentations all map to the single TEXT constant, so several text
                    // descriptors add TEXT only once.
                    if (!this.bicsResultSetPresentations.contains(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT))
                    {
                        this.bicsResultSetPresentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
                    }
                }
                else
                {
                    this.bicsResultSetPresentations.add(e);
                }
            }

            // Second pass, over the general descriptors (first argument). Worked example: a =
            // [KEY, T, N], where T is a text type other than TEXT and N is a non-text type, and b
            // is empty. KEY is skipped. T adds TEXT and then its own Presentation to the general
            // list, TEXT to the result-set list and TEXT to the member-access list. N adds its
            // Presentation. The appends at the end then give a general list of [TEXT, T's, N's,
            // KEY, DISPLAY_KEY] and a member-access list of [TEXT, DISPLAY_KEY].
            c = a.iterator();
            while (c.hasNext())
            {
                global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation d = (global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation)
                    c.next();
                global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType f = d.getType();
                // KEY and DISPLAY_KEY descriptors are skipped here because both constants are
                // appended after the loop.
                if (f != global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.KEY)
                {
                    if (f == global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.DISPLAY_KEY)
                    {
                        continue;
                    }

                    // Only the first text descriptor takes this branch. Later text descriptors
                    // fail the contains check and fall to the else branch, which adds their own
                    // Presentation.
                    if (f.getBicsPresentation().isTextPresentation() && !this.bicsPresentations.contains(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT))
                    {
                        this.bicsPresentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
                        // TEXT reaches the result-set list from here only when the second list was
                        // empty. A non-empty second list alone decides the result-set text entry.
                        if (!this.bicsResultSetPresentations.contains(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT) && b.isEmpty())
                        {
                            this.bicsResultSetPresentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
                        }

                        this.bicsMemberAccessPresentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
                        // A TEXT descriptor contributes only the TEXT constant added above. Other
                        // text types also add their specific Presentation after it.
                        if (f != global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.TEXT)
                        {
                            this.bicsPresentations.add(f.getBicsPresentation());
                        }
                    }
                    else
                    {
                        this.bicsPresentations.add(f.getBicsPresentation());
                    }
                }
            }

            // In effect, this applies when the second list was empty and the first held no text
            // presentation. For two empty lists, the result-set list becomes [DISPLAY_KEY].
            if (this.bicsResultSetPresentations.isEmpty() && b.isEmpty())
            {
                this.bicsResultSetPresentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
            }

            // These appends run on every path, so both lists always end with these entries,
            // whatever the input.
            this.bicsPresentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY);
            this.bicsPresentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
            this.bicsMemberAccessPresentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
        }

        // Virtual, so a subclass that overrides it changes the source for every delegating
        // presentation getter below.
        public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable getPresentable()
        {
            return this.presentable;
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            67, 105, 113, 141})]
        public virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember getMember(string name, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy)
        {
            // The subclass lookup comes first. Only a null result from it leads to the special key
            // fallback, and only for objects that implement IMokuSpecialKeyMembersAccessor.
            // Otherwise null is returned.
            global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember a = this.__n598282c6fe49b8ef9926f803(name, hierarchy);
            if (a == null && this is IMokuSpecialKeyMembersAccessor)
            {
                a = ((IMokuSpecialKeyMembersAccessor)this).getSpecialKeyMember(name);
            }

            return a;
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(105)]
        public virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember getMember(string name)
        {
            // Uses the active hierarchy, which is null at this level unless getHierarchyIfActive
            // is overridden.
            return this.getMember(name, this.getHierarchyIfActive());
        }

        // Same as the main constructor with compound-only filtering turned off.
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            159, 180, 108})]
        [global::IKVM.Attributes.SignatureAttribute("(TS;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/presentation/IMo" +
        "kuPresentation;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/" +
        "presentation/IMokuPresentation;>;Lcom/sap/ip/bi/bics/poly/provider/type/MokuPre" +
        "sentationType;)V")]
        protected internal AbstractMokuInfoObject(global::dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv, global::java.util.List presentations, global::java.util.List resultSetPresentations, global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType defaultTextPresentationType)
        : this(qv, presentations, resultSetPresentations, defaultTextPresentationType, false)
        {
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(58)]
        public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation getDefaultSelectionPresentation()
        {
            // Like the getters below, this goes through getPresentable rather than the field
            // directly.
            return this.getPresentable().getDefaultSelectionPresentation();
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(63)]
        public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation getDefaultMemberSortingPresentation()
        {
            return this.getPresentable().getDefaultMemberSortingPresentation();
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(68)]
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/presentation/IMo" +
        "kuPresentation;>;")]
        public virtual global::java.util.List getMokuPresentations()
        {
            return this.getPresentable().getMokuPresentations();
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(73)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;)" +
        "Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/presentation/" +
        "IMokuPresentation;>;")]
        public virtual global::java.util.List getMokuPresentationsForRequest(global::java.util.List bicsPresentations)
        {
            // Maps the requested Presentation constants to moku presentations through the
            // presentable. This object adds no filtering of its own.
            return this.getPresentable().getMokuPresentationsForRequest(bicsPresentations);
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(78)]
        public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation getMokuPresentation(global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType mokuPresentationType)
        {
            return this.getPresentable().getMokuPresentation(mokuPresentationType);
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(83)]
        public virtual global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType getDefaultTextPresentationType()
        {
            return this.getPresentable().getDefaultTextPresentationType();
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(88)]
        public override global::dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
        {
            // The session anchor belongs to the query view, not to this object.
            return this.qv.getSessionAnchor();
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            43, 108})]
        public virtual void onEvent(global::dramevel.ip.bi.@base.@event.IEvent @event)
        {
            // Every incoming event is raised again as STATE_CHANGED with the original event
            // attached. Listeners on this object therefore see a state change whatever the source
            // event type was.
            this.raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, @event);
        }

        [global::IKVM.Attributes.SignatureAttribute("()TS;")]
        public virtual global::dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView getQueryView()
        {
            // Returns the constructor's query view unchanged.
            return this.qv;
        }

        public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchy()
        {
            // No hierarchy at this level. A subclass must override this to expose one.
            return null;
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            75, 112, 137, 112, 137})]
        [global::IKVM.Attributes.SignatureAttribute("<T1::Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuMember;>(Lcom/sap/ip/bi/" +
        "bics/poly/provider/obj/infoObj/IMokuSpecialKeyMembersAccessor<TT1;>;Ljava/lang" +
        "/String;)TT1;")]
        public static global::dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember getSpecialKeyMember(global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuSpecialKeyMembersAccessor accessor, string name)
        {
            // Exact, case-sensitive string comparison. "##" selects the accessor's null member and
            // "#" its empty member. Any other name gives null, so the caller may treat the member
            // as not found.
            if (global::java.lang.String.instancehelper_equals(name, "##"))
            {
                return accessor.getNullMember();
            }

            if (global::java.lang.String.instancehelper_equals(name, "#"))
            {
                return accessor.getEmptyMember();
            }

            return null;
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(136)]
        public virtual global::java.util.List getMembers(global::java.util.List names)
        {
            // The factory receives this object as the info object, so any per-name lookup it does
            // runs against this instance.
            return global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.MokuMemberAccessFactory.getMembers(names, (global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuInfoObject)this);
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(141)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/IProviderSelectio" +
        "n;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProvider" +
        "Component;)Ljava/util/List<TT;>;")]
        public virtual global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection spaceRestriction, global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent searchSelection)
        {
            // Every call throws, whatever the arguments. A subclass must override this to support
            // a space restriction.
            throw new global::java.lang.UnsupportedOperationException("spaceRestrictions are not supported by this provider");
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(146)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/IProviderSelectio" +
        "n;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProvider" +
        "Component;I)Ljava/util/List<TT;>;")]
        public virtual global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection spaceRestriction, global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent searchSelection, int maxMembers)
        {
            // Throws exactly like the two-argument overload. maxMembers is never consulted.
            throw new global::java.lang.UnsupportedOperationException("spaceRestrictions are not supported by this provider");
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(151)]
        public virtual global::System.Boolean isCompatible(global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject other)
        {
            // Uses Equals, so unless a subclass overrides Equals this is reference identity and
            // the object is compatible only with itself.
            return this.Equals(other);
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(156)]
        public virtual string getBaseInfoObjectName()
        {
            // The base name is the subclass's getName result.
            return this.getName();
        }

        public virtual global::System.Boolean hasAlternativeName()
        {
            // Kept in step with getAlternativeName, which returns null.
            return false;
        }

        public virtual string getAlternativeName()
        {
            return null;
        }

        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        public virtual global::java.util.List getMemberAccessPresentations()
        {
            // Returns the live member-access list, which is [DISPLAY_KEY] or [TEXT, DISPLAY_KEY]
            // after construction.
            return this.bicsMemberAccessPresentations;
        }

        // Does nothing at this level, and the collection is not read.
        public virtual void retrievePresentations(global::java.util.Collection presentations)
        {
        }

        // Also does nothing. Neither collection is read.
        public virtual void retrievePresentations(global::java.util.Collection presentations, global::java.util.Collection members)
        {
        }

        public virtual int getPresentationLength(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
        {
            // Reports zero for every presentation, including null.
            return 0;
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(199)]
        public virtual global::System.Boolean isCompound()
        {
            // True when either NOT_COMPOUND constant is present. It reads through the virtual
            // getPresentations, so an override changes the answer. With the default list, those
            // constants can only come from descriptors in the first constructor argument.
            if (!this.getPresentations().contains(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND) && !this.getPresentations().contains(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND))
            {
                return false;
            }

            return true;
        }

        public virtual global::System.Boolean isDocumentRelevant()
        {
            return false;
        }

        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        public virtual global::java.util.List getResultSetPresentations()
        {
            // Returns the live result-set list, which is never empty after construction.
            return this.bicsResultSetPresentations;
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(214)]
        public virtual global::System.Boolean haveMembersText()
        {
            // Reads the field directly rather than getPresentations. It is true after construction
            // when the first descriptor list, once filtered, held at least one text presentation.
            return this.bicsPresentations.contains(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(1)]
        [global::IKVM.Attributes.NameSigAttribute("getMember", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMem" +
        "ber;")]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember __n839df2e714f61d88f0e438f7(string s)
        {
            // Resolves by name with the active hierarchy, including the special key fallback, and
            // returns the member typed as IProviderInfoObjectMember.
            return this.getMember(s);
        }

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.getMember(string a)
        {
            // Callers using the IProviderMemberAccessSupport view reach getMember(string) through
            // the method above.
            return this.__n839df2e714f61d88f0e438f7(a);
        }
    }
}
