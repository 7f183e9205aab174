/*
 * Holds a provider selection as a root ProviderCartesianProduct that writes into one RFC table
 * held in state. The selection listens for state changes on its root. It records which
 * non-structure characteristics changed and re-raises STATE_CHANGED to its own listeners unless
 * raising is switched off. Replacing the root moves the shared table to the new root and gives the
 * old root a freshly created table. Factory methods build cartesian products and characteristic
 * ranges; every other component type throws.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using java;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions;
using dramevel.ip.bi.bics.dataaccess.provider.selector;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection
{
	[ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection", "dramevel.ip.bi.base.event.IEventListener" })]
	public class ProviderSelection : EventSource, IProviderSelection, IProviderCapability, IEventListener
	{
		// When false, STATE_CHANGED is not raised; switching it back to true raises one catch-up
		// event.
		private bool raiseEvents;

		// Read by supports and getSupportedCapabilities; nothing in this class adds entries.
		[SignatureAttribute("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/provider/base/CapabilityBase;>;")]
		internal IModifiableListBase capabilities;

		// Fixed at construction and passed to every cartesian product this selection creates.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Selection.SelectionType m_selectionType;

		// RFC table holding the selection; it is handed to whichever root is current, and isAll
		// treats zero rows as no restriction.
		internal IRfcTable state;

		// True means not changeable; isChangeable returns the negation.
		internal bool fix;

		internal ProviderSelectionObject selectionObject;

		internal ProviderCartesianProduct root;

		// Set by onEvent, cleared by notifySelectionStateSynchronization, read by
		// selectionStateSyncForMemberAccessRequired.
		private IProviderInfoObject lastChangedCharacteristic;

		// Becomes true once two different characteristics change between synchronizations.
		private bool moreThanOneCharacteristicChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {159, 122, 99, 232, 35, 231, 94, 113, 103, 103, 103, 103, 127, 4, 108})]
		public ProviderSelection(Selection.SelectionType selectionType, ProviderSelectionObject selectionObject, IRfcTable stateStorage, bool fix)
		{
			int isFix = fix ? 1 : 0;
			this.raiseEvents = true;
			this.capabilities = ModifiableList.createModifiableList(selectionObject.getSessionAnchor());
			this.m_selectionType = selectionType;
			this.state = stateStorage;
			this.fix = isFix != 0;
			this.selectionObject = selectionObject;
			// The root is built on the same state table and fix flag, so root edits land directly
			// in this selection's table.
			this.root = new ProviderCartesianProduct(this.m_selectionType, this.selectionObject, this.state, this.fix);
			// Registering here routes the root's state changes into onEvent.
			this.root.registerListObjectStateChangedListener((IEventListener)this);
		}

		// Creates a new table of the cartesian product structure and starts changeable (fix
		// false).
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {20, 121})]
		public ProviderSelection(Selection.SelectionType selectionType, ProviderSelectionObject selectionObject)
			: this(selectionType, selectionObject, selectionObject.getRfcProxy().createTable("RSBOLAP_SO_TSX_CART_PRODUCT"), false)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {159, 105, 67, 108, 103, 102, 171})]
		public void setRaiseEvents(bool active)
		{
			// Setting the current value again does nothing; only a switch from false to true
			// raises an event.
			if (this.raiseEvents != active)
			{
				this.raiseEvents = active;
				if (active)
				{
					this.raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
				}
			}
		}

		public virtual void setChangeable(bool changeable)
		{
			bool isChangeable = changeable;
			ProviderSelection providerSelection = this;
			int notChangeable;
			if (isChangeable)
			{
				notChangeable = 0;
			}
			else
			{
				notChangeable = 1;
			}
			// Stores the inverse of changeable; the new value is not passed on to the root.
			providerSelection.fix = (notChangeable != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {119, 112, 203, 107, 204, 223, 1, 108, 113, 108, 107, 139})]
		public virtual void setRootComponent(IProviderSelectionComponent component)
		{
			// Only cartesian products can be root, because the root is stored and used as a
			// ProviderCartesianProduct.
			if (component.getType() != Selection.ComponentType.CARTESIAN_PRODUCT)
			{
				throw Throwable.__unmap(new UnsupportedOperationException());
			}
			if (this.root != null)
			{
				// The old root is detached first, then given a fresh table so it no longer writes
				// into this selection's state.
				this.root.unregisterListObjectStateChangedListener((IEventListener)this);
				this.root.setNewStateStorage(this.selectionObject.getRfcProxy().createTable("RSBOLAP_SO_TSX_CART_PRODUCT"));
			}
			this.root = (ProviderCartesianProduct)component;
			// The new root takes over the shared table, so earlier content in its own table is no
			// longer used by this selection.
			this.root.setNewStateStorage(this.state);
			this.root.registerListObjectStateChangedListener((IEventListener)this);
			if (this.raiseEvents)
			{
				this.raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}

		public virtual void notifySelectionStateSynchronization()
		{
			// Call after the selection state has been synchronized, so later checks only see
			// changes made since then.
			this.lastChangedCharacteristic = null;
			this.moreThanOneCharacteristicChanged = false;
		}

		// Example: with no change since sync, the result is false; after only A changed, asking
		// for A gives false and asking for B gives true; after A and then B changed, every
		// characteristic gives true.
		public virtual bool selectionStateSyncForMemberAccessRequired(IProviderCharacteristic characteristic)
		{
			if (this.lastChangedCharacteristic == null)
			{
				return false;
			}
			if (this.moreThanOneCharacteristicChanged)
			{
				return true;
			}
			// Reference comparison, not equals.
			if ((object)this.lastChangedCharacteristic != (object)characteristic)
			{
				return true;
			}
			return false;
		}

		public virtual IRfcTable getRfcSelectionContainer()
		{
			return this.state;
		}

		public virtual ProviderCartesianProduct getRootComponent()
		{
			return this.root;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(204)]
		public virtual ProviderCartesianProduct getCartesianProduct()
		{
			return this.getRootComponent();
		}

		public virtual ProviderSelectionObject getSelector()
		{
			return this.selectionObject;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(212)]
		public virtual ProviderCartesianProduct getCartesianProductShell()
		{
			return this.getCartesianProduct();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(93)]
		public sealed override ISessionAnchor getSessionAnchor()
		{
			return this.selectionObject.getSessionAnchor();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {60, 107, 142})]
		public virtual bool isEmpty()
		{
			// Without a root the selection is reported as not empty.
			return this.root != null && this.root.isEmptySelection();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(121)]
		public virtual bool isAll()
		{
			// The RFC table is read as a java.util.List; zero rows means everything is selected.
			if (((List)this.state).size() == 0)
			{
				return true;
			}
			return false;
		}

		public virtual bool isChangeable()
		{
			if (this.fix)
			{
				return false;
			}
			return true;
		}

		public virtual bool isCartesianProduct()
		{
			// The root is always a cartesian product.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {160, 106, 103})]
		public virtual void setCartesianProduct(IProviderCartesianProduct cartesianProduct)
		{
			this.setRootComponent((IProviderSelectionComponent)cartesianProduct);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {160, 114, 107, 116, 107, 127, 0, 107, 127, 0, 107, 127, 0, 107, 159, 0})]
		public virtual IProviderSelectionComponent createComponent(Selection.ComponentType componentType)
		{
			// The new product gets its own table and is not attached; pass it to setRootComponent
			// to make it the root.
			if (componentType == Selection.ComponentType.CARTESIAN_PRODUCT)
			{
				return new ProviderCartesianProduct(this.m_selectionType, this.getSelector());
			}
			if (componentType == Selection.ComponentType.INTERSECT)
			{
				BicsResourceBwRuntimeException.hst();
				throw Throwable.__unmap(new BicsResourceBwRuntimeException("InvalidSelectionType", new object[]
				{
					componentType
				}));
			}
			if (componentType == Selection.ComponentType.UNION)
			{
				BicsResourceBwRuntimeException.hst();
				throw Throwable.__unmap(new BicsResourceBwRuntimeException("InvalidSelectionType", new object[]
				{
					componentType
				}));
			}
			if (componentType == Selection.ComponentType.COMPLEMENT)
			{
				BicsResourceBwRuntimeException.hst();
				throw Throwable.__unmap(new BicsResourceBwRuntimeException("InvalidSelectionType", new object[]
				{
					componentType
				}));
			}
			if (componentType == Selection.ComponentType.RANGE)
			{
				BicsResourceBwRuntimeException.hst();
				throw Throwable.__unmap(new BicsResourceBwRuntimeException("InvalidSelectionType", new object[]
				{
					componentType
				}));
			}
			// Any other value, including null, ends here.
			BicsResourceBwRuntimeException.hst();
			throw Throwable.__unmap(new BicsResourceBwRuntimeException("InvalidSelectionType", new object[]
			{
				componentType
			}));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {160, 137, 107, 114, 107, 107, 98, 107, 114, 107, 107, 98, 107, 148})]
		public virtual IProviderSelectionComponent createCharacteristicComponent(ProviderCharacteristic characteristic, Selection.ComponentType componentType)
		{
			ProviderRange providerRange;
			// SINGLE_MEMBER becomes an including EQUAL range and INTERVAL an including BETWEEN
			// range; RANGE keeps ProviderRange's own defaults, and every other type throws.
			if (componentType == Selection.ComponentType.SINGLE_MEMBER)
			{
				// The range uses the RFC proxy of the state table, cast to IRfcStructure.
				providerRange = new ProviderRange((ProviderInfoObject)characteristic, ((IRfcStructure)this.state).getRfcProxy());
				providerRange.setOperator(Selection.RangeOperator.EQUAL);
				providerRange.setSign(Selection.RangeSign.INCLUDING);
				return providerRange;
			}
			if (componentType == Selection.ComponentType.INTERVAL)
			{
				providerRange = new ProviderRange((ProviderInfoObject)characteristic, ((IRfcStructure)this.state).getRfcProxy());
				providerRange.setOperator(Selection.RangeOperator.BETWEEN);
				providerRange.setSign(Selection.RangeSign.INCLUDING);
				return providerRange;
			}
			if (componentType == Selection.ComponentType.RANGE)
			{
				return new ProviderRange((ProviderInfoObject)characteristic, ((IRfcStructure)this.state).getRfcProxy());
			}
			BicsResourceBwRuntimeException.hst();
			throw Throwable.__unmap(new BicsResourceBwRuntimeException("InvalidSelectionType", new object[]
			{
				componentType
			}));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(273)]
		public virtual bool supports(CapabilityBase capability)
		{
			// Membership uses the list's contains, so it depends on how CapabilityBase defines
			// equals.
			return ((List)this.capabilities).contains((object)capability);
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/base/CapabilityBase;>;")]
		public virtual List getSupportedCapabilities()
		{
			// Returns the stored list itself, so a caller that changes it also changes what
			// supports reports.
			return (List)this.capabilities;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {160, 184, 107, 166})]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			if (this.root == null)
			{
				// Shown only when no root is set.
				return "Empty";
			}
			return this.root.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 196, 103, 103, 107, 135, 103, 107, 107, 103,
			113, 103, 199, 107, 171
		})]
		public virtual void onEvent(IEvent @event)
		{
			object source = @event.getSourceObject();
			// Events raised by this selection itself are ignored, so its own STATE_CHANGED does
			// not trigger onEvent again.
			if (source != this)
			{
				if (source is IProviderComponent)
				{
					IProviderInfoObject infoObject = ((IProviderComponent)source).getInfoObject();
					// Changes on structures are not tracked; they still cause STATE_CHANGED below.
					if (!(infoObject is IProviderStructure))
					{
						// Example: A then A leaves last as A with the flag false; A then B sets
						// last to B and the flag to true, and the flag stays true until the next
						// synchronization.
						if (this.lastChangedCharacteristic == null)
						{
							this.lastChangedCharacteristic = infoObject;
						}
						else if (this.lastChangedCharacteristic != infoObject)
						{
							this.lastChangedCharacteristic = infoObject;
							this.moreThanOneCharacteristicChanged = true;
						}
					}
				}

				// Forwarded for every foreign source, including sources that are not components.
				if (this.raiseEvents)
				{
					this.raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
				}
			}
		}

		// These explicit interface members return the typed results of the public methods.
		[HideFromJava]
		IProviderSelectionComponent IProviderSelection.getRootComponent()
		{
			return this.getRootComponent();
		}

		[HideFromJava]
		IProviderCartesianProduct IProviderSelection.getCartesianProduct()
		{
			return this.getCartesianProduct();
		}

		[HideFromJava]
		IProviderCartesianProduct IProviderSelection.getCartesianProductShell()
		{
			return this.getCartesianProductShell();
		}
	}
}
