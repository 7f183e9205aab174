/*
 * Exposes a provider's selection capabilities to consumers for one member accessor. Each supports
 * method maps to one ProviderSelectionCapabilitiesCapability flag, except that attribute selection
 * also needs the accessor to be an IAttributeContainer. The attribute list and the literal
 * presentation list are built on first request, owned by the session anchor, locked, and cached
 * for later calls. getAttributeSelectionCapabilities finds the provider attribute behind a
 * consumer attribute and wraps its capabilities in a new instance with that attribute as the
 * member accessor. ToString lists the enabled features, one per line.
 */
using IKVM.Attributes;
using System;
using System.Collections.Generic;
using System.Text;

namespace dramevel
{
        namespace ip
        {
            namespace bi
            {
                namespace bics
                {
                    namespace dataaccess
                    {
                        namespace consumer
                        {
                            namespace impl
                            {
                                namespace selector
                                {
                                    namespace selection
                                    {

                                        using dramevel.ip.bi.bics.dataaccess.consumer.selector;
                                        using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
                                        using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
                                        using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
                                        using dramevel.ip.bi.@base.application.@base;
                                        using ModifiableList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList;
                                        using ISessionAnchor = dramevel.ip.bi.@base.service.session.ISessionAnchor;
                                        using Object = java.lang.Object;


