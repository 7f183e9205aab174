/*
 * Wraps one INACartesianProduct as the root of a provider selection. Reading and writing JSON go
 * through the root under an "Operator" key, emptiness questions are answered by it, and its state
 * changes are passed on to this object's listeners as STATE_CHANGED events. The constructor builds
 * the root and subscribes to it; setRootComponent and setCartesianProduct swap the root and move
 * that subscription with it. Only the cartesian-product component type can be created, and no
 * capabilities are reported.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection
{
	using System.Runtime.CompilerServices;

	[IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection", "dramevel.ip.bi.base.event.IEventListener" })]
	public class INASelection : dramevel.ip.bi.@base.@event.EventSource, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, dramevel.ip.bi.@base.@event.IEventListener
	{
		// Builds the root from the session anchor and the query view and subscribes to it at once,
		// so root state changes are forwarded from the start.
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 135, 131, 104, 103, 109, 108, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public INASelection(dramevel.ip.bi.@base.service.session.ISessionAnchor application, INAQueryView selector, bool isChangeable)
		{
			this.application = application;
			root = new INACartesianProduct(application, selector);
			root.registerListObjectStateChangedListener(this);
			changeable = isChangeable;
		}
		
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 86, 112, 153 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool parseJson(dramevel.ip.bi.bics.json.api.IJsonObject selection)
		{
			// Without an "Operator" key the root is left untouched and false is returned.
			// Otherwise the result is whatever the root's own parsing reports.
			return selection.has("Operator") && root.parseJson(selection.getJSONObject("Operator"));
		}
		
		public virtual INACartesianProduct getCartesianProduct()
		{
			return root;
		}
		
		[IKVM.Attributes.LineNumberTableAttribute((ushort)82)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isEmpty()
		{
			return root.isEmptySelection();
		}
		
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 111, 99, 102, 102, 107, 110, 141, 109 })]
		[IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAInfoObject;" +
			">;Z)Lcom/sap/ip/bi/bics/json/api/IJsonObject;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.json.api.IJsonObject getJSONObject(java.util.List characteristics, bool selectHierachyNodeChildren)
		{
			dramevel.ip.bi.bics.json.api.IJsonObject result = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
			dramevel.ip.bi.bics.json.api.IJsonObject selection = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
			// With a null root the output is still {"Selection": {}}, so the "Selection" key is
			// always present. With a root it is {"Selection": {"Operator": ...}}, and the inner
			// object has the shape parseJson reads.
			if ((object)root != null) {
				dramevel.ip.bi.bics.json.api.IJsonObject operatorObject = root.getJSONObject(characteristics, selectHierachyNodeChildren);
				selection.put("Operator", operatorObject);
			}
			
			result.put("Selection", selection);
			return result;
		}
		
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent getRootComponent()
		{
			return root;
		}
		
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 41, 107, 143 })]
		[IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAInfoObject;" +
			">;)Z")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isEmpty(java.util.List characteristics)
		{
			// A null root counts as empty for any list of characteristics. Otherwise the root
			// decides for just those characteristics.
			return (object)root == null || root.isEmptySelection(characteristics);
		}
		
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 54, 108 })]
		public virtual void setRootComponent(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent component)
		{
			// The cast throws InvalidCastException for any component that is not an
			// INACartesianProduct. The listener registration moves from the old root to the new
			// one, so onEvent receives the new root's state changes.
			INACartesianProduct newRoot = (INACartesianProduct)component;
			// Passing the current root again returns early, so the listener is not registered
			// twice. A null component is accepted and leaves the selection with no root and no
			// subscription.
			if (newRoot == root)
			{
				return;
			}
			if (root != null)
			{
				root.unregisterListObjectStateChangedListener(this);
			}
			root = newRoot;
			if (root != null)
			{
				root.registerListObjectStateChangedListener(this);
			}
		}
		
		public override dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
		{
			return application;
		}
		
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 186, 107, 142 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent createComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType componentType)
		{

            // Types are compared by reference. Only the cartesian product is supported; any other
            // type throws IllegalArgumentException naming that type.
            if ((object)componentType == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CARTESIAN_PRODUCT)
            {
                // The new product gets only the session anchor, not a query view. It is neither
                // made the root nor listened to until it is passed to setRootComponent or
                // setCartesianProduct.
                return new INACartesianProduct(application);
            }
            else
            {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException(new java.lang.StringBuilder("Illegal ComponentType ").append(componentType.getName()).ToString()));
            }
		}
		
		[IKVM.Attributes.LineNumberTableAttribute((ushort)57)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct getCartesianProductShell()
		{
			return getCartesianProduct();
		}
		
		public virtual bool isAll()
		{
			return false;
		}
		
		public virtual bool isCartesianProduct()
		{
			return true;
		}
		
		public virtual bool isChangeable()
		{
			return changeable;
		}
		
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 49, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setCartesianProduct(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct cartesianProduct)
		{
			// Goes through setRootComponent so the listener moves with the product. The same cast
			// applies, so the argument must be an INACartesianProduct.
			setRootComponent(cartesianProduct);
		}
		
		[IKVM.Attributes.LineNumberTableAttribute((ushort)109)]
		[IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/base/CapabilityBase;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getSupportedCapabilities()
		{
			// No capabilities are offered: this list is empty and supports returns false for every
			// capability.
			return java.util.Collections.emptyList();
		}
		
		public virtual bool supports(dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability)
		{
			return false;
		}
		
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 94, 103, 103, 139 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void onEvent(dramevel.ip.bi.@base.@event.IEvent @event)
		{
			object source = @event.getSourceObject();
			// Events whose source is this object are dropped, so a STATE_CHANGED raised here and
			// delivered back to this listener is not raised again. Every other event, such as one
			// from the root, is re-raised as STATE_CHANGED.
			if (source != (object)this)
			{
				raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}
		
		[IKVM.Attributes.HideFromJavaAttribute]
		dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection.getCartesianProduct()
		{
			return getCartesianProduct();
		}
		
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		dramevel.ip.bi.@base.service.session.ISessionAnchor application;
	
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		bool changeable;
	
		// Internal, so code in the same assembly can assign it directly. Only setRootComponent,
		// however, moves the state-change subscription along with it.
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INACartesianProduct root;
	}
}
