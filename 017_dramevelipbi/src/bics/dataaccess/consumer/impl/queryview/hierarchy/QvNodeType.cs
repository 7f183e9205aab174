/*
 * Adapts a hierarchy node type for query views. It wraps a provider node type, reaches its query
 * view through the owning hierarchy, and builds query-view attributes, members and presentation
 * lists. Instances come from createQvNodeType, which gets an object from the session's object
 * factory and then calls setupQvNodeType. Most methods read qvHierarchy, so that setup must run
 * before them. The result-set presentation and attribute lists are built lazily on first request,
 * seeded from the provider when it supports query views, and this object listens to their state
 * changes. A custom-text map lets members be found in TEXT presentation under a replacement text.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy
{
	public class QvNodeType : dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.NodeType, IQvNodeTypeInternal, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.INodeTypeBase, dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoObject, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.application.@base.IObjectExt, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectMemberAccessorBase, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IContextBase, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase, dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNodeType, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvAttributeContainerInternal, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvContextInternal, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeContainerBase, dramevel.ip.bi.@base.application.@base.impl.IDestructible
	{

		// Maps a custom text to the member text it stands for. Only getMember reads it, and only
		// for TEXT lookups. Entries stay until removeCustomTextMapping removes them, and adding
		// the same custom text again replaces its earlier target.
		private readonly java.util.Map/*<java.lang.String, java.lang.String>*/ customTextToRealTextMap;

		// Set by setupQvNodeType and null before that. getSelector, getSelectorBase, getQueryView
		// and getQueryViewBase all dereference it.
		private IQvHierarchyInternal qvHierarchy;

		// Non-null only when the provider node type also implements IProviderQvAttributeContainer.
		// In that case getResultSetAttributes seeds its list from the provider's result-set
		// attributes.
		private dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttributeContainer providerQvAttributeContainer;

		// Built on the first getResultSetPresentations call and reused afterwards, so the listener
		// registrations made there happen once.
		private dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IRequestedObjectsBase resultSetPresentation;

		private dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IRequestedAttributesBase resultSetAttributes;


		// The object factory creates the instance for the hierarchy's session anchor, and setup
		// runs right after. Without that setup call the node type would have no hierarchy and no
		// provider link.
		public static IQvNodeTypeInternal createQvNodeType(IQvHierarchyInternal hierarchy, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType providerNodeType)
		{
			global::dramevel.ip.bi.@base.service.session.ISessionAnchor anchor = hierarchy.getSessionAnchor();
			IQvNodeTypeInternal nodeType = (IQvNodeTypeInternal)global::dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject((global::dramevel.ip.bi.@base.service.session.ISessionAnchor)anchor, ikvm.runtime.Util.getClassFromTypeHandle(typeof(QvNodeType).TypeHandle));
			nodeType.setupQvNodeType(hierarchy, providerNodeType);
			return nodeType;
		}

		public virtual void removeCustomTextMapping(string customText)
		{
			// Removing a custom text that has no mapping leaves the map unchanged.
			customTextToRealTextMap.@remove((object)customText);
		}

		public virtual void addCustomTextMapping(string customText, string originalText)
		{
			// From now on, TEXT lookups for customText search for originalText instead.
			customTextToRealTextMap.put((object)customText, (object)originalText);
		}

		public override dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase getSelector()
		{
			// The selector is the hierarchy's selector base, the same object that getSelectorBase
			// and getQueryView return.
			return qvHierarchy.getSelectorBase();
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList/*<dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation>*/ getResultSetPresentations()
		{
			// Runs only on the first call. Whichever branch builds the list, this node type and
			// the inherited presentation-type binding controller are then registered once for its
			// STATE_CHANGED events.
			if (resultSetPresentation == null)
			{
				global::dramevel.ip.bi.@base.application.IApplicationBase application = (dramevel.ip.bi.@base.application.IApplicationBase) getSelector().getApplication();
				// For a provider with query-view presentation support, no initial selection is
				// given here. A PresentationSynchronizer ties the consumer list to the provider's
				// available and result-set presentations.
				if (providerNodeType is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport)
				{
					dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport providerQvPresentationSupport = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport)providerNodeType;
					resultSetPresentation = new dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects((global::dramevel.ip.bi.@base.application.IApplication)application, getPresentations(), true);
					resultSetPresentation.setSynchronizer(new dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.PresentationSynchronizer((dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IRequestedObjectsBase)resultSetPresentation, providerQvPresentationSupport.getPresentations(), providerQvPresentationSupport.getResultSetPresentations()));
				}
				else if (providerNodeType.haveMembersText())
				{
					// Without that support, the list starts with TEXT when the provider reports
					// member texts.
					resultSetPresentation = dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects.createRequestedObjects(application, this.getPresentations(), true, new java.util.ArrayList/*<dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation>*/((java.util.Collection)java.util.Arrays.asList/*<dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation>*/(new global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[]{
						dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT
					})));
				}
				else
				{
					// Otherwise the list starts with DISPLAY_KEY alone.
					resultSetPresentation = dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects.createRequestedObjects(application, this.getPresentations(), true, new java.util.ArrayList/*<dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation>*/((java.util.Collection)java.util.Arrays.asList/*<dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation>*/(new global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[]{
						dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY
					})));
				}
				((dramevel.ip.bi.@base.@event.IEventSource)resultSetPresentation).registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, (dramevel.ip.bi.@base.@event.IEventListener)this);
				((dramevel.ip.bi.@base.@event.IEventSource)resultSetPresentation).registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, (dramevel.ip.bi.@base.@event.IEventListener)(object)presentationTypeBindingController);
			}
			return (dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList)resultSetPresentation;
		}

		public virtual dramevel.ip.bi.@base.application.@base.IModifiableList getResultSetAttributes()
		{
			// Built once on first use. Both branches register this node type for the list's
			// STATE_CHANGED events.
			if (resultSetAttributes == null)
			{
				// Without a provider attribute container the requested list starts empty; this node
				// type still listens to its state changes.
				if (providerQvAttributeContainer == null)
				{
					resultSetAttributes = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.RequestedAttributes.createRequestedAttributes(getSessionAnchor(), getAttributes(), new java.util.ArrayList/*<dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeBase>*/(0), true);
					((dramevel.ip.bi.@base.@event.IEventSource)resultSetAttributes).registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, (dramevel.ip.bi.@base.@event.IEventListener)this);
				}
				else
				{
					// When the provider is an attribute container, the list starts from the
					// provider's result-set attributes instead of an empty list.
					resultSetAttributes = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.RequestedAttributes.createRequestedAttributes(getSessionAnchor(), getAttributes(), (global::dramevel.ip.bi.@base.application.@base.IModifiableList)providerQvAttributeContainer.getResultSetAttributes(), true);
					((dramevel.ip.bi.@base.@event.IEventSource)resultSetAttributes).registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, (dramevel.ip.bi.@base.@event.IEventListener)this);
				}
			}
			return (dramevel.ip.bi.@base.application.@base.IModifiableList)resultSetAttributes;
		}

		public virtual IQueryViewInternal getQueryView()
		{
			return ((IQvHierarchyInternal)qvHierarchy).getSelectorBase();
		}

		public override dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy getHierarchy()
		{
			// Returns the hierarchy given to setupQvNodeType.
			return qvHierarchy;
		}

		public override dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase getSelectorBase()
		{
			return ((IQvHierarchyInternal)qvHierarchy).getSelectorBase();
		}

		// Explicit IQvContextInternal member. The cast throws InvalidCastException if the selector
		// base is not an IQueryViewInternal.
		dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvContextInternal.getSelectorBase()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal) getSelectorBase();
		}

		// Only the custom-text map is created here. The hierarchy and provider links come later
		// from setupQvNodeType.
		public QvNodeType()
			: base()
		{
			this.customTextToRealTextMap = new java.util.HashMap/*<java.lang.String, java.lang.String>*/();
		}

		public void setupQvNodeType(IQvHierarchyInternal hierarchy, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType providerNodeType)
		{
			// Base setup runs first, so the inherited node-type state exists before the query-view
			// fields are set.
			setupNodeType(hierarchy, providerNodeType);
			qvHierarchy = hierarchy;
			// A provider node type that is also a query-view attribute container is kept under
			// that type for getResultSetAttributes.
			if (providerNodeType is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttributeContainer)
			{
				providerQvAttributeContainer = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttributeContainer)providerNodeType;
			}
		}

		protected internal override dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute createAttribute(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute providerAttribute)
		{
			// Provider attributes with query-view support become QvAttribute objects bound to this
			// node type. All others fall back to the generic Attribute.
			if (providerAttribute is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttribute)
			{
				dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttribute qvAttribute = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttribute)providerAttribute;
				return QvAttribute.createQvAttribute((IQvNodeTypeInternal)this, qvAttribute);
			}
			return dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.Attribute.createAttribute((dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeContainerBase)this, providerAttribute);
		}

		public override global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList/*<dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation>*/ getPresentationsForType(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType type)
		{
			// MEMBER_ACCESS and SELECTION have their own lists. Every other value, including null,
			// gets the result-set presentations.
			if (type == dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS)
			{
				return getMemberAccessPresentations();
			}
			if (type == dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.SELECTION)
			{
				return getSelectionPresentations();
			}
			return getResultSetPresentations();
		}

		protected internal override dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.PresentationAttributeProvider createCustomPresentationProviderAttribute(global::dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IInfoObjectExtension extension, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation customPresentation)
		{
			// The custom presentation's provider is given the application's localization service,
			// reached through the inherited service field.
			return new QvPresentationAttributeProvider(extension, customPresentation, base.service.getApplication().getLocalizationService());
		}

		public override global::dramevel.ip.bi.@base.application.@base.IModifiableList getAttributesForPresentationType(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType type)
		{
			// Same dispatch as getPresentationsForType: any type other than MEMBER_ACCESS or
			// SELECTION, null included, gets the result-set attributes.
			if (type == dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS)
			{
				return getMemberAccessAttributes();
			}
			if (type == dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.SELECTION)
			{
				return getSelectionAttributes();
			}
			return getResultSetAttributes();
		}

		public virtual IQueryViewInternal getQueryViewBase()
		{
			return ((IQvHierarchyInternal)qvHierarchy).getSelectorBase();
		}

		public override void writeStateIntoDom(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
		{
			// Each call instantiates a new serializer for this session and hands it this node
			// type, the writer and the mode.
			dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer serializer = (dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer)dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer.FACTORY.instantiateObject((global::dramevel.ip.bi.@base.service.session.ISessionAnchor)base.getSessionAnchor());
			serializer.serializeQvNodeType((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNodeType)this, domWriter, mode);
		}

		public override global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember createMember(global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember)
		{
			// Structure members become QvStructureNode and every other member becomes a QvNode.
			// Both casts go through object and throw InvalidCastException if the provider member
			// is not an IProviderNode.
			if (providerMember is dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember)
			{
				return new QvStructureNode(qvHierarchy, (global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode)(object)providerMember);
			}
			return new QvNode(qvHierarchy, (global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode)(object)providerMember);
		}

		public override global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMember(string name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			// Only TEXT lookups are translated, and only one step. With "Sum" mapped to "Total",
			// getMember("Sum", TEXT) searches for "Total", while any other presentation searches
			// for "Sum". "Total" is not looked up in the map again.
			if (presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT && customTextToRealTextMap.containsKey((object)name))
			{
				name = (string)customTextToRealTextMap.@get((object)name);
			}
			return base.getMember(name, presentation);
		}

		public override string applyMemberKeyCasing(string keyValue)
		{
			// For a transient hierarchy the key is returned unchanged. With no hierarchy, or a
			// non-transient one, the base casing applies.
			if (((dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.NodeType)this).hierarchy != null && ((dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.NodeType)this).hierarchy.isTransient())
			{
				return keyValue;
			}
			return base.applyMemberKeyCasing(keyValue);
		}

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getQueryView()
		{
			return getQueryView();
		}

		// The cast throws InvalidCastException if the selector is not an IQueryView.
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getSelector()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView) getSelector();
		}

		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
		{
			return getSelector();
		}

		global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IContextBase.getSelectorBase()
		{
			return getSelectorBase();
		}

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNodeType.getHierarchy()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy) getHierarchy();
		}

		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType.getHierarchy()
		{
			return getHierarchy();
		}

		// This explicit IInfoObjectBase member forwards to the class's getMember overload that
		// takes a provider member.
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase.getMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember)
		{
			return getMember(providerMember);
		}
	}
}