                                        /// <summary>
                                        /// Capabilities class for feature selection.
                                        /// </summary>
                                        [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISelectionCapabilities" })]
                                        public class SelectionCapabilities : Object, ISelectionCapabilities
                                        {

                                            /// <summary>
                                            /// The application the capabilities are bound to.
                                            /// </summary>
                                            private ISessionAnchor application;

                                            /// <summary>
                                            /// The provider capabilities to delegate all calls to.
                                            /// </summary>
                                            private IProviderSelectionCapabilities providerCapabilities;

                                            /// <summary>
                                            /// Accessor for meta data this selection is created for.
                                            /// </summary>
                                            private IInfoObjectMemberAccessor memberAccessor;

                                            /// <summary>
                                            /// Supported Attributes for selection
                                            /// </summary>
                                            private IModifiableListBase attributes;

                                            /// <summary>
                                            /// The supported literal presentations
                                            /// </summary>
                                            private IModifiableListBase literalPresentations;

                                            /// <inheritdoc>
                                            [LineNumberTable(new byte[] { 30, 112, 147 })]
                                            public virtual System.Boolean supportsAttributeSelections()
                                            {
                                                // Both conditions must hold; when the accessor is
                                                // not an IAttributeContainer, the provider is not
                                                // asked at all.
                                                return memberAccessor is IAttributeContainer && providerCapabilities.supports(ProviderSelectionCapabilitiesCapability.ATTRIBUTE_MEMBERS);
                                            }

                                            // The session anchor is used only as the owner of the
                                            // lists this class creates, and it is passed on to
                                            // nested capabilities.
                                            private ISessionAnchor getApplication()
                                            {
                                                return application;
                                            }

                                            // Stores the three collaborators without checks; both
                                            // cached lists stay null until their getters first
                                            // run.
                                            [LineNumberTable(new byte[] { 159, 185, 104, 103, 103, 103 })]
                                            public SelectionCapabilities(ISessionAnchor application, IInfoObjectMemberAccessor memberAccessor, IProviderSelectionCapabilities providerCapabilities)
                                            {
                                                this.application = application;
                                                this.providerCapabilities = providerCapabilities;
                                                this.memberAccessor = memberAccessor;
                                            }

                                            // This and the following supports methods each ask the
                                            // provider about exactly one capability flag, with no
                                            // caching, so answers follow the provider's current
                                            // state.
                                            [LineNumberTable(182)]
                                            public virtual System.Boolean supportsIntersectSelection()
                                            {
                                                return providerCapabilities.supports(ProviderSelectionCapabilitiesCapability.INTERSECT);
                                            }

                                            [LineNumberTable(187)]
                                            public virtual System.Boolean supportsUnionSelection()
                                            {
                                                return providerCapabilities.supports(ProviderSelectionCapabilitiesCapability.UNION);
                                            }

                                            [LineNumberTable(60)]
                                            public virtual System.Boolean supportsMultipleComponents()
                                            {
                                                return providerCapabilities.supports(ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
                                            }

                                            [LineNumberTable(55)]
                                            public virtual System.Boolean supportsSingleMember()
                                            {
                                                return providerCapabilities.supports(ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
                                            }

                                            // INTERVAL and RANGE are separate flags, so a provider
                                            // may support one without the other.
                                            [LineNumberTable(88)]
                                            public virtual System.Boolean supportsInterval()
                                            {
                                                return providerCapabilities.supports(ProviderSelectionCapabilitiesCapability.INTERVAL);
                                            }

                                            [LineNumberTable(75)]
                                            public virtual System.Boolean supportsExcluding()
                                            {
                                                return providerCapabilities.supports(ProviderSelectionCapabilitiesCapability.EXCLUDING);
                                            }

                                            [LineNumberTable(65)]
                                            public virtual System.Boolean supportsRange()
                                            {
                                                return providerCapabilities.supports(ProviderSelectionCapabilitiesCapability.RANGE);
                                            }

                                            [LineNumberTable(70)]
                                            public virtual System.Boolean supportsPattern()
                                            {
                                                return providerCapabilities.supports(ProviderSelectionCapabilitiesCapability.PATTERN);
                                            }

                                            // NODE covers selecting hierarchy nodes; excluding
                                            // nodes is a separate flag, EXCLUDING_NODES, checked
                                            // by supportsExcludingOfNodes.
                                            [LineNumberTable(93)]
                                            public virtual System.Boolean supportsNodeSelection()
                                            {
                                                return providerCapabilities.supports(ProviderSelectionCapabilitiesCapability.NODE);
                                            }

                                            [LineNumberTable(177)]
                                            public virtual System.Boolean supportsMultipleHierarchies()
                                            {
                                                return providerCapabilities.supports(ProviderSelectionCapabilitiesCapability.MULTIPLE_HIERARCHIES);
                                            }

                                            [LineNumberTable(103)]
                                            public virtual System.Boolean supportsSingleMemberLiterals()
                                            {
                                                return providerCapabilities.supports(ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER_LITERALS);
                                            }

                                            // Distinct from supportsExcluding; this one is also
                                            // left out of ToString.
                                            [LineNumberTable(98)]
                                            public virtual System.Boolean supportsExcludingOfNodes()
                                            {
                                                return providerCapabilities.supports(ProviderSelectionCapabilitiesCapability.EXCLUDING_NODES);
                                            }

                                            // Throws UnsupportedOperationException when attribute
                                            // selection is not supported or the provider returns
                                            // no list. Otherwise the first call builds a locked
                                            // list of consumer attributes, and later calls return
                                            // that same list without asking the provider again.
                                            [LineNumberTable(new byte[] { 61, 107, 171, 140, 107, 140, 102, 171, 113, 135, 101, 63, 3, 200, 172 })]
                                            public virtual IUnmodifiableList getAttributesForSelection()
                                            {
                                                if (!supportsAttributeSelections())
                                                {
                                                    throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
                                                }
                                                else
                                                {
                                                    // The cast holds because supportsAttributeSelections
                                                    // has just confirmed that the accessor is an
                                                    // IAttributeContainer.
                                                    IAttributeContainer filterByAttributes = (IAttributeContainer)memberAccessor;
                                                    if (attributes == null)
                                                    {
                                                        java.util.List providerAttributes = providerCapabilities.getAttributesForSelection();
                                                        // If the provider has no list, nothing is cached, so
                                                        // a later call asks the provider again.
                                                        if (providerAttributes == null)
                                                        {
                                                            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
                                                        }
                                                        else
                                                        {
                                                            // The new list is owned by the session anchor this
                                                            // capabilities object was made with.
                                                            attributes = ModifiableList.createModifiableList(getApplication());
                                                            java.util.Iterator it = providerAttributes.iterator();
                                                            // Each provider attribute is looked up by name in
                                                            // the accessor, so the consumer list keeps the
                                                            // provider's order and has one entry per provider
                                                            // attribute.
                                                            while (it.hasNext())
                                                            {
                                                                ((IModifiableList)attributes).add(filterByAttributes.getAttribute((String)((IProviderAttribute)it.next()).getName()));
                                                            }
                                                            // Locking stops callers from changing the shared
                                                            // cached list, since every caller receives the same
                                                            // instance.
                                                            attributes.setLocked(true);
                                                        }
                                                    }
                                                    return attributes;
                                                }
                                            }

                                            [LineNumberTable(139)]
                                            public virtual System.Boolean supportsExits()
                                            {
                                                return providerCapabilities.supports(ProviderSelectionCapabilitiesCapability.EXIT);
                                            }

                                            [LineNumberTable(new byte[] { 96, 107, 124, 172 })]
                                            public virtual IUnmodifiableList getSupportedLiteralPresentations()
                                            {
                                                // Built once from the provider's presentations and
                                                // then cached, so later changes on the provider side
                                                // are not reflected here.
                                                if (literalPresentations == null)
                                                {
                                                    literalPresentations = ModifiableList.createModifiableList(getApplication(), providerCapabilities.getSupportedLiteralPresentations());
                                                    // Locked for the same reason as the attribute list:
                                                    // the cached instance is shared by all callers.
                                                    literalPresentations.setLocked(true);
                                                }
                                                return literalPresentations;
                                            }

                                            [LineNumberTable(new byte[] { 106, 177, 101, 140, 113, 251, 60, 232, 72 })]
                                            public virtual ISelectionCapabilities getAttributeSelectionCapabilities(dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute)
                                            {
                                                // Unlike getAttributesForSelection, this reads the
                                                // provider list directly, with no support check and
                                                // no caching.
                                                java.util.Iterator it = providerCapabilities.getAttributesForSelection().iterator();
                                                while (it.hasNext())
                                                {
                                                    IProviderAttribute providerAttribute = (IProviderAttribute)it.next();
                                                    // Matching is by reference identity between the
                                                    // consumer attribute's provider object and the
                                                    // provider attribute, and the attribute must be an
                                                    // IAttributeBase for the cast.
                                                    if (((IAttributeBase)attribute).getProviderObject() == providerAttribute)
                                                    {
                                                        // The nested instance uses the attribute as its
                                                        // member accessor, so its own attribute selection
                                                        // support depends on whether that attribute is an
                                                        // IAttributeContainer.
                                                        return new SelectionCapabilities(getApplication(), attribute, providerCapabilities.getAttributeSelectionCapabilities(providerAttribute));
                                                    }
                                                }
                                                // Null when no provider attribute belongs to the
                                                // given consumer attribute.
                                                return null;
                                            }

                                            [NameSig("toString", "()Ljava.lang.String;")]
                                            [LineNumberTable(172)]
                                            public override System.String ToString()
                                            {
                                                // Appends one line per supported feature in a fixed
                                                // order; if only intersect and range are supported,
                                                // the result is "Intersect\nRange\n", and with none
                                                // it is empty. Exits, excluding of nodes and
                                                // flat-mode node variables are not listed.
                                                return new java.lang.StringBuilder(java.lang.String.valueOf(!supportsIntersectSelection() ? "" : "Intersect\n")).append(!supportsUnionSelection() ? "" : "Union\n").append(!supportsMultipleComponents() ? "" : "Multiple\n").append(!supportsSingleMember() ? "" : "Single member\n").append(!supportsInterval() ? "" : "Interval\n").append(!supportsExcluding() ? "" : "Excluding\n").append(!supportsRange() ? "" : "Range\n").append(!supportsPattern() ? "" : "Pattern\n").append(!supportsNodeSelection() ? "" : "Node\n").append(!supportsMultipleHierarchies() ? "" : "Multiple hierarchies\n").append(!supportsAttributeSelections() ? "" : "Attribute selection\n").append(!supportsSingleMemberLiterals() ? "" : "Single member literal\n").ToString();
                                            }

                                            [LineNumberTable(192)]
                                            public virtual System.Boolean supportsHierarchyNodeVariableUsingFlatMode()
                                            {
                                                // Maps to NODE_CAN_BE_USED_FLAT and, like
                                                // supportsExits, does not appear in ToString.
                                                return providerCapabilities.supports(ProviderSelectionCapabilitiesCapability.NODE_CAN_BE_USED_FLAT);
                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }

                }

            }

        }

    }
