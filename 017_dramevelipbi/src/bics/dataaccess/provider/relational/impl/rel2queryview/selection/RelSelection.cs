/*
 * Keeps a selection as one cartesian product of components and, on request, writes it to a
 * relational selection-support object. The selection listens for STATE_CHANGED on its product; any
 * event it receives marks the provider copy stale and passes STATE_CHANGED on to its own
 * listeners. synchronizeServerState then clears each selectable field on the support object and
 * writes back every component's entries, recording for isEmpty whether some component produced
 * none. The capability passed at construction decides supports and isCartesianProduct. Replacing
 * the product through setCartesianProduct or setRootComponent moves the listener from the old
 * product to the new one.
 */
using System;
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection",
		"dramevel.ip.bi.base.event.IEventListener",
		"dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderServerSynchronizationSupport"
	})]
	public class RelSelection : global::dramevel.ip.bi.@base.@event.EventSource, global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection, global::dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, global::dramevel.ip.bi.@base.@event.IEventListener, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderServerSynchronizationSupport
	{
		// Returned by getSessionAnchor; the constructor also hands it to the first product and to
		// the capability list.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor;
		
		// Target of synchronizeServerState; when null, that method sends nothing.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.ISelectionSupport providerSelectionSupport;
		// Cleared by product events and resetProviderInSynch, and set again by
		// synchronizeServerState, which only does work while it is false. It starts true, so a new
		// selection is not pushed until something changes.
		private bool providerSelectionInSync;
		
		// Checked by supports; the constructor puts at most one capability in it, and callers can
		// add more through getSupportedCapabilities.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final), global::IKVM.Attributes.SignatureAttribute ("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/base/CapabilityBase;>;")]
		private global::java.util.List capabilities;
		// Set by synchronizeServerState when a component for a selectable field yields no entries,
		// and cleared by every event this selection receives; isEmpty returns it.
		private bool hsb;
		// Root of the selection; its components are walked by isAll, synchronizeServerState and
		// getSelectedCharacteristics.
		private global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelCartesianProduct cartesianProduct;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
			11, 104, 103, 108, 103, 103, 108, 102, 173
		})]
		public RelSelection(global::dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor, global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.ISelectionSupport providerSelectionSupport, global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.ProviderSelectionCapability capability) : 
				base()
		{
			this.sessionAnchor = sessionAnchor;
			// The product field is still null here, so setCartesianProduct skips unregistering and
			// only subscribes to the new product.
			this.setCartesianProduct(new global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelCartesianProduct(sessionAnchor));
			this.providerSelectionSupport = providerSelectionSupport;
			this.providerSelectionInSync = true;
			this.capabilities = global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(sessionAnchor);
			// A null capability leaves the list empty, so supports returns false for everything
			// and isCartesianProduct returns true.
			if (capability != null)
			{
				this.capabilities.@add(capability);
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
			104, 139, 145, 140, 113
		})]
		public virtual void setCartesianProduct(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct cartesianProduct)
		{
			// The old product stops notifying this selection before the new one is subscribed, so
			// later changes to a replaced product no longer mark the selection stale.
			if (this.cartesianProduct != null)
			{
				this.cartesianProduct.unregisterEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
			}
			// The argument must be a non-null RelCartesianProduct: another type fails this cast
			// with InvalidCastException, and null fails on the next call.
			this.cartesianProduct = (global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelCartesianProduct) cartesianProduct;
			this.cartesianProduct.registerEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelCartesianProduct getCartesianProduct()
		{
			return this.cartesianProduct;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
			126, 103, 127, 7, 2, 242, 69
		})]
		public virtual bool supports(global::dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability)
		{
			// Linear scan that compares names case-insensitively, so a different instance with the
			// same name still matches: a stored "abc" matches a queried "ABC". With an empty list
			// it returns false without reading the argument.
			for (int index = 0; index < this.getSupportedCapabilities().size(); index++)
			{
				if (global::java.lang.String.instancehelper_equalsIgnoreCase(((global::dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase) this.getSupportedCapabilities().@get(index)).getName(), capability.getName()))
				{
					return true;
				}
			}
			return false;
		}
		
		[global::IKVM.Attributes.SignatureAttribute ("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/base/CapabilityBase;>;")]
		public virtual global::java.util.List getSupportedCapabilities()
		{
			return this.capabilities;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(146)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelCartesianProduct getCartesianProductShell()
		{
			// Delegates to getCartesianProduct, so both return the same product unless a subclass
			// overrides one of them.
			return this.getCartesianProduct();
		}
		
		// Builds a selection with no capabilities, so isCartesianProduct reports true.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
			0, 105
		})]
		public RelSelection(global::dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor, global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.ISelectionSupport providerSelectionSupport) : 
				this(sessionAnchor, providerSelectionSupport, (global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.ProviderSelectionCapability) null)
		{
		}
		
		public override global::dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
		{
			return this.sessionAnchor;
		}
		
		public virtual bool isEmpty()
		{
			// True only after a synchronization found a component with no entries for a selectable
			// field; any later event resets it to false.
			return this.hsb;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(91)]
		public virtual bool isAll()
		{
			// A product with no components restricts nothing, so the selection covers everything.
			if (this.cartesianProduct.getComponents().size() == 0)
			{
				return true;
			}
			return false;
		}
		
		public virtual bool isChangeable()
		{
			return true;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(107)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent getRootComponent()
		{
			return this.getCartesianProduct();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
			65, 107, 108, 101, 139
		})]
		public virtual void setRootComponent(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent component)
		{
			// Only cartesian products can be roots. Any other component, and null (for which the
			// is test fails), throws UnsupportedOperationException. A product that is not a
			// RelCartesianProduct fails the cast in setCartesianProduct.
			if (component is global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct)
			{
				this.setCartesianProduct((global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct) component);
			}
			else
			{
				throw global::java.lang.Throwable.__unmap((global::System.Exception) new global::java.lang.UnsupportedOperationException());
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
			77, 112, 130
		})]
		public virtual bool isCartesianProduct()
		{
			// The COMPLEX_SELECTION capability, matched by name, is what marks the selection as
			// not limited to a cartesian product.
			if (this.supports(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.ProviderSelectionCapability.COMPLEX_SELECTION))
			{
				return false;
			}
			return true;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(168)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent createComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType componentType)
		{
			// Components are not created through this selection; every call throws, whatever type
			// is requested.
			throw global::java.lang.Throwable.__unmap((global::System.Exception) new global::java.lang.UnsupportedOperationException());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
			160, 83, 103, 103, 107
		})]
		public virtual void onEvent(global::dramevel.ip.bi.@base.@event.IEvent @event)
		{
			// The event type is not checked. Flags are updated before STATE_CHANGED is passed on,
			// so a listener that synchronizes from inside the event sees the state as stale and
			// gets a full rebuild.
			this.providerSelectionInSync = false;
			this.hsb = false;
			this.raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
			160, 93, 150, 172, 135, 101, 108, 12, 232, 
			70, 145, 105, 103, 101, 141, 103, 106, 210, 
			108, 103, 133, 109, 121, 133, 113, 238, 46, 
			235, 90, 103, 130
		})]
		public virtual bool synchronizeServerState()
		{
			if (this.providerSelectionSupport != null && !this.providerSelectionInSync)
			{
				global::java.util.List selectableFields = this.providerSelectionSupport.getSelectableFields();
				global::java.util.Iterator iterator = selectableFields.iterator();
				global::dramevel.ip.bi.bics.dataaccess.provider.relational.IField field;
				// Every selectable field is cleared first, so a field whose entries cannot be sent
				// ends up with no selection on the provider.
				while (iterator.hasNext())
				{
					field = (global::dramevel.ip.bi.bics.dataaccess.provider.relational.IField) iterator.next();
					this.providerSelectionSupport.removeSelection(field);
				}
				iterator = this.cartesianProduct.getComponents().iterator();
				// One buffer is cleared and refilled for each component; addSelectionsForProvider
				// fills it and returns the field the entries are set on.
				global::java.util.ArrayList selections = new global::java.util.ArrayList(10);
				// Reset here so the empty flag reflects only this pass.
				this.hsb = false;
				while (iterator.hasNext())
				{
					global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent component = (global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent) iterator.next();
					((global::java.util.List) selections).clear();
					field = component.addSelectionsForProvider(selections);
					// Components that return a null field, or a field that is not selectable, are
					// skipped.
					if (field != null && selectableFields.contains(field))
					{
						// Zero entries mark the whole selection empty. One entry is set directly.
						// Several are set as a list only if the field supports multi-component
						// selection; otherwise the field stays cleared. For example, three entries
						// for a field without that support leave the field with no selection.
						if (((global::java.util.List) selections).size() == 0)
						{
							this.hsb = true;
						}
						else if (((global::java.util.List) selections).size() == 1)
						{
							this.providerSelectionSupport.setSelection(field, (global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.ISelectionComponent) ((global::java.util.List) selections).@get(0));
						}
						else if (this.providerSelectionSupport.supportsMultiComponentSelection(field))
						{
							this.providerSelectionSupport.setSelection(field, (global::java.util.List) selections);
						}
					}
				}
				// Marked in sync even when some fields were skipped, so a repeat call sends
				// nothing until the next event or resetProviderInSynch.
				this.providerSelectionInSync = true;
				return false;
			}
			return false;
		}
		
		public virtual void resetProviderInSynch()
		{
			// Forces the next synchronizeServerState to rebuild the provider selections; unlike
			// onEvent it neither clears the empty flag nor raises an event.
			this.providerSelectionInSync = false;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
			160, 153, 104, 145, 101, 108, 107, 237, 61, 
			232, 70
		})]
		public virtual global::java.util.Collection getSelectedCharacteristics()
		{
			global::java.util.ArrayList characteristics = new global::java.util.ArrayList(10);
			// Collects, in component order, the info object of each component whose isAll is
			// false; a product with no components yields an empty list.
			global::java.util.Iterator iterator = this.cartesianProduct.getComponents().iterator();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent component = (global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent) iterator.next();
				if (!component.isAll())
				{
					((global::java.util.Collection) characteristics).@add(component.getInfoObject());
				}
			}
			return characteristics;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTableAttribute(1), global::IKVM.Attributes.NameSigAttribute("getCartesianProduct", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct;"), global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic), global::System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct __n02f9b142e824a2418c4bdf85()
		{
			// Returns getCartesianProduct under the interface's return type. The explicit
			// IProviderSelection.getCartesianProduct below calls it, so interface callers still
			// reach the virtual method and any override.
			return this.getCartesianProduct();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never), global::IKVM.Attributes.NameSigAttribute("getCartesianProductShell", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct;"), global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic), global::IKVM.Attributes.LineNumberTableAttribute(1)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct __nd79209b1eab3ce4f0881223b()
		{
			// Does the same for getCartesianProductShell, which the explicit interface
			// implementation below calls.
			return this.getCartesianProductShell();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection.getCartesianProduct()
		{
			return this.__n02f9b142e824a2418c4bdf85();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection.getCartesianProductShell()
		{
			return this.__nd79209b1eab3ce4f0881223b();
		}
	}
}
