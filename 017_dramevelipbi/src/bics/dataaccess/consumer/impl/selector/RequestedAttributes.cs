/*
 * Keeps the attributes requested on a selector in one list and their provider attributes in a
 * second list. add, set and remove(Object) first require the attribute to be in the supported
 * attributes. Each change is then mirrored on providerRequestedAttributes through
 * getProviderAttribute, except that on add and set a PresentationAttributeProvider is never put
 * there. Instances come from createRequestedAttributes, which builds the object through
 * ObjectFactoryService and then calls setupRequestedAttributes. The constructor is empty, so setup
 * must run first. Setup can also rebuild the consumer list from an existing provider list by
 * looking up names. destroy drops both references.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
	[global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/bics/dataaccess/base/impl/UniqueModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IAttribute;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/selector/IRequestedAttributesBase;")]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IRequestedAttributesBase" })]
	public class RequestedAttributes : global::dramevel.ip.bi.bics.dataaccess.@base.impl.UniqueModifiableList, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IRequestedAttributesBase, global::dramevel.ip.bi.@base.application.@base.IModifiableListBase, global::dramevel.ip.bi.@base.application.@base.IModifiableList, global::java.util.List, global::java.util.Collection, global::java.lang.Iterable, global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList, global::dramevel.ip.bi.@base.@event.IEventSource, global::dramevel.ip.bi.@base.@event.IEventSourceBase, global::dramevel.ip.bi.@base.@event.IEventListener, global::dramevel.ip.bi.@base.application.@base.impl.IDestructible, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject, global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableListBase, global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList
	{
		
		// The allowed attributes. add, set and remove(Object) test membership with contains, and
		// setup maps provider attribute names back to attributes with get(name).
		private global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList supportedAttributes;
		
		// Only stored by setup and returned by isResultSetChanging. Nothing else in this class
		// reads it.
		private bool resultSetChanging;
		
		// Built in setup as a unique modifiable list and cast to IModifiableList whenever an entry
		// is added or removed.
		private global::dramevel.ip.bi.@base.application.@base.IModifiableListBase providerRequestedAttributes;
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public new virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeBase @set(int index, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute element)
		{
			// An unsupported attribute is refused before either list is touched.
			if (!this.supportedAttributes.contains((object) element))
				throw new global::java.lang.UnsupportedOperationException();
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute providerAttribute = ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeBase) element).getProviderAttribute();
			// The base set returns the attribute previously at the index, or null, which decides
			// whether anything needs removing from the provider list.
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeBase oldAttr = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeBase) base.@set(index, element);
			// Presentation-attribute providers stay out of the provider list entirely.
			if (!(providerAttribute is global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.PresentationAttributeProvider))
			{
				// The old attribute's provider object is removed, and the new provider attribute
				// is then appended rather than placed at index. For example, replacing A with B at
				// index 0 leaves B's provider attribute at the end of the provider list.
				if (oldAttr != null)
				{
					((global::dramevel.ip.bi.@base.application.@base.IModifiableList) this.providerRequestedAttributes).@remove(oldAttr.getProviderObject());
				}
				((global::dramevel.ip.bi.@base.application.@base.IModifiableList) this.providerRequestedAttributes).@add((object) providerAttribute);
			}
			return oldAttr;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public new virtual void @add(int index, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute element)
		{
			if (!this.supportedAttributes.contains((object) element))
				throw new global::java.lang.UnsupportedOperationException();
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute providerAttribute = ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeBase) element).getProviderAttribute();
			// The attribute goes in at index here, but its provider attribute is appended at the
			// end of the provider list, so the two lists are not index-aligned.
			base.@add(index, element);
			if (!(providerAttribute is global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.PresentationAttributeProvider))
			{
				((global::dramevel.ip.bi.@base.application.@base.IModifiableList) this.providerRequestedAttributes).@add((object) providerAttribute);
			}
			return ;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public new virtual bool @add(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute element)
		{
			if (!this.supportedAttributes.contains((object) element))
				throw new global::java.lang.UnsupportedOperationException();
			// added reports only this list's own add. The provider attribute is mirrored whatever
			// its value.
			bool added = base.@add((object) element);
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute providerAttribute = ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeBase) element).getProviderAttribute();
			if (!(providerAttribute is global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.PresentationAttributeProvider))
			{
				((global::dramevel.ip.bi.@base.application.@base.IModifiableList) this.providerRequestedAttributes).@add((object) providerAttribute);
			}
			return added;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public new virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeBase @remove(int index)
		{
			// remove(int) skips the supported check. It removes the attribute first and then drops
			// that attribute's provider object from the provider list.
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeBase oldAttr = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeBase) base.@remove(index);
			((global::dramevel.ip.bi.@base.application.@base.IModifiableList) this.providerRequestedAttributes).@remove(oldAttr.getProviderObject());
			return oldAttr;
		}
		
		// Leaves every field null. setupRequestedAttributes must run before any add, set or
		// remove(Object), since those read supportedAttributes.
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RequestedAttributes()
		{
		}
		
		// Builds an instance through ObjectFactoryService for the session and then runs
		// setupRequestedAttributes on it, in that order.
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IRequestedAttributesBase createRequestedAttributes(global::dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor, global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList supportedAttributes, global::java.util.List providerRequestedAttributes, bool resultSetChanging)
		{
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IRequestedAttributesBase ra = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IRequestedAttributesBase) global::dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.RequestedAttributes).TypeHandle));
			ra.setupRequestedAttributes(sessionAnchor, supportedAttributes, providerRequestedAttributes, resultSetChanging);
			return ra;
		}
		
		// Initialises the base list and stores the flags. It then either starts an empty provider
		// list or builds one from the given provider attributes and fills this list with their
		// supported counterparts.
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setupRequestedAttributes(global::dramevel.ip.bi.@base.service.session.ISessionAnchor application, global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList supportedAttributes, global::java.util.List providerRequestedAttributes, bool resultSetChanging)
		{
			// The base setup receives the given list's size, or 0 when no provider list is passed.
			this.setup(application, (providerRequestedAttributes != null ? providerRequestedAttributes.size() : (int) 0));
			this.supportedAttributes = supportedAttributes;
			this.resultSetChanging = resultSetChanging;
			if (providerRequestedAttributes == null)
			{
				// With no provider list, the provider side starts empty and so does this list.
				this.providerRequestedAttributes = global::dramevel.ip.bi.bics.dataaccess.@base.impl.UniqueModifiableList.createUniqueModifiableList(application, 0);
			}
			else
			{
				this.providerRequestedAttributes = global::dramevel.ip.bi.bics.dataaccess.@base.impl.UniqueModifiableList.createUniqueModifiableList(application, providerRequestedAttributes);
				// The loop walks the list returned by createUniqueModifiableList, not the
				// parameter.
				global::java.util.Iterator iter = ((global::java.util.List) this.providerRequestedAttributes).iterator();
				while (iter.hasNext())
				{
					global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute providerAttribute = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute) iter.next());
					// Each provider attribute is matched to a supported attribute by name.
					global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeBase attr = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeBase) supportedAttributes.@get(providerAttribute.getName());
					// An unmatched name throws a BicsBaseRuntimeException with key 0001. The
					// attributes matched before it stay in this list.
					if (attr == null)
					{
						global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
						throw new global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("0001");
					}
					// base.add is used instead of this class's add, which would append the same
					// provider attribute to the provider list a second time.
					base.@add(attr);
				}
			}
		}
		
		public virtual global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSupportedObjects()
		{
			return this.supportedAttributes;
		}
		
		public virtual bool isResultSetChanging()
		{
			return this.resultSetChanging;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool @remove(object element)
		{
			// An unsupported element throws UnsupportedOperationException rather than returning
			// false.
			if (!this.supportedAttributes.contains(element))
				throw new global::java.lang.UnsupportedOperationException();
			// The provider attribute is removed from the provider list before the base removal,
			// even when the element is not in this list.
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute providerAttribute = ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeBase) element).getProviderAttribute();
			((global::dramevel.ip.bi.@base.application.@base.IModifiableList) this.providerRequestedAttributes).@remove((object) providerAttribute);
			return base.@remove(element);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void clear()
		{
			((global::dramevel.ip.bi.@base.application.@base.IModifiableList) this.providerRequestedAttributes).clear();
			// The provider list is cleared first, and clear applies no supported-attribute check.
			base.clear();
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void destroy()
		{
			// The base teardown runs first, and then both lists are released. Any later add, set
			// or remove(Object) finds supportedAttributes null.
			base.destroy();
			this.supportedAttributes = null;
			this.providerRequestedAttributes = null;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
		public override object @set(int i, object o)
		{
			// The Object-typed set casts the argument to IAttribute and forwards it to the typed
			// set, so calls through List get the same checks and mirroring. A non-IAttribute
			// argument fails at the cast.
			return this.@set(i, (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute) o);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override void @add(int i, object o)
		{
			// Casts and forwards to the typed add(int, IAttribute), so calls made through List
			// also mirror the change on the provider list.
			this.@add(i, (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute) o);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
		public override bool @add(object o)
		{
			// Casts and forwards to the typed add(IAttribute), so the supported check and provider
			// mirroring apply to calls made through List.
			return this.@add((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute) o);
		}
		
		[global::IKVM.Attributes.NameSigAttribute("remove", "(I)Ljava.lang.Object;")]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual object __nc97a3c00eaa05a9894f48124(int i)
		{
			// Index removal through the Object-returning signature is routed to the typed
			// remove(int), so the provider list is updated there too.
			return this.@remove(i);
		}
	}

}
