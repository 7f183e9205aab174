/*
 * Wraps a provider-side member and turns it into the strings, identifiers and selection answers
 * that consumer code asks for. setupInfoObjectMember must run before anything else: it stores the
 * owning info object and the provider member and derives the key type, and nearly every method
 * reads those fields. Text requests go from getText or getDisplayString to getValue, which lets
 * the info object's extensions answer first, and then to getBaseValue, which reads the provider
 * member or formats its typed value through the info object's member formatter. Attribute members,
 * the global identifier and the sender are created on first use and kept in fields, and equality
 * and hashing are based on the provider member.
 */
using java;
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    /// <summary>
    /// Abstract base for consumer-side members; subclasses supply getType, which decides node
    /// handling, result identifiers and containment shortcuts, and writeStateIntoDom.
    /// </summary>
    public abstract class InfoObjectMember : java.lang.Object, IInfoObjectMemberBase, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.rri.ISender, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.@base.service.xml.IStateDomWriter, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess, dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        /// <summary>
        /// Owning info object, the source of the selector, the application properties, the
        /// available presentations, the extensions and the member formatter; set by
        /// setupInfoObjectMember and cleared by destroy.
        /// </summary>
        private IInfoObjectBase infoObject;

        /// <summary>
        /// Provider-side member that supplies the name, the text and every typed value; equals and
        /// hashCode are computed from it.
        /// </summary>
        private dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember;

        /// <summary>
        /// Derived once in setupInfoObjectMember; any value other than REGULAR_KEY sends
        /// getBaseValue and getText down a separate path controlled by application properties.
        /// </summary>
        private dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType keyType;

        /// <summary>
        /// Stays null until one of the sender methods first needs it;
        /// subComponentsHaveDifferentRRIReceivers reads it without creating it.
        /// </summary>
        private dramevel.ip.bi.@base.application.rri.ISender rriSender;

        /// <summary>
        /// Cache from attribute to attribute member, created only when the first provider attribute
        /// member is found, so it stays null for members whose attributes never resolve.
        /// </summary>
        private java.util.Map attributeMembers;

        /// <summary>
        /// Cache for getGlobalMemberIdentifier; once it is non-null it is returned as is, so the
        /// identifier is never recomputed.
        /// </summary>
        protected internal string globalIdentifier;

        /// <summary>
        /// Leaves every field at its default; callers must call setupInfoObjectMember before using
        /// the member, because most methods dereference infoObject or providerMember.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public InfoObjectMember()
        {
        }

        /// <summary>
        /// Produces the value for one presentation without consulting extensions; getValue falls
        /// back to it when no extension claims the presentation. A custom presentation skips every
        /// branch, so value stays null and the method returns an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getBaseValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType)
        {
            var value = default(string);
            if (!presentation.isCustomPresentation())
            {
                // Members with a non-regular key type return here, before the provider member is
                // asked for any typed value or formatted.
                if (getKeyType() != dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.REGULAR_KEY)
                {
                    if (presentation.isKeyPresentation())
                    {
                        var properties = getInfoObject().getSelector().getApplication().getProperties();
                        // The property defaults to true, so when it is not set the internal name
                        // of the member is shown for key presentations.
                        if (properties.getBooleanValue("SHOW_INTERNAL_KEYS_FOR_NULL_AND_EMPTY_MEMBERS", true))
                        {
                            return getName();
                        }
                        else
                        {
                            // With the property turned off, only MEMBER_ACCESS requests get the
                            // key type's filter text; every other presentation type gets an empty
                            // string.
                            if (presentationType == dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS)
                            {
                                return getKeyType().getFilterText();
                            }
                            else
                            {
                                return "";
                            }
                        }
                    }
                    else
                    {
                        // Non-key presentations of these members go through getText, which applies
                        // its own property check and may also return an empty string.
                        return getText();
                    }
                }
                // A provider member that supports presentations itself answers every non-custom
                // presentation of a regular key, and the KEY, TEXT and formatting branches below
                // are skipped.
                if (providerMember is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport)
                {
                    value = ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport) providerMember).getValue(presentation, presentationType);
                }
                else if (presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY)
                {
                    value = providerMember.getName();
                }
                else if (presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT)
                {
                    value = providerMember.getText();
                }
                else
                {
                    // For any other presentation the value type decides the formatting; hierarchy
                    // nodes take it from their node type, and all other members take it from the
                    // provider info object.
                    var valueType = default(dramevel.ip.bi.@base.application.@base.ValueType);
                    if (providerMember is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode)
                    {
                        valueType = ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode) providerMember).getNodeType().getMemberValueType();
                    }
                    else
                    {
                        valueType = providerMember.getInfoObject().getMemberValueType();
                    }

                    // String-typed members show their name unchanged, whatever the presentation.
                    if (valueType.isString())
                    {
                        value = providerMember.getName();
                    }
                    else
                    {
                        // Each branch casts the formatter to the interface that matches the value
                        // type, so the info object's formatter has to implement the interface for
                        // that value type.
                        var formatter = infoObject.getMemberFormatter();
                        // Numbers are formatted only for non-key presentations; for example, an
                        // INTEGER member asked for a key presentation other than KEY itself falls
                        // through to the final branch and returns the raw name.
                        if (valueType == dramevel.ip.bi.@base.application.@base.ValueType.INTEGER && !presentation.isKeyPresentation())
                        {
                            // The int is widened to long before it is passed to the number
                            // formatter's format call.
                            value = ((dramevel.ip.bi.@base.service.formatter.INumberFormatter)formatter).format((long)getInt());
                        }
                        else if (valueType == dramevel.ip.bi.@base.application.@base.ValueType.LONG && !presentation.isKeyPresentation())
                        {
                            value = ((dramevel.ip.bi.@base.service.formatter.INumberFormatter)formatter).format(getLong());
                        }
                        else if ((valueType == dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE || valueType == dramevel.ip.bi.@base.application.@base.ValueType.PERCENT) && !presentation.isKeyPresentation())
                        {
                            value = ((dramevel.ip.bi.@base.service.formatter.INumberFormatter)formatter).format(getDouble());
                        }
                        else if (valueType == dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY)
                        {
                            value = ((dramevel.ip.bi.@base.service.formatter.ICalendarDayFormatter)formatter).format(getDate());
                        }
                        else if (valueType == dramevel.ip.bi.@base.application.@base.ValueType.DATE_TIME)
                        {
                            value = ((dramevel.ip.bi.@base.service.formatter.IDateTimeFormatter)formatter).format(getDate());
                        }
                        else if (valueType == dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN)
                        {
                            value = ((dramevel.ip.bi.@base.service.formatter.ITimeSpanFormatter)formatter).format(getTimeSpan());
                        }
                        else
                        {
                            // Value types that have no formatter branch fall back to the provider
                            // name.
                            value = providerMember.getName();
                        }
                    }

                }

            }

            // A null from the provider or from the formatter becomes an empty string, so callers
            // never receive null from this method.
            if (value == null)
            {
                return "";
            }

            return value;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType getKeyType()
        {
            return keyType;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject getInfoObject()
        {
            return infoObject;
        }

        /// <summary>
        /// The provider name also serves as the key inside the member and global identifiers and as
        /// the final fallback in getText.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getName()
        {
            return providerMember.getName();
        }

        /// <summary>
        /// Returns the provider text, falling back through the presentations the info object offers
        /// and finally to the name. For example, if the provider text is empty and the info object
        /// offers SHORT_TEXT and KEY, the SHORT_TEXT value is tried first, and the KEY value is
        /// tried if that is also empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getText()
        {
            var result = providerMember.getText();
            // For non-regular keys the property defaults to true: a null provider text is replaced
            // by the name, but an empty text is returned unchanged because only null is tested.
            if (getKeyType() != dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.REGULAR_KEY)
            {
                var properties = getInfoObject().getSelector().getApplication().getProperties();
                if (properties.getBooleanValue("SHOW_INTERNAL_TEXT_FOR_NULL_AND_EMPTY_MEMBERS", true))
                {
                    if (result == null)
                    {
                        result = getName();
                    }

                    return result;
                }
                else
                {
                    // With the property turned off, every non-regular key member has an empty
                    // text.
                    return "";
                }
            }

            // Each fallback step runs only while the result is still null or empty and only if the
            // info object lists that presentation; the steps go through getValue, so an extension
            // can supply the text.
            if (result == null || java.lang.String.instancehelper_length(result) == 0)
            {
                if (infoObject.getPresentations().contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT))
                {
                    result = getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
                }
            }

            if (result == null || java.lang.String.instancehelper_length(result) == 0)
            {
                if (infoObject.getPresentations().contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.LONG_TEXT))
                {
                    result = getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.LONG_TEXT);
                }
            }

            if (result == null || java.lang.String.instancehelper_length(result) == 0)
            {
                if (infoObject.getPresentations().contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.MIDDLE_TEXT))
                {
                    result = getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.MIDDLE_TEXT);
                }
            }

            if (result == null || java.lang.String.instancehelper_length(result) == 0)
            {
                if (infoObject.getPresentations().contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.SHORT_TEXT))
                {
                    result = getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.SHORT_TEXT);
                }
            }

            if (result == null || java.lang.String.instancehelper_length(result) == 0)
            {
                if (infoObject.getPresentations().contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT))
                {
                    result = getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT);
                }
            }

            if (result == null || java.lang.String.instancehelper_length(result) == 0)
            {
                if (infoObject.getPresentations().contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY))
                {
                    result = getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
                }
            }

            if (result == null || java.lang.String.instancehelper_length(result) == 0)
            {
                if (infoObject.getPresentations().contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND))
                {
                    result = getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND);
                }
            }

            if (result == null || java.lang.String.instancehelper_length(result) == 0)
            {
                if (infoObject.getPresentations().contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY))
                {
                    result = getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY);
                }
            }

            if (result == null || java.lang.String.instancehelper_length(result) == 0)
            {
                if (infoObject.getPresentations().contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND))
                {
                    result = getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND);
                }
            }

            // If every listed presentation is missing or empty, the name is used, so the result is
            // empty only when the name itself is empty.
            if (result == null || java.lang.String.instancehelper_length(result) == 0)
            {
                result = getName();
            }

            return result;
        }

        /// <summary>
        /// The typed getters delegate to the provider member; getBaseValue uses them to feed the
        /// matching formatter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual int getInt()
        {
            return providerMember.getInt();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual long getLong()
        {
            return providerMember.getLong();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual double getDouble()
        {
            return providerMember.getDouble();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.Date getDate()
        {
            return providerMember.getDate();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual long getTimeSpan()
        {
            return providerMember.getTimeSpan();
        }

        /// <summary>
        /// Extensions are scanned from the last to the first, and the first one whose exit
        /// presentations include the requested presentation answers. For example, if extensions [A,
        /// B] both claim TEXT, B's value is returned, even when it is null or empty. The
        /// presentation type is not passed on to the extension.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType)
        {
            // A null extensions array and an empty one both lead straight to getBaseValue.
            var extensions = infoObject.getExtensions();
            if (extensions != null)
            {
                for (var i = extensions.Length - 1; i >= 0; i -= 1)
                {
                    if (extensions[i].getExitPresentations().contains(presentation))
                    {
                        return extensions[i].getMemberValue(this, presentation);
                    }

                }

            }

            return getBaseValue(presentation, presentationType);
        }

        /// <summary>
        /// The cast requires the selector to be a SelectionObject; the member passes itself in so
        /// that the selector can return its documents.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResourceList getDocuments()
        {
            return ((SelectionObject)(object)getInfoObject().getSelector()).getDocuments((dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled)this);
        }

        /// <summary>
        /// Same as the two-argument overload with attributes included.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType)
        {
            return getDisplayString(presentationType, false);
        }

        /// <summary>
        /// Joins the values of the presentations for the given type with single spaces, then
        /// appends the attributes as "text: value" separated by ", ". For example, KEY "4711" and
        /// TEXT "Pump" with an attribute Color shown as "Red" give "4711 Pump, Color: Red".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType, bool omitAttributes)
        {
            var displayString = default(string);
            var attributeContainer = default(dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer);
            var presentationSource = default(object);
            // Nodes take their presentations from the node type and may take their attributes from
            // it too; other members use the info object for both.
            if (getType().isNode())
            {
                var nodeType = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode)(object)this).getNodeType();
                presentationSource = nodeType;
                if (nodeType is dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer)
                {
                    var application = this.infoObject.getSelector().getApplication();
                    var useOldSelectionBehavior = application.getProperties().getBooleanValue(dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_OLD_F4_ATTR_SELECTION_BEHAVIOR, false);
                    // The property defaults to false, and in that case the node type is the
                    // attribute container; only when the property is set and the info object is
                    // itself a container is the info object used instead.
                    attributeContainer = !useOldSelectionBehavior || !(this.infoObject is dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer) ? (dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer)nodeType : (dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer)(object)this.infoObject;
                }

            }
            else
            {
                presentationSource = this.infoObject;
                if (presentationSource is dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer)
                {
                    attributeContainer = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer)(object)this.infoObject;
                }

            }

            // The presentation source is cast to the consumer info object interface, so for nodes
            // the node type has to implement it.
            var presentations = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject)presentationSource).getPresentationsForType(presentationType);
            for (var i = 0; i < ((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)presentations).size(); i++)
            {
                var value = getValue((dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)presentations).get(i), presentationType);
                // Null and empty values are skipped, so displayString is either still null or
                // non-empty when this loop ends.
                if (value != null && java.lang.String.instancehelper_length(value) > 0)
                {
                    if (displayString == null || java.lang.String.instancehelper_length(displayString) == 0)
                    {
                        displayString = value;
                    }
                    else
                    {
                        displayString = new java.lang.StringBuilder(java.lang.String.valueOf((object)displayString)).append(" ").append(value).ToString();
                    }

                }

            }

            // Attributes are added only when the caller did not ask to omit them and a container
            // was found above.
            if (!omitAttributes && attributeContainer != null)
            {
                var attributesForPresentationType = attributeContainer.getAttributesForPresentationType(presentationType);
                for (var i = 0; i < ((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)attributesForPresentationType).size(); i++)
                {
                    var attribute = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute)((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)attributesForPresentationType).get(i);
                    // getAttributeMember may create the attribute member here and cache it on this
                    // member.
                    var attributeMember = getAttributeMember(attribute);
                    var includeAttribute = true;
                    // Outside MEMBER_ACCESS, a query-view attribute member is shown only if its
                    // info object is among the selector's getCharacteristicsExt entries.
                    if ((object)attributeMember is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember && !presentationType.Equals((object)dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS))
                    {
                        includeAttribute = getInfoObject().getSelector().getCharacteristicsExt().contains(attributeMember.getInfoObject());
                    }

                    if (attributeMember != null && includeAttribute)
                    {
                        // When no presentation produced text, the first attribute's text is joined
                        // directly to its display string with no separator; for example, Color and
                        // Red give "ColorRed".
                        if (displayString == null)
                        {
                            // The attribute member's own getDisplayString includes its attributes
                            // as well, so nested attributes are expanded recursively.
                            displayString = new java.lang.StringBuilder(java.lang.String.valueOf((object)attribute.getText())).append(((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)attributeMember).getDisplayString(presentationType)).ToString();
                        }
                        else
                        {
                            displayString = new java.lang.StringBuilder(java.lang.String.valueOf((object)displayString)).append(", ").append(attribute.getText()).append(": ").append(((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)attributeMember).getDisplayString(presentationType)).ToString();
                        }

                    }

                }

            }

            // If neither the presentations nor the attributes produced anything, getText supplies
            // the value, along with its own fallbacks.
            if (displayString == null || java.lang.String.instancehelper_length(displayString) == 0)
            {
                displayString = getText();
            }

            if (displayString == null)
            {
                return "";
            }

            return displayString;
        }

        /// <summary>
        /// Looks in the cache first and otherwise asks the provider side. An attribute whose
        /// provider attribute is a PresentationAttributeProvider builds the member from this
        /// member; otherwise a provider member that is an attribute container member supplies it.
        /// If neither applies, the method returns null and caches nothing, so the next call tries
        /// again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember getAttributeMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute)
        {
            var member = default(dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember);
            if (attributeMembers != null)
            {
                member = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember)(object)attributeMembers.get((object)attribute);
            }

            if (member == null)
            {
                var providerAttribute = ((IAttributeBase)(object)attribute).getProviderAttribute();
                var providerAttributeMember = default(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember);
                if (providerAttribute is PresentationAttributeProvider)
                {
                    providerAttributeMember = ((PresentationAttributeProvider)(object)providerAttribute).getAttributeMember(this);
                }
                else if (providerMember is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainerMember)
                {
                    providerAttributeMember = ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainerMember)(object)providerMember).getAttributeMember(providerAttribute);
                }

                if (providerAttributeMember != null)
                {
                    if (attributeMembers == null)
                    {
                        // The cache map is created only when there is something to store.
                        attributeMembers = new java.util.Hashtable();
                    }

                    // The attribute, viewed as an IInfoObjectBase, wraps the provider attribute
                    // member into a consumer member, which is then cached under that attribute.
                    member = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember)(object)((IInfoObjectBase)(object)attribute).getMember(providerAttributeMember);
                    attributeMembers.put((object)attribute, (object)member);
                }

            }

            return member;
        }

        /// <summary>
        /// Uses MEMBER_ACCESS as the presentation type, including for extension lookup and the
        /// getText fallbacks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
        {
            return getValue(presentation, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS);
        }

        /// <summary>
        /// Returns CONTAINED when the component holds this member directly. MEMBER and
        /// SERVER_BASED_FORMULA members can only be contained or not contained. For other types,
        /// the method builds a single-member selection of this member and returns
        /// PARTIALLY_CONTAINED if it contains any member of the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType containedInSelection(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent component, string memberPath)
        {
            if (component.containsMember((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)this, true, memberPath))
            {
                return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType.CONTAINED;
            }

            if (getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER || getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SERVER_BASED_FORMULA)
            {
                return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType.NOT_CONTAINED;
            }

            // This selection is built the same way as in createSelection and is used only for the
            // containment checks below.
            var member = (dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember)(object)((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject)infoObject).createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER);
            member.set(this);
            var members = default(java.util.List);
            var infoObjectMember = default(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember);
            // If the component holds only single members, those members are tested directly, with
            // true as the second argument.
            if (component.isOnlySingleMembersSelection(true))
            {
                members = component.getSingleMembers();
                for (var i = 0; i < members.size(); i++)
                {
                    infoObjectMember = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)(object)members.get(i);
                    if (((dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)member).containsMember(infoObjectMember, true))
                    {
                        return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType.PARTIALLY_CONTAINED;
                    }

                }

                return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType.NOT_CONTAINED;
            }

            // For any other component, the info object, viewed as an IInfoObjectMemberAccessor,
            // lists the component's members, and they are tested with false as the second
            // argument.
            members = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)infoObject).getMembers(component);
            for (var i = 0; i < members.size(); i++)
            {
                infoObjectMember = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)(object)members.get(i);
                if (((dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)member).containsMember(infoObjectMember, false))
                {
                    return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType.PARTIALLY_CONTAINED;
                }

            }

            // No member of the component falls under this member, so there is no overlap.
            return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType.NOT_CONTAINED;
        }

        /// <summary>
        /// Must run before any other use. The key type comes from the provider member when it
        /// supports key types and is REGULAR_KEY otherwise; the cached attribute members, global
        /// identifier and sender are left as they are.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setupInfoObjectMember(IInfoObjectBase infoObject, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember)
        {
            this.infoObject = infoObject;
            this.providerMember = providerMember;
            if (providerMember is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport)
            {
                keyType = ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport) providerMember).getKeyType();
            }
            else
            {
                keyType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.REGULAR_KEY;
            }

        }

        /// <summary>
        /// Clears the info object, provider member and sender references; the attribute-member
        /// cache and globalIdentifier are kept, and methods that read the cleared fields cannot be
        /// used afterwards.
        /// </summary>
        public virtual void destroy()
        {
            infoObject = null;
            providerMember = null;
            rriSender = null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
        {
            // The session anchor is the owning info object's anchor.
            return infoObject.getSessionAnchor();
        }

        /// <summary>
        /// Uses MEMBER_ACCESS and, unlike getValue, bypasses the extensions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getBaseValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
        {
            return getBaseValue(presentation, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS);
        }

        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember getProviderMember()
        {
            return providerMember;
        }

        /// <summary>
        /// A null document list counts as having no documents.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool hasDocuments()
        {
            var documents = getDocuments();
            if (documents != null && documents.size() > 0)
            {
                return true;
            }

            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Hands this member, as its IStateDomWriter, to the converter services together with
            // 1L, and returns the resulting string.
            return dramevel.ip.bi.bics.dataaccess.@base.impl.StateDomConverterServices.getString((dramevel.ip.bi.@base.service.xml.IStateDomWriter)this, 1L);
        }

        /// <summary>
        /// Two members are equal when both implement the member and provider-access interfaces,
        /// their types match and they wrap equal provider objects. If the types differ and this
        /// member's provider info object supports advanced literals, only the provider objects are
        /// compared. Distinct wrappers around the same provider member with the same type are
        /// therefore equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool equals(object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }

            if (obj == null || !(obj is dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember) || !(obj is dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess))
            {
                return false;
            }

            var objectMember = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)obj;
            // The type test is skipped when providerMember is null, and then equality holds only
            // if the other side's provider object is also null.
            if (objectMember.getType() != getType() && providerMember != null && !(providerMember.getInfoObject() is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderInfoObjectAdvancedLiteralSupport))
            {
                return false;
            }

            var that = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess)obj;
            return providerMember != null ? ((java.lang.Object)providerMember).Equals(that.getProviderObject()) : that.getProviderObject() == null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // Hashing the provider member keeps the hash consistent with equals, which compares
            // the same object.
            return ((java.lang.Object)providerMember).GetHashCode();
        }

        /// <summary>
        /// Exposes the provider member so that equals on another member can compare against it.
        /// </summary>
        public virtual object getProviderObject()
        {
            return providerMember;
        }

        /// <summary>
        /// Uses MEMBER_ACCESS and includes attributes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getDisplayString()
        {
            return getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS);
        }

        /// <summary>
        /// Uses MEMBER_ACCESS with the caller's choice about attributes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getDisplayString(bool omitAttributes)
        {
            return getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS, omitAttributes);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool hasAlternativeName()
        {
            return providerMember.hasAlternativeName();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getAlternativeName()
        {
            return providerMember.getAlternativeName();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool getBoolean()
        {
            return providerMember.getBoolean();
        }

        /// <summary>
        /// Builds a single-member selection component from the info object and sets it to this
        /// member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember createSelection()
        {
            var member = (dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember)(object)((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject)infoObject).createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER);
            member.set(this);
            return member;
        }

        /// <summary>
        /// The sender is created from the provider member on first use and reused by the other
        /// sender methods, which repeat the same check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool isRRISender()
        {
            if (rriSender == null)
            {
                rriSender = new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri.Sender(providerMember);
            }

            return rriSender.isRRISender();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.List getRRIReceivers()
        {
            if (rriSender == null)
            {
                rriSender = new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri.Sender(providerMember);
            }

            return rriSender.getRRIReceivers();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool isGenericRRISender()
        {
            if (rriSender == null)
            {
                rriSender = new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri.Sender(providerMember);
            }

            return rriSender.isGenericRRISender();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.@base.application.rri.IResult processGenericRRI()
        {
            if (rriSender == null)
            {
                rriSender = new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri.Sender(providerMember);
            }

            return rriSender.processGenericRRI();
        }

        /// <summary>
        /// Returns false without creating a sender when none exists yet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool subComponentsHaveDifferentRRIReceivers()
        {
            if (rriSender == null)
            {
                return false;
            }

            return rriSender.subComponentsHaveDifferentRRIReceivers();
        }

        /// <summary>
        /// Every member reports that it has an input string; the string itself comes from the info
        /// object.
        /// </summary>
        public virtual bool hasInputStringForSelection()
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getInputStringForSelection()
        {
            return infoObject.getInputStringForMember(this);
        }

        /// <summary>
        /// Result-type members are identified by their type name alone; all other members combine
        /// the type name and the member name. Unlike the global identifier, this value is computed
        /// on every call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getMemberIdentifier()
        {
            var memberIdentifier = default(string);
            if (getType().isResult())
            {
                memberIdentifier = getType().getName();
            }
            else
            {
                memberIdentifier = dramevel.ip.bi.bics.dataaccess.@base.impl.ComponentSerializer.serialize(getType().getName(), getName());
            }

            return memberIdentifier;
        }

        /// <summary>
        /// Adds the info object name to the type and member names, and computes the value only
        /// once, so later changes to any of these names do not change it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getGlobalMemberIdentifier()
        {
            if (globalIdentifier == null)
            {
                if (getType().isResult())
                {
                    globalIdentifier = getType().getName();
                }
                else
                {
                    globalIdentifier = dramevel.ip.bi.bics.dataaccess.@base.impl.ComponentSerializer.serialize(getType().getName(), getInfoObject().getName(), getName());
                }

            }

            return globalIdentifier;
        }

        /// <summary>
        /// Passes a null member path to the two-argument overload.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType containedInSelection(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent component)
        {
            return containedInSelection(component, (string)null);
        }

        /// <summary>
        /// The member is its own perma object, so these methods return true or this.
        /// </summary>
        public virtual bool isPermaObject()
        {
            return true;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember retrievePermaObject()
        {
            return this;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getPermaObject()
        {
            return this;
        }

        /// <summary>
        /// Supplied by subclasses; node handling, identifiers and the containment shortcut all
        /// depend on it.
        /// </summary>
        public abstract dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType();

        /// <summary>
        /// Supplied by subclasses to write this member's state to the given DOM writer.
        /// </summary>
        public abstract void writeStateIntoDom(dramevel.ip.bi.@base.service.xml.IDomWriter p0, long p1);
    }

}
