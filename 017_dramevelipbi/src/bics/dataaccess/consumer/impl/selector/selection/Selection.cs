/*
 * Wraps a provider selection so the consumer side can read it. It keeps a consumer cartesian
 * product as its root, which mirrors the provider's root component. Events from that root, and
 * optionally from the provider itself, arrive in onEvent. onEvent rebuilds or resynchronizes the
 * root and then re-raises them as a single STATE_CHANGED from this object. Emptiness, "all",
 * cartesian-ness and complex-selection support come straight from the provider. Changeability also
 * depends on a local flag. XML state is written and read through factory-made serializers and
 * parsers and a lazily created helper whose root element is "BICS_VIEW".
 */
using java;
using java.io;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.exceptions;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection;


[Implements(new[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection", "dramevel.ip.bi.base.event.IEventListener", "dramevel.ip.bi.base.service.xml.IStateDomWriter", "dramevel.ip.bi.base.service.xml.IStateDomReader", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess" })]
public class Selection : global::dramevel.ip.bi.@base.@event.EventSource, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection, global::dramevel.ip.bi.@base.@event.IEventSource, global::dramevel.ip.bi.@base.service.xml.IStateSerializer, global::dramevel.ip.bi.@base.service.xml.IStateDomReader, global::dramevel.ip.bi.@base.service.xml.IStateDomWriter, global::dramevel.ip.bi.@base.@event.IEventListener, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess
{
	// Supplies the session anchor, the selection state and the characteristics, and is handed to
	// every cartesian product this class creates.
	protected internal global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase selector;

	// The backing model that isEmpty, isAll, isCartesianProduct and supportsComplexSelections ask.
	// onEvent also compares it by reference against an event's source object.
	protected internal global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection providerSelection;

	// The consumer wrapper around the provider's current root. It is replaced by setRootComponent,
	// either directly or from onEvent when the provider root changes.
	protected internal global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.ICartesianProductBase root;

	// Set to true by the constructor and changed only by setSemanticallyChangeable; isChangeable
	// ANDs it with the provider's own flag.
	private bool semanticallyChangeable;

	// True only while onEvent installs a new root. It keeps events raised during that swap from
	// starting another swap or being re-raised.
	private bool inProviderRootChangeProcessing;

	// Created on the first XML state call and reused by every later one.
	private global::dramevel.ip.bi.@base.service.xml.StateSerializerHelper serializerHelper;

	[LineNumberTable(new byte[]
	{
		159, 127, 131, 104, 103, 135, 145, 102, 114, 113,
		204, 145, 177, 103
	})]
	public Selection(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase selector, global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection providerSelection, bool bottomUpNotification)
	{
		// When bottomUp is true, this object also listens to the provider directly. When it is
		// false, changes reach it only through the root's listeners.
		int bottomUp = bottomUpNotification ? 1 : 0;
		this.selector = selector;
		this.providerSelection = providerSelection;
		// The provider root is cast to a cartesian product unchecked, so any other root type fails
		// here with a cast exception. A null provider root leaves root null, and only
		// getDisplayString, ToString, copyContent and onEvent check for that.
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct iProviderCartesianProduct = (global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct)this.providerSelection.getRootComponent();
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct iProviderCartesianProduct2 = iProviderCartesianProduct;
		if (iProviderCartesianProduct2 != null)
		{
			// Listening for both STATE_CHANGED and list-object state changes on the root lets
			// onEvent see changes made inside the product.
			root = global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.CartesianProduct.createCartesianProduct(this.selector, iProviderCartesianProduct2);
			((global::dramevel.ip.bi.@base.@event.IEventSource)root).registerEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
			((global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList)root).registerListObjectStateChangedListener(this);
		}
		// The provider is registered only when it is an event source, so bottomUpNotification has
		// no effect for any other provider.
		if (bottomUp != 0 && providerSelection is global::dramevel.ip.bi.@base.@event.IEventSource)
		{
			((global::dramevel.ip.bi.@base.@event.IEventSource)providerSelection).registerEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
		}
		semanticallyChangeable = true;
	}

	[LineNumberTable(179)]
	public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ICartesianProduct getCartesianProduct()
	{
		// Returns null when there is no root.
		return (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ICartesianProduct)getRootComponent();
	}

	
	// Changing the flag raises no event; it only affects later isChangeable calls.
	public virtual void setSemanticallyChangeable(bool changeable)
	{
		semanticallyChangeable = changeable;
	}

	
	public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent getRootComponent()
	{
		return root;
	}

