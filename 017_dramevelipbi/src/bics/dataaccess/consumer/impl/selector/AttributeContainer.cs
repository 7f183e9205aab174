/*
 * Exposes the attributes of a provider-side info object as consumer attributes. getAttributes
 * builds one locked, unique attribute list from the provider attributes the first time it is
 * called. addCustomAttribute reopens that list to append attributes that come from extensions and
 * custom presentations. The member-access and selection lists are built from that list on first
 * request and record which attributes are requested. The container listens for STATE_CHANGED on
 * its attributes and on those lists, and raises every event it receives again as its own
 * STATE_CHANGED. setupAttributeContainer must run first, because it sets the provider container
 * and the presentation-type binding controller that the other methods use.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
	using IRestrictedModifiableList = dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList;
	using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using PresentationType = dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType;
	using UniqueModifiableList = dramevel.ip.bi.bics.dataaccess.@base.impl.UniqueModifiableList;
	using IInfoObjectExtension = dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IInfoObjectExtension;
	using IAttribute = dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute;
	using IAttributeContainer = dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer;
	using IProviderAttribute = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute;
	using IProviderAttributeContainer = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainer;
	using ArrayList = java.util.ArrayList;
	using Collection = java.util.Collection;
	using Iterator = java.util.Iterator;
	using List = java.util.List;

	public abstract class AttributeContainer : InfoObject, IAttributeContainerBase, IAttributeContainer
	{
		// Calling it runs the static initialization of the class first.
		public static void hf()
		{
		}

		/// <summary>
		/// Set only when the provider info object also implements IProviderAttributeContainer.
		/// While it is null, getAttributes returns the shared empty list and the requested lists
		/// start empty.
		/// </summary>
		private IProviderAttributeContainer providerContainer = null;
		protected internal PresentationTypeBindingController presentationTypeAttributeBindingController;
		private IRequestedAttributesBase memberAccessAttributes = null; // IAttributes used for member access, null until initialized
		private dramevel.ip.bi.@base.application.@base.IModifiableListBase supportedAttributes = null; // IAttributes
		private List customPresentationAttributes = null; // the presentation providers (not the attributes!) of the custom presentation attributes that are also remembered in the supported attributes
		private IRequestedAttributesBase selectionAttributes = null; // IAttributes used for selection, null until initialized
		private dramevel.ip.bi.bics.dataaccess.@base.impl.CustomParameterContainer customParamterContainer = null; // can be null

		/// <summary>
		/// One shared instance returned by reference. addCustomAttribute compares against it by
		/// identity to tell that no real attribute list exists yet.
		/// </summary>
		private static readonly dramevel.ip.bi.@base.application.@base.IModifiableListBase EMPTY_UNMODIFIABLE_LIST;

		static AttributeContainer()
		{
			EMPTY_UNMODIFIABLE_LIST = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createEmptyUnmodifiableList();
		}

		public AttributeContainer()
		{
		}

		/// <summary>
		/// Passes the selector as both of its first two arguments to setupInfoObject. The binding
		/// controller is created last, from the fully set-up container.
		/// </summary>
		protected internal void setupAttributeContainer(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject providerInfoObject, ISelectorBase selector)
		{
			setupInfoObject(selector, selector, providerInfoObject);

			if (providerInfoObject is IProviderAttributeContainer)
			{
				this.providerContainer = (IProviderAttributeContainer)providerInfoObject;
			}

			this.presentationTypeAttributeBindingController = new PresentationTypeBindingController((IAttributeContainer)this);
		}

		/// <summary>
		/// Releases the provider and selector references and destroys the member-access and
		/// supported lists before dropping them. The selection list, the custom presentation
		/// providers and the custom parameters are left as they are.
		/// </summary>
		public override void destroy()
		{
			base.destroy();
			this.providerContainer = null;
			this.selector = null;

			if (this.memberAccessAttributes != null)
			{
				this.memberAccessAttributes.destroy();
			}
			this.memberAccessAttributes = null;

			if (this.supportedAttributes != null)
			{
				this.supportedAttributes.destroy();
			}
			this.supportedAttributes = null;
		}

		public virtual void bindAttributePresentationType(PresentationType type, PresentationType otherType)
		{
			presentationTypeAttributeBindingController.bindPresentationType(type, otherType);
		}

		/// <summary>
		/// Both the attributes and the requested lists register this container as a STATE_CHANGED
		/// listener, so their changes come back out as a STATE_CHANGED on the container, with the
		/// original event as payload.
		/// </summary>
		public override void onEvent(dramevel.ip.bi.@base.@event.IEvent @event)
		{
			raiseEvent(EventTypes.STATE_CHANGED, @event);
		}

		protected internal virtual IAttribute createAttribute(IProviderAttribute providerAttribute)
		{
			return Attribute.createAttribute(this, providerAttribute);
		}

		/// <summary>
		/// Caches the list once it has been built. The cases with no provider container, or with a
		/// provider list that is null or empty, return the shared empty list without caching
		/// anything, so later calls ask the provider again.
		/// </summary>
		public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getAttributes()
		{
			if (this.supportedAttributes != null)
			{
				return this.supportedAttributes;
			}

			if (this.providerContainer == null)
			{
				return EMPTY_UNMODIFIABLE_LIST;
			}

			if (this.supportedAttributes == null)
			{
				List supportedProviderAttributes = providerContainer.getAttributes();
				if ((object)supportedProviderAttributes == null || supportedProviderAttributes.size() == 0)
				{
					return EMPTY_UNMODIFIABLE_LIST;
				}

				this.supportedAttributes = UniqueModifiableList.createUniqueModifiableList(this.getSessionAnchor(), supportedProviderAttributes.size());
				// Events stay off while the list fills and are switched back on before it is
				// locked, so adding members raises nothing.
				this.supportedAttributes.setRaiseEvents(false); // avoid raising events when adding the member and keeping the container locked
				if (supportedProviderAttributes.size() > 0)
				{
					Iterator it = supportedProviderAttributes.iterator();
					while (it.hasNext())
					{
						IAttribute member = createAttribute((IProviderAttribute)it.next());
						// Each attribute reports its state changes to this container, which passes
						// them on through onEvent.
						member.registerEventListener(EventTypes.STATE_CHANGED, this);
						((dramevel.ip.bi.@base.application.@base.IModifiableList)this.supportedAttributes).add(member);
					}
				}
				this.supportedAttributes.setRaiseEvents(true);
				// The list is locked before the selector prepares it for exits, so nothing can be
				// added during or after that step except through addCustomAttribute.
				this.supportedAttributes.setLocked(true);
				selector.prepareInfoObjectsForExits(this.supportedAttributes);
			}
			return this.supportedAttributes;
		}

		protected internal virtual PresentationAttributeProvider createCustomPresentationProviderAttribute(IInfoObjectExtension extension, Presentation customPresentation)
		{
			return new PresentationAttributeProvider(extension, customPresentation, this.service.getApplication().getLocalizationService());
		}

		/// <summary>
		/// If no real list exists yet (the shared empty list came back), this starts a fresh unique
		/// list with capacity 0. Otherwise it unlocks the cached list, appends the new attribute
		/// with events off, then turns events back on and locks the list again. The provider, not
		/// the attribute, is remembered so that prepareMembersForMemberAccess can find it. The
		/// method returns true in every case.
		/// </summary>
		protected internal override bool addCustomAttribute(IInfoObjectExtension extension, Presentation customPresentation)
		{
			if (this.getAttributes() == EMPTY_UNMODIFIABLE_LIST)
			{
				this.supportedAttributes = UniqueModifiableList.createUniqueModifiableList(this.getSessionAnchor(), 0);
			}
			this.supportedAttributes.setLocked(false);
			this.supportedAttributes.setRaiseEvents(false); // avoid raising events when adding the member

			if (this.customPresentationAttributes == null)
			{
				this.customPresentationAttributes = new ArrayList(5);
			}
			PresentationAttributeProvider customPresentationProviderAttribute = this.createCustomPresentationProviderAttribute(extension, customPresentation);
			IAttribute customPresentationAttribute = this.createAttribute(customPresentationProviderAttribute);

			this.customPresentationAttributes.add(customPresentationProviderAttribute);
			((dramevel.ip.bi.@base.application.@base.IModifiableList)this.supportedAttributes).add(customPresentationAttribute);
			this.supportedAttributes.setRaiseEvents(true);
			this.supportedAttributes.setLocked(true);
			return true;
		}

		/// <summary>
		/// Each member-access attribute whose provider object is one of the custom presentation
		/// providers fills the given members through that provider. The base preparation runs
		/// afterwards in every case.
		/// </summary>
		protected internal override void prepareMembersForMemberAccess(Collection members)
		{
			if (customPresentationAttributes != null)
			{
				IRestrictedModifiableList memberAccessAttributes = this.getMemberAccessAttributes();
				for (int i = 0, count = memberAccessAttributes.size(); i < count; i++)
				{
					IAttributeBase attribute = (IAttributeBase)memberAccessAttributes.get(i);
					if (customPresentationAttributes.contains(attribute.getProviderObject()))
					{
						PresentationAttributeProvider customPresentationProviderAttribute = (PresentationAttributeProvider)attribute.getProviderAttribute();
						customPresentationProviderAttribute.prepareMembersForMemberAccess(members);
					}
				}
			}
			base.prepareMembersForMemberAccess(members);
		}

		/// <summary>
		/// Built once from the current supported attributes. With a provider container, the
		/// requested selection starts from the provider's member-access attributes, and the binding
		/// controller also listens. Without one, it starts from an empty list and only this
		/// container listens.
		/// </summary>
		public virtual IRestrictedModifiableList getMemberAccessAttributes()
		{
			if (memberAccessAttributes == null)
			{
				if (this.providerContainer != null)
				{
					memberAccessAttributes = RequestedAttributes.createRequestedAttributes(this.getSessionAnchor(), this.getAttributes(), providerContainer.getMemberAccessAttributes(), false);
					memberAccessAttributes.registerEventListener(EventTypes.STATE_CHANGED, this);
					memberAccessAttributes.registerEventListener(EventTypes.STATE_CHANGED, presentationTypeAttributeBindingController);
				}
				else
				{
					memberAccessAttributes = RequestedAttributes.createRequestedAttributes(this.getSessionAnchor(), this.getAttributes(), new ArrayList(), false);
					memberAccessAttributes.registerEventListener(EventTypes.STATE_CHANGED, this);
				}

				// Stores each attribute's starting index. For example, the third attribute in the
				// list gets position 2.
				for (int i = 0; i < memberAccessAttributes.size(); i++)
				{
					IAttribute attr = (IAttribute)memberAccessAttributes.get(i);
					((IAttributeBase)attr).setOriginalMemberAccessPosition(i);
				}
			}

			return memberAccessAttributes;
		}

		/// <summary>
		/// Like getMemberAccessAttributes, but in the provider case null is passed as the initial
		/// requested list instead of a provider list. The no-provider case passes an empty list.
		/// </summary>
		public virtual IRestrictedModifiableList getSelectionAttributes()
		{
			if (selectionAttributes == null)
			{
				if (this.providerContainer != null)
				{
					selectionAttributes = RequestedAttributes.createRequestedAttributes(this.getSessionAnchor(), this.getAttributes(), null, false);
					selectionAttributes.registerEventListener(EventTypes.STATE_CHANGED, this);
					selectionAttributes.registerEventListener(EventTypes.STATE_CHANGED, presentationTypeAttributeBindingController);
				}
				else
				{
					selectionAttributes = RequestedAttributes.createRequestedAttributes(this.getSessionAnchor(), this.getAttributes(), new ArrayList(), false);
					selectionAttributes.registerEventListener(EventTypes.STATE_CHANGED, this);
				}
			}
			return selectionAttributes;
		}

		public virtual PresentationType getAttributePresentationTypeBinding(PresentationType type)
		{
			return presentationTypeAttributeBindingController.getPresentationTypeBinding(type);
		}

		/// <summary>
		/// Follows the binding chain recursively. Two identical references, including two nulls,
		/// count as bound; a single null does not. Otherwise the first type's binding is followed
		/// first, and the second type's binding only when the first has none. Example: with A bound
		/// to B and B bound to C, the call for (A, C) becomes (B, C) and then (C, C), which is
		/// true.
		/// </summary>
		public virtual bool areAttributePresentationTypesBound(PresentationType type, PresentationType otherType)
		{
			if ((object)type == (object)otherType)
			{
				return true;
			}
			if ((object)type == null || (object)otherType == null)
			{
				return false;
			}
			if ((object)getAttributePresentationTypeBinding(type) != null)
			{
				return areAttributePresentationTypesBound(getAttributePresentationTypeBinding(type), otherType);
			}
			else if ((object)getAttributePresentationTypeBinding(otherType) != null)
			{
				return areAttributePresentationTypesBound(type, getAttributePresentationTypeBinding(otherType));
			}
			return false;

		} // areAttributePresentationTypesBound

		public virtual dramevel.ip.bi.@base.application.@base.IModifiableList getAttributesForPresentationType(PresentationType type)
		{
			// SELECTION returns the selection list. Every other value, null included, returns the
			// member-access list.
			if ((object)PresentationType.SELECTION == (object)type)
			{
				return getSelectionAttributes();
			}
			return getMemberAccessAttributes();
		}

		/// <summary>
		/// Looks the name up in the supported list, so the first call builds that list.
		/// </summary>
		public virtual IAttribute getAttribute(string name)
		{
			return (IAttribute)getAttributes().get(name);
		}

		public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMdAttributes()
		{
			return getAttributes();
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttribute getMdAttribute(string name)
		{
			// The cast requires every supported attribute to also implement IMdAttribute.
			return (dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttribute)getAttributes().get(name);
		}

		protected internal override IAttributeContainer getMemberAccessorAttributeContainer()
		{
			return this;
		}

		public override dramevel.ip.bi.@base.parameter.IParameterList getCustomParameters(string @namespace)
		{
			// Without a container, each call returns a new parameter list.
			if (customParamterContainer == null)
			{
				return dramevel.ip.bi.@base.parameter.ParameterFactory.createParameterList();
			}
			return customParamterContainer.getCustomParameters(@namespace);
		}

		public override string[] getCustomParameterNamespaces()
		{
			if (customParamterContainer == null)
			{
				return new string[0];
			}
			return customParamterContainer.getCustomParameterNamespaces();
		}

		public override dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase getCustomParameterContainer()
		{
			return customParamterContainer;
		}

		public override java.util.Map getCustomParameters()
		{
			// This overload returns null, not an empty map, when no custom parameters were ever
			// set.
			if (customParamterContainer == null)
			{
				return null;
			}
			return customParamterContainer.getCustomParameters();
		}

		/// <summary>
		/// Creates the container on the first call. It stores the result of parameterList.copy(),
		/// so a null parameterList throws. It then raises CUSTOM_PARAMETERS_CHANGED with this
		/// container as payload.
		/// </summary>
		public override void setCustomParameters(string @namespace, dramevel.ip.bi.@base.parameter.IParameterList parameterList)
		{
			if (customParamterContainer == null)
			{
				customParamterContainer = new dramevel.ip.bi.bics.dataaccess.@base.impl.CustomParameterContainer();
			}
			this.customParamterContainer.setCustomParameters(@namespace, parameterList.copy());
			raiseEvent(EventTypes.CUSTOM_PARAMETERS_CHANGED, this);
		}

		public override ISelectorBase getSelector()
		{
			return this.selector;
		}
	}
}
