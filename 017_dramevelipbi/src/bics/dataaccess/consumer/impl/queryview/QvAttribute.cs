/*
 * Wraps a provider-side query-view attribute as a consumer attribute and builds member objects,
 * requested-list views and custom text on top of it. createQvAttribute is the entry point: it gets
 * an instance from the object factory for the container's session and then calls setupQvAttribute,
 * which stores the container and provider references that nearly every other method reads.
 * Selector and query-view lookups all go through the stored container. The result-set presentation
 * and attribute lists are built lazily on first request, and this object plus a binding controller
 * are registered on each as STATE_CHANGED listeners. Null-key and empty-key members are cached
 * once per attribute, while other members are created fresh on each call.
 */
#pragma warning disable 1591

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	using Runtime = IKVM.Runtime;

	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvAttributeInternal" })]
	public class QvAttribute : dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.Attribute, IQvAttributeInternal, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute, dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoObject, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttribute, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextSupport, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextModifiable, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextSupportability, IQvContextInternal, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IContextBase, IQvAttributeContainerInternal, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeContainerBase, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeBase, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase, IObjectProviderAccess, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectMemberAccessorBase, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase
	{
		// Provider attribute set by setupQvAttribute and cleared by destroy;
		// getResultSetPresentations checks it for presentation support and for whether its members
		// have text.
		protected internal dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttribute providerQvAttribute;

		

		private IQvAttributeContainerInternal attributeContainer;

		
		// Non-null only when the provider attribute also implements the provider container
		// interface; while it is null, getResultSetAttributes starts from an empty requested list.
		protected internal dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttributeContainer providerQvAttributeContainer;

		
		// Cached result-set presentation list, null until the first getResultSetPresentations call
		// and set back to null by destroy.
		[Signature("Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/base/IRequestedObjectsBase<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		protected internal dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IRequestedObjectsBase resultSetPresentations;

		
		// Cached result-set attribute list, null until the first getResultSetAttributes call and
		// set back to null by destroy.
		protected internal dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IRequestedAttributesBase resultSetAttributes;

		
		// Shared member for NULL_KEY provider members; it is built from whichever provider member
		// arrives first and then reused for later ones.
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember nullMember;
		
		// Shared member for EMPTY_KEY provider members, built and reused the same way as
		// nullMember.
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember emptyMember;
		
		// Null means no override, so getText falls back to the base text; an empty string still
		// counts as an override.
		private string customText;
		#pragma warning disable 1591

		[System.Runtime.CompilerServices.SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		public static void fzp()
		{
		}

		// Factory for a ready-to-use attribute: the object factory builds an instance of
		// QvAttribute's class for the container's session, and setupQvAttribute fills it in before
		// it is returned. A bare constructor call leaves the container and provider fields null,
		// so getSelector and the list getters would throw.
		[LineNumberTable(new byte[]
		{
			23, 140, 123, 136
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public static IQvAttributeInternal createQvAttribute(IQvAttributeContainerInternal qvAttributeContainer, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttribute providerQvAttribute)
		{
			// The session anchor comes from the container's selector, so the container must
			// already be attached to a selector when this runs.
			dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor = qvAttributeContainer.getSelector().getSessionAnchor();
			// The cast throws InvalidCastException if the factory hands back an object that does
			// not implement IQvAttributeInternal.
			IQvAttributeInternal qvAttributeInternal = (IQvAttributeInternal) global::dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(QvAttribute).TypeHandle));
			// Setup has to happen before the object escapes; until it does, every method that goes
			// through attributeContainer throws NullReferenceException.
			qvAttributeInternal.setupQvAttribute(qvAttributeContainer, providerQvAttribute);
			return qvAttributeInternal;
		}

		// Delegates to the container's selector base, so it only works after setupQvAttribute has
		// stored the container.
		[LineNumberTable(242), MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase getSelector()
		{
			return attributeContainer.getSelectorBase();
		}

		// Builds the list once and caches it, in one of three ways. If the provider attribute
		// supports presentations, a RequestedObjects list is kept in step with the provider's own
		// lists by a synchronizer. Otherwise the requested list starts with TEXT when the provider
		// reports member text, or with DISPLAY_KEY when it does not. For example, a provider
		// without presentation support whose haveMembersText returns false yields a list that
		// initially holds DISPLAY_KEY.
		[LineNumberTable(new byte[]
		{
			60, 107, 140, 208, 108, 115, 127, 3, 
			133, 112, 127, 12, 101, 223, 12, 113, 
			182
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList getResultSetPresentations()
		{
			if (resultSetPresentations == null)
			{
				// The application object is needed by both RequestedObjects construction paths
				// below.
				dramevel.ip.bi.@base.application.IApplicationBase application = (dramevel.ip.bi.@base.application.IApplicationBase) getSelector().getApplication();
				if (providerQvAttribute is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport)
				{
					dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport providerQvPresentationSupport = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport) providerQvAttribute;
					resultSetPresentations = new dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects((dramevel.ip.bi.@base.application.IApplication) application, getPresentations(), true);
					// The synchronizer gets the new list together with the provider's available
					// and result-set presentations, so consumer and provider selections are linked
					// from the start.
					resultSetPresentations.setSynchronizer(new dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.PresentationSynchronizer(resultSetPresentations, providerQvPresentationSupport.getPresentations(), providerQvPresentationSupport.getResultSetPresentations()));
				}

				else if (providerQvAttribute.haveMembersText())
                    resultSetPresentations = global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects.createRequestedObjects(application, getPresentations(), true, new global::java.util.ArrayList((global::java.util.Collection) global::java.util.Arrays.asList((object[]) new dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[]
                    {
                        dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT 
                    })));
				else
                    resultSetPresentations = global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects.createRequestedObjects(application, getPresentations(), true, new global::java.util.ArrayList((global::java.util.Collection) global::java.util.Arrays.asList((object[]) new dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[]
                    {
                        dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY
                    })));
				((dramevel.ip.bi.@base.@event.IEventSource) resultSetPresentations).registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
				((dramevel.ip.bi.@base.@event.IEventSource) resultSetPresentations).registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, presentationTypeBindingController);
			}
			// Later calls return the same cached instance, so the two listeners are registered
			// only once per list.
			return resultSetPresentations;
		}

		// Lazily builds the requested result-set attributes from getAttributes(). When the
		// provider attribute is also a container, the initial selection is copied from that
		// container's result-set attributes; both branches register the same two STATE_CHANGED
		// listeners, and later calls return the cached list.
		[LineNumberTable(new byte[]
		{
			88, 139, 107, 126, 101, 127, 4, 113, 
			214
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.application.@base.IModifiableList getResultSetAttributes()
		{
			if (resultSetAttributes == null)
			{
				// Without a provider attribute container, the requested list starts empty. This
				// object and the attribute binding controller still listen for STATE_CHANGED.
				if (providerQvAttributeContainer == null)
				{
					resultSetAttributes = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.RequestedAttributes.createRequestedAttributes(getSessionAnchor(), getAttributes(), new global::java.util.ArrayList(0), true);
					((dramevel.ip.bi.@base.@event.IEventSource) resultSetAttributes).registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
					((dramevel.ip.bi.@base.@event.IEventSource) resultSetAttributes).registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, presentationTypeAttributeBindingController);
				}
				else
				{
					// Seeds the requested list with the attributes the provider container already
					// has in its result set.
					resultSetAttributes = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.RequestedAttributes.createRequestedAttributes(getSessionAnchor(), getAttributes(), providerQvAttributeContainer.getResultSetAttributes(), true);
					((dramevel.ip.bi.@base.@event.IEventSource) resultSetAttributes).registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
					((dramevel.ip.bi.@base.@event.IEventSource) resultSetAttributes).registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, presentationTypeAttributeBindingController);
				}
			}
			return resultSetAttributes;
		}

		// Creates the NULL_KEY member on first use; on later calls the providerMember argument is
		// ignored and the cached member is returned.
		[LineNumberTable(new byte[]
		{
			160, 93, 107, 146
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember getNullMember(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember providerMember)
		{
			if (nullMember == null)
			{
				nullMember = new QvAttributeMemberWithSpecialKey(this, providerMember, dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.NULL_KEY);
			}
			return nullMember;
		}

		// Creates the EMPTY_KEY member on first use; on later calls the providerMember argument is
		// ignored and the cached member is returned.
		[LineNumberTable(new byte[]
		{
			160, 100, 107, 146
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember getEmptyMember(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember providerMember)
		{
			if (emptyMember == null)
			{
				emptyMember = new QvAttributeMemberWithSpecialKey(this, providerMember, dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.EMPTY_KEY);
			}
			return emptyMember;
		}

		// Only null counts as "no custom text"; setCustomText("") makes this return true.
		public virtual bool hasCustomText()
		{
			return this.customText != null;
		}

		// Returns the same object as getQueryViewBase and getSelectorBase, typed as the internal
		// query view.
		[LineNumberTable(237), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IQueryViewInternal getQueryView()
		{
			return this.attributeContainer.getSelectorBase();
		}

		// Nested attributes are created as QvAttribute with this attribute acting as their
		// container. The cast throws InvalidCastException when the provider attribute is not an
		// IProviderQvAttribute.
		[LineNumberTable(100), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute createAttribute(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute providerAttribute)
		{
			return createQvAttribute(this, (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttribute) providerAttribute);
		}

		[LineNumberTable(252), MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase getSelectorBase()
		{
			return this.attributeContainer.getSelectorBase();
		}

		// Serves the IQvContextInternal view by narrowing the base selector to IQueryViewInternal.
		dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvContextInternal.getSelectorBase()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal) getSelectorBase();
		}

		// Leaves every field unset; an instance is usable only after setupQvAttribute, which
		// createQvAttribute calls.
		[LineNumberTable(44), MethodImpl(MethodImplOptions.NoInlining)]
		public QvAttribute() : base()
		{
		}

		// Base attribute setup runs first, then the query-view fields are stored. Any overridden
		// method that the base setup calls would still see attributeContainer and
		// providerQvAttribute unset at that point.
		[LineNumberTable(new byte[]
		{
			33, 104, 103, 135, 107, 140
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public void setupQvAttribute(IQvAttributeContainerInternal qvAttributeContainer, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttribute providerQvAttribute)
		{
			setupAttribute((dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeContainerBase) qvAttributeContainer, (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute) providerQvAttribute);
			this.providerQvAttribute = providerQvAttribute;
			this.attributeContainer = qvAttributeContainer;
			// If the provider attribute is not a container, providerQvAttributeContainer keeps its
			// current value, which is null on a fresh instance.
			if (providerQvAttribute is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttributeContainer)
			{
				this.providerQvAttributeContainer = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttributeContainer) providerQvAttribute;
			}
		}

		// The custom presentation provider is built with the localization of the application
		// reached through the inherited service field.
		[LineNumberTable(105), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.PresentationAttributeProvider createCustomPresentationProviderAttribute(dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IInfoObjectExtension @extension, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation customPresentation)
		{
			return new QvPresentationAttributeProvider(@extension, customPresentation, this.service.getApplication().getLocalization());
		}

		// MEMBER_ACCESS and SELECTION get their dedicated lists. Any other value, including null,
		// falls through to the lazily built result-set presentations.
		[LineNumberTable(new byte[]
		{
			104, 107, 169, 107, 169
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList getPresentationsForType(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType type)
		{
			 if (type == dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS)
			{
				return getMemberAccessPresentations();
			}
			 else
			{
				if (type == dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.SELECTION)
				{
					return getSelectionPresentations();
				}
				return getResultSetPresentations();
			}
		}

		// Same dispatch as getPresentationsForType, but for attribute lists: any type other than
		// MEMBER_ACCESS or SELECTION, null included, maps to the result-set attributes.
		[LineNumberTable(new byte[]
		{
			117, 107, 169, 107, 169
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.@base.application.@base.IModifiableList getAttributesForPresentationType(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType type)
		{
			 if (type == dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS)
			{
				return getMemberAccessAttributes();
			}
			 else
			{
				if (type == dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.SELECTION)
				{
					return getSelectionAttributes();
				}
				return getResultSetAttributes();
			}
		}

		// Runs base cleanup first, then releases the cached requested lists and both provider
		// references. The cached special members and the custom text are left as they are.
		[LineNumberTable(new byte[]
		{
			160, 66, 102, 103, 103, 103, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void destroy()
		{
			base.destroy();
			this.resultSetAttributes = null;
			this.resultSetPresentations = null;
			this.providerQvAttribute = null;
			this.providerQvAttributeContainer = null;
		}

		// A serializer is obtained from IStateDomSerializer.FACTORY for this session on each call,
		// and the attribute's state is written through it with the given mode.
		[LineNumberTable(new byte[]
		{
			160, 75, 118, 105
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void writeStateIntoDom(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
		{
			dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer stateDomSerializer = (dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer) dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer.FACTORY.instantiateObject(getSessionAnchor());
			stateDomSerializer.serializeQvAttribute(this, domWriter, mode);
		}

		// Provider members that report a key type are routed by it: NULL_KEY and EMPTY_KEY map to
		// the shared cached members, and every other key type falls through. Members without
		// key-type support, and those other key types, get a new QvAttributeMember on each call.
		// The casts require the provider member to be an IProviderAttributeMember.
		[LineNumberTable(new byte[]
		{
			160, 81, 107, 108, 107, 111, 107, 175
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember createMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember)
		{
			if (providerMember is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport)
			{
				dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType keyType = ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport) providerMember).getKeyType();
				 if (keyType == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.NULL_KEY)
				{
					return getNullMember((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember) providerMember);
				}
				if (keyType == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.EMPTY_KEY)
				{
					return getEmptyMember((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember) providerMember);
				}
			}
			return new QvAttributeMember(this, (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember) providerMember);
		}

		// Each call wraps the provider literal member in a new QvAttributeLiteralMember bound to
		// this attribute.
		[LineNumberTable(222), MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember createLiteralMember(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember providerLiteralMember)
		{
			return new QvAttributeLiteralMember(this, providerLiteralMember);
		}

		// Each call creates a new QvAttributeMembersExit bound to this attribute.
		[LineNumberTable(227), MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember createMembersExit(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMembersExit providerExit)
		{
			return new QvAttributeMembersExit(this, providerExit);
		}

		// Each call creates a new QvAttributeSingleMemberExit bound to this attribute.
		[LineNumberTable(232), MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember createSingleMemberExit(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSingleMemberExit providerExit)
		{
			return new QvAttributeSingleMemberExit(this, providerExit);
		}

		// Same result as getQueryView; both read the container's selector base.
		[LineNumberTable(247), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IQueryViewInternal getQueryViewBase()
		{
			return this.attributeContainer.getSelectorBase();
		}

		// Custom text, even an empty string, takes precedence over the inherited text.
		[LineNumberTable(257), MethodImpl(MethodImplOptions.NoInlining)]
		public override string getText()
		{
			if (!hasCustomText())
			{
				return base.getText();
			}
			return this.customText;
		}

		// Assigns and raises STATE_CHANGED only when the value actually changes, and returns
		// whether it did. For example: null to "Sales" returns true and fires; "Sales" to "Sales"
		// returns false; "Sales" to null returns true and fires, restoring the base text; null to
		// null returns false. The event is raised after the assignment, so listeners see the new
		// value.
		[LineNumberTable(new byte[]
		{
			160, 148, 127, 14, 103, 107, 130
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool setCustomText(string newCustomText)
		{
			if ((this.customText != null && !(this.customText.Equals(newCustomText))) || (this.customText == null && newCustomText != null))
			{
				this.customText = newCustomText;
				raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
				return true;
			}
			return false;
		}

		// Always reports support, so callers may rely on setCustomText being honoured.
		public virtual bool supportsCustomText()
		{
			return true;
		}
		#pragma warning restore 1591

		// Exposes getQueryView under the public IQueryView return type; the explicit
		// IQvContext.getQueryView below calls this.
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), global::IKVM.Attributes.LineNumberTable(1), global::IKVM.Attributes.NameSig("getQueryView", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;"), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView __n40fb72fefdee8020586f395e()
		{
			return getQueryView();
		}




		// Forwards to createAttribute under the inherited signature, so calls through that
		// signature also produce QvAttribute children.
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), global::IKVM.Attributes.LineNumberTable(1), global::IKVM.Attributes.NameSig("createAttribute", "(Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute;)Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute;"), Modifiers(Modifiers.Protected | Modifiers.Bridge | Modifiers.Synthetic), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute __ndbbdfca820ed1f5126fa1bf3(global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute ipa)
		{
			return createAttribute(ipa);
		}

		// Forwards to getSelectorBase; the explicit IContextBase implementation below is routed
		// through here.
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), global::IKVM.Attributes.LineNumberTable(1), global::IKVM.Attributes.NameSig("getSelectorBase", "()Ldramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase;"), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase __nd16bd3850614b9979d8096c7()
		{
			return getSelectorBase();
		}

		// Calls Attribute.hg once, when this type is first initialized.
		[HideFromJava]
		static QvAttribute()
		{
			dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.Attribute.hg();
		}

		// Explicit interface implementation

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector() { return getSelector(); }

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getQueryView() { return __n40fb72fefdee8020586f395e(); }

		// Narrows the selector to IQueryView; this throws InvalidCastException if the container's
		// selector is not a query view.
		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getSelector() { return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView) getSelector(); }

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IContextBase.getSelectorBase() { return __nd16bd3850614b9979d8096c7(); }

	}
	#pragma warning restore 1591
}