	[LineNumberTable(174)]
	public virtual bool isCartesianProduct()
	{
		// Asks the provider, not the consumer root, so the answer can differ from whether root is
		// set.
		return providerSelection.isCartesianProduct();
	}

	[LineNumberTable(new byte[]
	{
		90, 139, 172, 139, 118, 140, 236, 69, 113, 177,
		101, 140, 107, 231, 60, 232, 72, 101, 159, 5
	})]
	public virtual void setRootComponent(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent selectionMember)
	{
		// The old root stops sending list-state changes here before the new member is examined.
		if (root != null)
		{
			((global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList)root).unregisterListObjectStateChangedListener(this);
		}
		if (selectionMember is global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.ICartesianProductBase)
		{
			// The provider root is switched first and the consumer root second, so the two point
			// at the same underlying component afterwards.
			providerSelection.setRootComponent(((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.ICartesianProductBase)selectionMember).getProviderComponent());
			root = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.ICartesianProductBase)selectionMember;
			((global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList)root).registerListObjectStateChangedListener(this);
			// Runs only when the selector reports this object as its selection state. Each
			// characteristic that supports a selection state has getSelectionState called, and the
			// returned value is not used.
			if ((object)selector.getSelectionState() == (object)this)
			{
				global::java.util.Iterator iterator = selector.getCharacteristicsExt().unmodifiableIterator();
				while (iterator.hasNext())
				{
					global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic)iterator.next();
					if (characteristic.supportsSelectionState())
					{
						characteristic.getSelectionState();
					}
				}
			}
		}
		else
		{
			// Any member that is not a cartesian product base ends here. A null member also lands
			// here, but it fails on getType before the exception is built.
			global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
			throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("InvalidSelectionType", new object[] { selectionMember.getType() }));
		}
	}

	[LineNumberTable(new byte[] { 160, 140, 118, 106 })]
	public virtual void writeStateIntoDom(global::dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode, global::java.util.Map restrictions)
	{
		// A new serializer is taken from the factory for the current session anchor on every call.
		global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer iStateDomSerializer = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer)global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer.FACTORY.instantiateObject(getSessionAnchor());
		iStateDomSerializer.serializeSelection(this, domWriter, mode, restrictions);
	}

	[LineNumberTable(94)]
	public override sealed global::dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
	{
		return selector.getSessionAnchor();
	}

	[LineNumberTable(new byte[] { 160, 181, 118, 134 })]
	public virtual string getDisplayString(PresentationType presentationType, bool omitAttributes)
	{
		// Gives "Empty" when there is no root or the provider reports empty. Otherwise the root's
		// own string is used, and presentationType and omitAttributes are not passed on.
		if (getRootComponent() == null || isEmpty())
		{
			return "Empty";
		}
		return getRootComponent().getDisplayString();
	}

	[LineNumberTable(109)]
	public virtual bool isEmpty()
	{
		return providerSelection.isEmpty();
	}

	[LineNumberTable(89)]
	public global::dramevel.ip.bi.@base.service.session.ISessionAnchor getApplication()
	{
		// Returns the same anchor as getSessionAnchor.
		return selector.getSessionAnchor();
	}

	[LineNumberTable(114)]
	public virtual bool isAll()
	{
		return providerSelection.isAll();
	}

	[LineNumberTable(119)]
	public virtual bool isChangeable()
	{
		// Both conditions must hold. For example, a changeable provider after
		// setSemanticallyChangeable(false) gives false.
		if (providerSelection.isChangeable() && semanticallyChangeable)
		{
			return true;
		}
		return false;
	}

	[LineNumberTable(124)]
	public virtual bool supportsComplexSelections()
	{
		return providerSelection.supports(ProviderSelectionCapability.COMPLEX_SELECTION);
	}

	
	public virtual bool isEmptySelection()
	{
		// This class always answers false, whatever isEmpty reports.
		return false;
	}

	[LineNumberTable(new byte[] { 160, 70, 107, 137 })]
	public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ICartesianProduct getCartesianProductShell()
	{
		// Gives null when the provider says the selection is not a cartesian product, even if a
		// root is set.
		if (isCartesianProduct())
		{
			return getCartesianProduct();
		}
		return null;
	}

	[LineNumberTable(new byte[] { 160, 78, 103 })]
	public virtual void setCartesianProduct(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ICartesianProduct cartesianProduct)
	{
		// Goes through setRootComponent, so the same type check and listener changes apply.
		setRootComponent(cartesianProduct);
	}

	[LineNumberTable(new byte[]
	{
		160, 83, 107, 127, 4, 107, 127, 0, 107, 127,
		0, 107, 127, 0, 107, 159, 0
	})]
	public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent createComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType componentType)
	{
		// Only CARTESIAN_PRODUCT is built. A fresh provider component is wrapped and returned
		// without being installed; the caller must pass it to setRootComponent to make it the
		// root. Every other type throws "InvalidSelectionType" with the type as its argument.
		if (componentType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CARTESIAN_PRODUCT)
		{
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct provider = (global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct)providerSelection.createComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CARTESIAN_PRODUCT);
			return global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.CartesianProduct.createCartesianProduct(selector, provider);
		}
		if (componentType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.INTERSECT)
		{
			global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
			throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("InvalidSelectionType", new object[] { componentType }));
		}
		if (componentType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.UNION)
		{
			global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
			throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("InvalidSelectionType", new object[] { componentType }));
		}
		if (componentType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.COMPLEMENT)
		{
			global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
			throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("InvalidSelectionType", new object[] { componentType }));
		}
		if (componentType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.RANGE)
		{
			global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
			throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("InvalidSelectionType", new object[] { componentType }));
		}
		global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
		throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("InvalidSelectionType", new object[] { componentType }));
	}

	[LineNumberTable(new byte[]
	{
		160, 101, 156, 177, 113, 103, 114, 103, 101, 235,
		69, 119, 139
	})]
	public virtual void onEvent(global::dramevel.ip.bi.@base.@event.IEvent @event)
	{
		// For provider events, the provider root is read again. A new wrapper is built when the
		// root is null but the provider now has a root, or when the root's provider component is a
		// different object. Otherwise an existing root is resynchronized. When both are null,
		// nothing happens.
		if (@event.getSourceObject() == (object)providerSelection && !inProviderRootChangeProcessing)
		{
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct iProviderCartesianProduct = (global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct)providerSelection.getRootComponent();
			if (root == null ? iProviderCartesianProduct != null : (object)root.getProviderComponent() != (object)iProviderCartesianProduct)
			{
				// setRootComponent pushes the root back to the provider, which may raise events
				// that re-enter here. The flag keeps those nested events from triggering a second
				// swap or an extra STATE_CHANGED.
				inProviderRootChangeProcessing = true;
				setRootComponent(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.CartesianProduct.createCartesianProduct(selector, iProviderCartesianProduct));
				inProviderRootChangeProcessing = false;
			}
			else if (root != null)
			{
				root.synchronizeFromProvider();
			}
		}
		// Every event not raised by this object, and not arriving during a root swap, becomes one
		// STATE_CHANGED from this object. Events whose source is this object are skipped, so this
		// object's own STATE_CHANGED does not re-trigger it.
		if (@event.getSourceObject() != (object)this && !inProviderRootChangeProcessing)
		{
			raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
		}
	}

	[NameSig("toString", "()Ljava.lang.String;")]
	[LineNumberTable(new byte[] { 160, 123, 107, 142 })]
	public override string ToString()
	{
		global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.ICartesianProductBase iCartesianProductBase = root;
		global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.ICartesianProductBase iCartesianProductBase2 = iCartesianProductBase;
		if (iCartesianProductBase2 != null)
		{
			// Unlike getDisplayString, this does not check isEmpty: an empty provider with a root
			// still gives the root's text.
			return iCartesianProductBase2.ToString();
		}
		return "Empty";
	}

	[LineNumberTable(new byte[] { 160, 131, 105 })]
	public virtual void writeStateIntoDom(global::dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
	{
		// Passing null restrictions leaves the serializer without restrictions.
		writeStateIntoDom(domWriter, mode, (global::java.util.Map)null);
	}

	[LineNumberTable(new byte[]
	{
		159, 77, 67, 118, 98, 127, 1, 102, 130, 106,
		102, 134
	})]
	public virtual bool readStateFromDom(global::dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState)
	{
		// When the reader sits on a "BICS_VIEW" element that has children, parsing starts at its
		// first child and the element is closed with childrenCompleted afterwards. Otherwise
		// parsing starts at the reader's current position.
		int isDefault = defaultState ? 1 : 0;
		global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser iStateDomParser = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser)global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser.FACTORY.instantiateObject(getSessionAnchor());
		int num2 = 0;
		if ("BICS_VIEW".Equals(domReader.getName()) && domReader.hasChildren())
		{
			domReader.firstChild();
			num2 = 1;
		}
		// The parser's result is returned unchanged as the method's result.
		int parsed = iStateDomParser.parseSelection(this, domReader, isDefault != 0) ? 1 : 0;
		if (num2 != 0)
		{
			domReader.childrenCompleted();
		}
		return parsed != 0;
	}

	public virtual object getProviderObject()
	{
		// Hands out the provider selection itself, not a wrapper.
		return providerSelection;
	}

	[LineNumberTable(280)]
	public virtual string getDisplayString()
	{
		// Uses SELECTION presentation with attributes included.
		return getDisplayString(global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.SELECTION, false);
	}

	[LineNumberTable(285)]
	public virtual string getDisplayString(bool omitAttributes)
	{
		int omitAttributes2 = omitAttributes ? 1 : 0;
		return getDisplayString(global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.SELECTION, omitAttributes2 != 0);
	}

	[LineNumberTable(290)]
	public virtual string getDisplayString(PresentationType presentationType)
	{
		return getDisplayString(presentationType, false);
	}

	[LineNumberTable(new byte[] { 160, 189, 107, 180 })]
	public virtual bool copyContent(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection selection)
	{
		// Gives false when there is no root. Otherwise the root copies from the other selection's
		// root, which may itself be null.
		return getRootComponent() != null && getRootComponent().copyContent(selection.getRootComponent());
	}

	[LineNumberTable(new byte[] { 160, 198, 107, 177 })]
	public virtual string getStateXml(long mode)
	{
		if (serializerHelper == null)
		{
			serializerHelper = new global::dramevel.ip.bi.@base.service.xml.StateSerializerHelper(this, "BICS_VIEW");
		}
		return serializerHelper.getStateXml(mode);
	}

	[LineNumberTable(new byte[] { 160, 207, 107, 177, 109 })]
	public virtual void getStateXml(global::java.io.OutputStream outputStream, long mode)
	{
		if (serializerHelper == null)
		{
			serializerHelper = new global::dramevel.ip.bi.@base.service.xml.StateSerializerHelper(this, "BICS_VIEW");
		}
		serializerHelper.getStateXml(outputStream, mode);
	}

	[LineNumberTable(new byte[] { 160, 216, 107, 145 })]
	public virtual global::dramevel.ip.bi.@base.service.xml.IDomReader getStateDomReader(long mode)
	{
		if (serializerHelper == null)
		{
			serializerHelper = new global::dramevel.ip.bi.@base.service.xml.StateSerializerHelper(this, "BICS_VIEW");
		}
		return serializerHelper.getStateDomReader(mode);
	}

	public virtual bool supportsSetState()
	{
		// Always true; state can be set through any of the three setStateByXml overloads.
		return true;
	}

	[LineNumberTable(new byte[] { 160, 229, 107, 177, 108 })]
	public virtual void setStateByXml(string xml)
	{
		if (serializerHelper == null)
		{
			serializerHelper = new global::dramevel.ip.bi.@base.service.xml.StateSerializerHelper(this, "BICS_VIEW");
		}
		serializerHelper.setStateByXml(xml);
	}

	[LineNumberTable(new byte[] { 160, 238, 107, 177, 108 })]
	public virtual void setStateByXml(global::java.io.InputStream inputStream)
	{
		if (serializerHelper == null)
		{
			serializerHelper = new global::dramevel.ip.bi.@base.service.xml.StateSerializerHelper(this, "BICS_VIEW");
		}
		serializerHelper.setStateByXml(inputStream);
	}

	[LineNumberTable(new byte[] { 160, 247, 107, 145, 108 })]
	public virtual void setStateByXml(global::dramevel.ip.bi.@base.service.xml.IDomReader reader)
	{
		if (serializerHelper == null)
		{
			serializerHelper = new global::dramevel.ip.bi.@base.service.xml.StateSerializerHelper(this, "BICS_VIEW");
		}
		serializerHelper.setStateByXml(reader);
	}
}
