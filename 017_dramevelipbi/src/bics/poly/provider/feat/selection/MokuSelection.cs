/*
 * Holds a provider selection whose root is a cartesian product and relays change notices from that
 * root. The selection registers itself as a state-change listener on its root, both in the
 * constructor and whenever setRootComponent swaps the root, and onEvent re-raises those notices as
 * its own STATE_CHANGED event. The session anchor given to the constructor is passed to the
 * initial root and to each product made by createComponent. The hidden bridge methods and explicit
 * interface members route interface calls to the public methods that return the concrete
 * MokuCartesianProduct type.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.feat.selection
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection", "dramevel.ip.bi.base.event.IEventListener" })]
	public class MokuSelection : EventSource, IProviderSelection, IProviderCapability, IEventListener
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ISessionAnchor sessionAnchor;

		internal MokuCartesianProduct root;

		// Set once in the constructor and only reported by isChangeable; no method of this class
		// reads it before changing the root.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool changeable;

		public virtual MokuCartesianProduct getCartesianProduct()
		{
			return root;
		}

		[LineNumberTable(new byte[] { 159, 136, 99, 104, 103, 113, 108, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuSelection(ISessionAnchor sessionAnchor, bool isChangeable)
		{
			this.sessionAnchor = sessionAnchor;
			root = new MokuCartesianProduct(this.sessionAnchor);
			root.registerListObjectStateChangedListener(this);
			changeable = isChangeable;
		}

		[LineNumberTable(new byte[] { 14, 108 })]
		public virtual void setRootComponent(IProviderSelectionComponent component)
		{
			// Replacing the root moves this selection's listener registration from the old root to
			// the new component, so its changes are forwarded. The cast throws if the component is
			// not a MokuCartesianProduct.
			MokuCartesianProduct newRoot = (MokuCartesianProduct)component;
			// Reassigning the current root returns early, so the listener is not registered twice
			// on the same object.
			if (newRoot == root)
			{
				return;
			}
			if (root != null)
			{
				root.unregisterListObjectStateChangedListener(this);
			}
			root = newRoot;
			// A null component leaves root null with no listener registered.
			if (root != null)
			{
				root.registerListObjectStateChangedListener(this);
			}
		}

		public virtual MokuCartesianProduct getRootComponent()
		{
			return root;
		}

		[LineNumberTable(new byte[] { 39, 107, 142 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MokuCartesianProduct createComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType componentType)
		{
			// Only CARTESIAN_PRODUCT is accepted; any other type throws IllegalArgumentException
			// with the type's name. The new product is neither the root nor listened to until it
			// is passed to setRootComponent or setCartesianProduct.
			if (componentType == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CARTESIAN_PRODUCT)
			{
				return new MokuCartesianProduct(sessionAnchor);
			}
			throw Throwable.__unmap(new IllegalArgumentException(new StringBuilder().append("Illegal ComponentType ").append(componentType.getName()).ToString()));
		}

		[LineNumberTable(79)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MokuCartesianProduct getCartesianProductShell()
		{
			// There is no separate shell object: the shell and the cartesian product are both the
			// current root.
			return getCartesianProduct();
		}

		// The selection reports no capabilities: supports is always false and the supported list
		// is empty.
		public virtual bool supports(CapabilityBase capability)
		{
			return false;
		}

		[LineNumberTable(39)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getSupportedCapabilities()
		{
			return Collections.emptyList();
		}

		[LineNumberTable(44)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isEmpty()
		{
			// True when the root has no components; this dereferences root, so a root must be set.
			return root.getComponents().isEmpty();
		}

		public virtual bool isAll()
		{
			return false;
		}

		public virtual bool isChangeable()
		{
			return changeable;
		}

		public virtual bool isCartesianProduct()
		{
			return true;
		}

		[LineNumberTable(new byte[] { 34, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setCartesianProduct(IProviderCartesianProduct cartesianProduct)
		{
			setRootComponent(cartesianProduct);
		}

		public override ISessionAnchor getSessionAnchor()
		{
			return sessionAnchor;
		}

		[LineNumberTable(new byte[] { 52, 103, 103, 139 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void onEvent(IEvent @event)
		{
			object sourceObject = @event.getSourceObject();
			// An event whose source is this selection is not raised again, so only notices from
			// other sources, such as the root, are passed on to this selection's listeners.
			if (sourceObject != this)
			{
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		[NameSig("getCartesianProduct", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		public virtual IProviderCartesianProduct __n02f9b142e824a2418c4bdf85()
		{
			return getCartesianProduct();
		}

		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("getRootComponent", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		public virtual IProviderSelectionComponent __n4495dd1765af049c8a0e0aea()
		{
			return getRootComponent();
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[NameSig("createComponent", "(Ldramevel.ip.bi.bics.dataaccess.base.constants.Selection$ComponentType;)Ldramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent;")]
		public virtual IProviderSelectionComponent __n7f5e17143c668db5b9493968(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType sct)
		{
			return createComponent(sct);
		}

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[NameSig("getCartesianProductShell", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IProviderCartesianProduct __nd79209b1eab3ce4f0881223b()
		{
			return getCartesianProductShell();
		}

		[HideFromJava]
		IProviderSelectionComponent IProviderSelection.getRootComponent()
		{
			// These go through virtual bridge methods to the public getters, so a subclass
			// override of a public method also applies to calls made through IProviderSelection.
			return __n4495dd1765af049c8a0e0aea();
		}

		[HideFromJava]
		IProviderCartesianProduct IProviderSelection.getCartesianProduct()
		{
			return __n02f9b142e824a2418c4bdf85();
		}

		[HideFromJava]
		IProviderCartesianProduct IProviderSelection.getCartesianProductShell()
		{
			return __nd79209b1eab3ce4f0881223b();
		}

		[HideFromJava]
		IProviderSelectionComponent IProviderSelection.createComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType componentType)
		{
			return __n7f5e17143c668db5b9493968(componentType);
		}
	}
}
