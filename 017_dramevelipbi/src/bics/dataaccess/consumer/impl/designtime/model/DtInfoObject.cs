/*
 * Wraps a provider-side design-time info object as a consumer-side model object that belongs to a
 * cube. Metadata questions such as presentations, the compound flag, the value type and the base
 * name go straight to the provider object kept by the base accessor. Member lookups first scan the
 * local members map by name, alternative name or presentation value, then fall back to the
 * provider and convert provider members through the base class. Incoming keys pass through
 * applyMemberKeyCasing before any comparison. Sortings, the member access presentation list and
 * the input string formatter are created on first request and cached in fields.
 */
using System;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model
{
    [IKVM.Attributes.Signature("<T::Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObject<TS;>;S::Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObjectMember;>Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/DtInfoObjectMemberAccessor<TT;TS;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/IDtInfoObjectInternal;")]
    public abstract class DtInfoObject : DtInfoObjectMemberAccessor, dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.IDtInfoObjectInternal, dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject, dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMemberAccessor, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.designtime.IDtObjectWithCapabilities
    {
        /// <summary>
        /// Owning cube, fixed at construction; getApplication reads through it, so getApplication
        /// and getMemberAccessPresentations need it to be non-null.
        /// </summary>
        protected internal readonly dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtCube cube;
        [IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/DesignTime$DesignTimeCapability;>;")]
        protected internal java.util.List capabilities;
        /// <summary>
        /// Cached design-time and runtime sortings; each stays null until first requested and
        /// remains null while the provider object does not offer sorting support.
        /// </summary>
        private dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtSorting sorting;
        private dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtSorting runtimeSorting;
        /// <summary>
        /// One single-member component reused by every getInputStringForMember call; it keeps
        /// whichever member was set last.
        /// </summary>
        private dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtSingleMember inputStringFormatter;
        [IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/base/IRequestedObjectsBase<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        private dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IRequestedObjectsBase memberAccessPresentations;
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtCube getCube()
        {
            return this.cube;
        }
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType componentType)
        {
            // The provider builds its own component first; the private overload then wraps it in
            // the consumer class that matches the type.
            dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent providerComponent = ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject)this.getProviderObject()).createSelectionComponent(componentType);
            return this.createSelectionComponent(componentType, providerComponent);
        }
        public virtual string applyMemberKeyCasing(string key)
        {
            // With a null presentation, a compound object always gets its key back unchanged.
            return this.applyMemberKeyCasing(key, null);
        }
        internal virtual string applyMemberKeyCasing(string key, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation forPresentation)
        {
            // Compound objects skip casing unless the caller asks for DISPLAY_KEY_NOT_COMPOUND;
            // checking for null first keeps the one-argument overload on the pass-through path.
            if (this.isCompound())
            {
                if (forPresentation == null || forPresentation != dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND)
                {
                    return key;
                }
            }
            string result = null;
            // Only UPPER_CASE_STRING value types are converted; a key of any other value type is
            // returned as given.
            if (((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject)this.providerObject).getMemberValueType() == dramevel.ip.bi.@base.application.@base.ValueType.UPPER_CASE_STRING)
            {
                // A fixed English locale keeps the result independent of the machine's default
                // locale.
                result = java.lang.String.instancehelper_toUpperCase(key, java.util.Locale.ENGLISH);
                // Some characters grow when upper-cased as a string: "straße" (6 chars) becomes
                // "STRASSE" (7 chars). A length change switches to per-character conversion, which
                // keeps 'ß' as is and returns "STRAßE" with the original length.
                if (java.lang.String.instancehelper_length(key) != java.lang.String.instancehelper_length(result))
                {
                    result = this.convertCasingIgnoreLocale(key);
                }
            }
            else
            {
                result = key;
            }
            return result;
        }
        private dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType componentType, dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent providerComponent)
        {
            // Types are matched one by one; INTERVAL and RANGE both cast the provider component to
            // the same range interface but yield different consumer classes. Any other type raises
            // an InvalidSelection error carrying the type.
            if (componentType == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER)
            {
                return new dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtSingleMember(this, (dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtSingleMember)providerComponent);
            }
            if (componentType == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.INTERVAL)
            {
                return new dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtInterval(this, (dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtRange)providerComponent);
            }
            if (componentType == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.RANGE)
            {
                return new dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtRange(this, (dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtRange)providerComponent);
            }
            if (componentType == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION)
            {
                return new dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtComponentList(this, (dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponentList)providerComponent);
            }
            throw new dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("InvalidSelection", new object[] { componentType });
        }
        private dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember getMemberByIdentifierInternal(dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType memberType, string[] identifier)
        {
            object member = default(object);
            // For plain members and server-based formulas the name is the last element:
            // {"a","b","X"} looks up "X" at index 2 and {"a","X"} uses index 1. Any other length
            // leaves the result null.
            if (memberType == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER || memberType == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SERVER_BASED_FORMULA)
            {
                if (identifier.Length == 3)
                {
                    member = this.getMember(identifier[2]);
                }
                else
                {
                    if (identifier.Length == 2)
                    {
                        member = this.getMember(identifier[1]);
                    }
                }
            }
            else
            {
                if (memberType == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
                {
                    // A fresh literal is created on every call; if the length is neither 4 nor 3,
                    // it is returned without a value set.
                    dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtLiteralMember literalMember = this.createPresentationLiteralMember();
                    if (identifier.Length == 4)
                    {
                        // Four elements carry the presentation name at index 2 and the value at
                        // index 3; three elements shift both one place left.
                        literalMember.setValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.get(identifier[2]), identifier[3]);
                    }
                    else
                    {
                        if (identifier.Length == 3)
                        {
                            literalMember.setValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.get(identifier[1]), identifier[2]);
                        }
                    }
                    member = literalMember;
                }
            }
            // The safe cast yields null when nothing was found, including for member types not
            // handled above.
            return member as dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember;
        }
        public override dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember getMember(string name)
        {
            // Casing is applied once here, so both the name and the alternative name comparisons
            // below see the normalized input.
            name = this.applyMemberKeyCasing(name);
            dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember alternativeMatch = null;
            java.util.Iterator iterator = this.members.values().iterator();
            while (iterator.hasNext())
            {
                dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember member = (dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember)iterator.next();
                // An exact name match returns at once, while only the first alternative-name match
                // is remembered. If member A has alternative name "X" and a later member B is
                // named "X", B is returned.
                if (java.lang.String.instancehelper_equals(member.getName(), name))
                {
                    return member;
                }
                if (alternativeMatch == null && member.hasAlternativeName() && java.lang.String.instancehelper_equals(member.getAlternativeName(), name))
                {
                    alternativeMatch = member;
                }
            }
            if (alternativeMatch != null)
            {
                return alternativeMatch;
            }
            // Nothing matched locally, so the provider is asked. Provider literal members are
            // rejected with null; other provider members are converted by the base class overload.
            dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember providerMember = ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject)this.getProviderObject()).getMember(name);
            if (providerMember == null || providerMember.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
            {
                return null;
            }
            else
            {
                return this.getMember(providerMember);
            }
        }
        public virtual dramevel.ip.bi.@base.application.IApplicationBase getApplication()
        {
            return this.cube.getApplication();
        }
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent createSelectionComponent(dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent providerComponent)
        {
            return this.createSelectionComponent(providerComponent.getType(), providerComponent);
        }
        [IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        public virtual java.util.List getPresentations()
        {
            return ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject)this.providerObject).getPresentations();
        }
        [IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        public virtual java.util.List getRuntimePresentations()
        {
            return ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject)this.providerObject).getRuntimePresentations();
        }
        public virtual bool isCompound()
        {
            return ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject)this.providerObject).isCompound();
        }
        public override dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember getMemberByIdentifier(dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType memberType, string[] identifier)
        {
            // RESULT members cannot be resolved from an identifier and fail right away; every
            // other type goes to the internal lookup.
            if (memberType == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESULT)
            {
                throw new java.lang.UnsupportedOperationException();
            }
            return this.getMemberByIdentifierInternal(memberType, identifier);
        }
        public virtual dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType()
        {
            return ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject)this.providerObject).getMemberValueType();
        }
        public virtual string getBaseInfoObjectName()
        {
            return ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject)this.providerObject).getBaseInfoObjectName();
        }
        public virtual string getInputStringForMember(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember member)
        {
            // The formatter is created on first use through the public factory, so it wraps a
            // provider single member as well.
            if (this.inputStringFormatter == null)
            {
                this.inputStringFormatter = (dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtSingleMember)this.createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER);
            }
            // Setting the member replaces the previous one, and the input string is read straight
            // afterwards from that same state.
            this.inputStringFormatter.set(member);
            return this.inputStringFormatter.getInputString();
        }
        public override dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember getMember(string name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
        {
            // Casing applies only to key presentations; text-like presentations are compared
            // exactly as passed in.
            if (presentation != null && presentation.isKeyPresentation())
            {
                name = this.applyMemberKeyCasing(name, presentation);
            }
            // Both values must be present before the scan below, because each member is asked for
            // its value in this presentation.
            if (name == null || presentation == null)
            {
                throw new dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException("Name or presentation null!");
            }
            java.util.Iterator iterator = this.members.values().iterator();
            while (iterator.hasNext())
            {
                dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember member = (dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember)iterator.next();
                // Matches a local member whose value in the requested presentation equals the name
                // exactly.
                if (java.lang.String.instancehelper_equals(name, member.getValue(presentation)))
                {
                    return member;
                }
            }
            // With no local match, a provider literal holding the requested value is placed in a
            // provider single-member selection, and the provider is asked which members that
            // selection hits. A null literal from the provider means null is returned.
            dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtLiteralMember providerLiteralMember = ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject)this.getProviderObject()).createPresentationLiteralMember();
            if (providerLiteralMember != null)
            {
                providerLiteralMember.setValue(presentation, name);
                dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtSingleMember providerSingleMember = (dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtSingleMember)((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject)this.getProviderObject()).createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER);
                providerSingleMember.set(providerLiteralMember);
                java.util.List providerMembers = ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMemberAccessor)((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject)this.getProviderObject())).getMembers(providerSingleMember);
                // Found provider members are converted to consumer members; one whose value in
                // this presentation equals the name is preferred over the rest.
                if (providerMembers.size() > 0)
                {
                    dramevel.ip.bi.@base.application.@base.IUnmodifiableList foundMembers = this.getMembersFromProviderMembers(providerMembers);
                    java.util.Iterator foundIterator = foundMembers.iterator();
                    while (foundIterator.hasNext())
                    {
                        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember next = (dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember)foundIterator.next();
                        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember candidate = next;
                        if (candidate != null && java.lang.String.instancehelper_equals(name, candidate.getValue(presentation)))
                        {
                            return candidate;
                        }
                    }
                    // If no converted member has an exact value match, the first one found is
                    // returned anyway.
                    return (dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember)foundMembers.get(0);
                }
            }
            return null;
        }
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtLiteralMember createPresentationLiteralMember()
        {
            // Each call wraps a newly created provider literal, so callers never share literal
            // instances.
            return new dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtLiteralMember(this, ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject)this.providerObject).createPresentationLiteralMember());
        }
        private string convertCasingIgnoreLocale(string key)
        {
            if (key != null)
            {
                // Upper-casing one char at a time keeps the output length equal to the input
                // length; a null key is returned as null.
                char[] charArray = java.lang.String.instancehelper_toCharArray(key);
                for (int i = 0; i < charArray.Length; i++)
                {
                    charArray[i] = java.lang.Character.toUpperCase(charArray[i]);
                }
                key = java.lang.String.valueOf(charArray);
            }
            return key;
        }
        [IKVM.Attributes.Signature("()Lcom/sap/ip/bi/bics/dataaccess/base/IRestrictedModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        public virtual dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableListBase getMemberAccessPresentations()
        {
            // On first call, a modifiable list seeded with getPresentations is bound to the
            // application's session anchor and wrapped as requested objects. The casts need the
            // application to be both session bound and an IApplication.
            if (this.memberAccessPresentations == null)
            {
                dramevel.ip.bi.@base.application.@base.IModifiableListBase modifiableList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(((dramevel.ip.bi.@base.service.session.ISessionBoundObject)this.getApplication()).getSessionAnchor(), this.getPresentations());
                this.memberAccessPresentations = new dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects((dramevel.ip.bi.@base.application.IApplication)this.getApplication(), (dramevel.ip.bi.@base.application.@base.IUnmodifiableList)modifiableList, false);
                // The synchronizer links the consumer list with both the provider's full
                // presentation list and its member access presentation list.
                this.memberAccessPresentations.setSynchronizer(new dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.PresentationSynchronizer(this.memberAccessPresentations, ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject)this.providerObject).getPresentations(), ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject)this.providerObject).getMemberAccessPresentations()));
            }
            return this.memberAccessPresentations;
        }
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtSorting getMemberAccessSorting()
        {
            // When the provider has no sorting support, null is returned and the check runs again
            // on every call.
            if (this.sorting == null && this.providerObject is dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSortingSupport)
            {
                dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSorting providerSorting = ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSortingSupport)this.providerObject).getSorting();
                this.sorting = new dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtSorting(this, providerSorting);
            }
            return this.sorting;
        }
        public override dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtSorting getRuntimeSorting()
        {
            // Same lazy pattern as the member access sorting, but it wraps the provider's runtime
            // sorting and caches it in a separate field.
            if (this.runtimeSorting == null && this.providerObject is dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSortingSupport)
            {
                dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSorting providerSorting = ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSortingSupport)this.providerObject).getRuntimeSorting();
                this.runtimeSorting = new dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtSorting(this, providerSorting);
            }
            return this.runtimeSorting;
        }
        /// <summary>
        /// Interface entry point that forwards to the public method and returns the same literal
        /// under the interface type.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtLiteralMember dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject.createPresentationLiteralMember()
        {
            return this.createPresentationLiteralMember();
        }

        /// <summary>
        /// Forwards to the cached list getter, so the interface and class paths share one list.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject.getMemberAccessPresentations()
        {
            return this.getMemberAccessPresentations();
        }

        /// <summary>
        /// Forwards to the class method; it can return null when sorting is not supported.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtMemberAccessSorting dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject.getMemberAccessSorting()
        {
            return this.getMemberAccessSorting();
        }

        /// <summary>
        /// Exposes the base accessor's provider object with the narrower info object type expected
        /// by the internal interface.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.IDtInfoObjectInternal.getProviderObject()
        {
            return (dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject)this.getProviderObject();
        }

        [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/cube/DtCube;TT;)V")]
        internal DtInfoObject(dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtCube cube, dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject providerObject)
            : base(providerObject)
        {
            this.cube = cube;
            this.capabilities = new java.util.ArrayList();
        }
        [IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/DesignTime$DesignTimeCapability;>;")]
        public override java.util.List getCapabilities()
        {
            return this.capabilities;
        }

        /// <summary>
        /// Membership relies on the list's contains, which compares with equals.
        /// </summary>
        public override bool supports(dramevel.ip.bi.bics.dataaccess.consumer.designtime.DesignTime.DesignTimeCapability capability)
        {
            return this.capabilities.contains(capability);
        }

        /// <summary>
        /// Returns the object's name so that it reads clearly in logs and debugging views.
        /// </summary>
        public override string ToString()
        {
            return this.getName();
        }
    }
}
