/*
 * Keeps a consumer-side list of component lists in step with a provider cartesian product's
 * component list. Instances come from createCartesianProduct, which calls setupCartesianProduct;
 * until then the selector and provider are null. The list is filled lazily from the provider
 * components on the first size, getComponents or getMemberSelection call, and
 * synchronizeFromProvider rebuilds it. Every add, set, remove and clear changes the provider list
 * and this list at the same position, so both keep the same order. Entries are keyed by
 * info-object name: adding a component whose name is already present first removes the old entry.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection
{
    using dramevel.ip.bi.bics.dataaccess.consumer;
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
    using dramevel.ip.bi.bics.dataaccess.provider.selector;
    using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
    using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
    using dramevel.ip.bi.@base.@event;
    using dramevel.ip.bi.@base.application.@base;
    using dramevel.ip.bi.@base.application.@base.impl;
    using dramevel.ip.bi.@base.service.objectfactory;
    using dramevel.ip.bi.@base.service.session;
    using dramevel.ip.bi.@base.service.xml;
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
    using dramevel.ip.bi.util.builder.bi;
    using ikvm.runtime;
    using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;

    public class CartesianProduct : ModifiableList, ICartesianProductBase
    {
        /// <summary>
        /// True once the lazy build from the provider has run; synchronizeFromProvider resets it to
        /// force a rebuild.
        /// </summary>
        protected internal bool setupComponents;
        private ISelectorBase selector;
        private IProviderCartesianProduct providerCartesianProduct;
        /// <summary>
        /// List taken from the provider during the lazy build; the mutators fetch getComponents()
        /// again instead of using this field.
        /// </summary>
        private java.util.List providerComponents;

        private void setup()
        {
            if (!this.setupComponents)
            {
                // Events are switched off while the existing provider lists are wrapped, so
                // filling the list does not report changes. Afterwards the previous setting is
                // restored rather than forced on.
                bool raiseEvents = this.getRaiseEvents();
                this.setRaiseEvents(false);
                this.providerComponents = this.providerCartesianProduct.getComponents();
                int count = this.providerComponents.size();
                for (int index = 0; index < count; index++)
                {
                    IProviderComponentList list = (IProviderComponentList) this.providerComponents.get(index);
                    // The consumer characteristic is found by the provider info object's name, so
                    // the wrapping depends on those names matching.
                    ICharacteristicBase infoObject = this.selector.getCharacteristicBase(list.getInfoObject().getName());
                    IComponentListBase @base = ComponentList.createObject(this.getSessionAnchor(), infoObject, list);
                    // base.add adds only to this list. The overridden add would also append the
                    // provider list again to the provider components, which already hold it.
                    base.add(@base);
                }
                this.setupComponents = true;
                this.setRaiseEvents(raiseEvents);
            }
        }

        /// <summary>
        /// Triggers the lazy build, so every count-based loop in this class sees the provider's
        /// content.
        /// </summary>
        public override int size()
        {
            this.setup();
            return base.size();
        }

        /// <summary>
        /// Only component lists are stored. Any other component is wrapped in a new selection list
        /// created from its own info object, so a single component for characteristic X becomes a
        /// one-item list for X.
        /// </summary>
        private IComponentListBase getComponentList(IComponent component)
        {
            if (component is IComponentList)
            {
                return (IComponentListBase) component;
            }
            IComponentListBase componentList = (IComponentListBase) component.getInfoObject().createSelectionComponentList();
            componentList.add(component);
            return componentList;
        }

        /// <summary>
        /// The provider entry is removed by the same index, which depends on both lists keeping the
        /// same order.
        /// </summary>
        public override object remove(int index)
        {
            this.providerCartesianProduct.getComponents().remove(index);
            return (IComponent) base.remove(index);
        }

        /// <summary>
        /// Serialization is handed to a state serializer created for this session anchor; itemsMap
        /// is passed through and is null from the two-argument overload.
        /// </summary>
        internal virtual void writeStateIntoDom(IDomWriter writer, long mode, java.util.Map itemsMap)
        {
            IStateDomSerializer serializer = (IStateDomSerializer) IStateDomSerializer.FACTORY.instantiateObject(this.getSessionAnchor());
            serializer.serializeCartesianProduct(this, writer, mode, itemsMap);
        }

        /// <summary>
        /// Writes one line per component whose display string is non-empty, in the form "text
        /// (name): display". Components with a null or empty string are skipped entirely. Because
        /// the newline is written only before the second and later lines, skipped entries leave no
        /// blank lines: with A empty and B showing "1-5", the result is just B's line.
        /// </summary>
        public virtual string getDisplayString(PresentationType presentationType, bool omitAttributes)
        {
            BiStringBuilder instance = BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(CartesianProduct).TypeHandle));
            bool first = true;
            int count = this.size();
            for (int i = 0; i < count; i++)
            {
                IComponent component = (IComponent) this.get(i);
                string displayString = component.getDisplayString(presentationType, omitAttributes);
                if (displayString != null && displayString.Length > 0)
                {
                    if (!first)
                    {
                        instance.append("\n");
                    }
                    else
                    {
                        first = false;
                    }
                    instance.append(component.getInfoObject().getText());
                    instance.append(" (");
                    instance.append(component.getInfoObject().getName());
                    instance.append("): ");
                    instance.append(displayString);
                }
            }
            return instance.resolveAndRelease();
        }

        public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType()
        {
            return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CARTESIAN_PRODUCT;
        }

        /// <summary>
        /// The provider list is emptied first and then this list, so the two stay aligned.
        /// </summary>
        public override void clear()
        {
            this.providerCartesianProduct.getComponents().clear();
            base.clear();
        }

        /// <summary>
        /// The product is itself the modifiable list, so changes made through the returned list go
        /// through the overrides below.
        /// </summary>
        public virtual IModifiableList getComponents()
        {
            this.setup();
            return this;
        }

        /// <summary>
        /// Replaces the entry at index. An existing entry with the same name is removed first, and
        /// index is shifted when that entry sat before it. For example, with [A,B,C], calling
        /// set(2,A') removes A to give [B,C], index becomes 1, and C is replaced, giving [B,A'].
        /// </summary>
        public virtual IComponent set(int index, IComponent element)
        {
            if (element == null)
            {
                throw new java.lang.IllegalArgumentException("Element might not be empty!");
            }
            IComponentListBase componentList = this.getComponentList(element);
            // Only components whose info object belongs to this product's selector are accepted;
            // the check is done on the wrapped list.
            if (((IComponent) componentList).getInfoObject().getSelector() != this.selector)
            {
                throw new java.lang.UnsupportedOperationException("Component needs to be of the same selector instance!");
            }
            int existingIndex = this.indexOf(this.get(((IComponent) componentList).getInfoObject().getName()));
            // If the existing entry lies after index, removing it does not move the target slot.
            // If it sits exactly at index, nothing is removed and the slot is simply replaced.
            if (existingIndex > index)
            {
                this.remove(existingIndex);
            }
            else if ((existingIndex < index) && (existingIndex >= 0))
            {
                this.remove(existingIndex);
                index--;
            }
            // The provider slot is updated before this list, at the same index.
            this.providerCartesianProduct.getComponents().set(index, componentList.getProviderComponentList());
            return (IComponent) base.set(index, componentList);
        }

        /// <summary>
        /// Inserts at index after removing any entry with the same name. For example, with [A,B,C],
        /// calling add(3,A') removes A to give [B,C], index drops to 2, and the result is [B,C,A'].
        /// </summary>
        public virtual void add(int index, IComponent element)
        {
            if (element == null)
            {
                throw new java.lang.IllegalArgumentException("Element might not be empty!");
            }
            IComponentListBase componentList = this.getComponentList(element);
            if (((IComponent) componentList).getInfoObject().getSelector() != this.selector)
            {
                throw new java.lang.UnsupportedOperationException("Component needs to be of the same selector instance!");
            }
            int existingIndex = this.indexOf(this.get(((IComponent) componentList).getInfoObject().getName()));
            if (existingIndex >= 0)
            {
                this.remove(existingIndex);
                if (existingIndex < index)
                {
                    index--;
                }
            }
            IProviderComponentList providerComponentList = componentList.getProviderComponentList();
            java.util.List components = this.providerCartesianProduct.getComponents();
            components.add(index, providerComponentList);
            base.add(index, componentList);
        }

        /// <summary>
        /// Appends to both lists. Any entry with the same name is removed first, so adding that
        /// name again moves it to the end. The result is the base list's add result.
        /// </summary>
        public virtual bool add(IComponent o)
        {
            if (o == null)
            {
                throw new java.lang.IllegalArgumentException("Element might not be empty!");
            }
            IComponentListBase componentList = this.getComponentList(o);
            if (((IComponent) componentList).getInfoObject().getSelector() != this.selector)
            {
                throw new java.lang.UnsupportedOperationException("Component needs to be of the same selector instance!");
            }
            int existingIndex = this.indexOf(this.get(((IComponent) componentList).getInfoObject().getName()));
            if (existingIndex >= 0)
            {
                this.remove(existingIndex);
            }
            this.providerCartesianProduct.getComponents().add(componentList.getProviderComponentList());
            return base.add(componentList);
        }

        public CartesianProduct()
        {
            this.setupComponents = false;
        }

        /// <summary>
        /// The instance is created through the session's object factory rather than with new, and
        /// is then wired to the selector and provider.
        /// </summary>
        public static ICartesianProductBase createCartesianProduct(ISelectorBase selector, IProviderCartesianProduct providerCartesianProduct)
        {
            ISessionAnchor sessionAnchor = selector.getSessionAnchor();
            ICartesianProductBase cartesianProduct = (ICartesianProductBase) ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, Util.getClassFromTypeHandle(typeof(CartesianProduct).TypeHandle));
            cartesianProduct.setupCartesianProduct(selector, providerCartesianProduct);
            return cartesianProduct;
        }

        public virtual void setupCartesianProduct(ISelectorBase selector, IProviderCartesianProduct providerCartesianProduct)
        {
            // This two-argument setup belongs to the base list and only binds the session anchor;
            // the components are not loaded until the lazy build runs.
            this.setup(selector.getSessionAnchor(), 0);
            this.selector = selector;
            this.providerCartesianProduct = providerCartesianProduct;
        }

        public virtual ISelector getSelector()
        {
            return this.selector;
        }

        /// <summary>
        /// Only a product that has already been built is rebuilt; an unbuilt one loads fresh data
        /// on its next access anyway. base.clear empties only this list and leaves the provider
        /// untouched.
        /// </summary>
        public virtual void synchronizeFromProvider()
        {
            if (this.setupComponents)
            {
                this.setupComponents = false;
                base.clear();
                this.setup();
            }
        }

        public override void registerEventListener(EventType eventType, IEventListener listener)
        {
            // STATE_CHANGED and the event types that descend from it go to the list-object state
            // listeners, and all others go to the base. unregisterEventListener routes the same
            // way, so a listener is removed from where it was added.
            if (eventType.isDescendant(EventTypes.STATE_CHANGED))
            {
                this.registerListObjectStateChangedListener(listener);
            }
            else
            {
                base.registerEventListener(eventType, listener);
            }
        }

        public override void unregisterEventListener(EventType eventType, IEventListener listener)
        {
            if (eventType.isDescendant(EventTypes.STATE_CHANGED))
            {
                this.unregisterListObjectStateChangedListener(listener);
            }
            else
            {
                base.unregisterEventListener(eventType, listener);
            }
        }

        /// <summary>
        /// Searches linearly and matches the info object by reference; it returns null when no list
        /// belongs to infoObject.
        /// </summary>
        public virtual IComponentList getMemberSelection(IInfoObject infoObject)
        {
            this.setup();
            int count = this.size();
            for (int i = 0; i < count; i++)
            {
                IComponentList list = (IComponentList) this.get(i);
                if (((IComponent) list).getInfoObject() == infoObject)
                {
                    return list;
                }
            }
            return null;
        }

        public virtual IProviderCartesianProduct getProviderComponent()
        {
            return this.providerCartesianProduct;
        }

        public override bool remove(object o)
        {
            // Returns false without touching the provider when o is not in this list. Otherwise o
            // is cast to a component list, and its provider list is removed by value.
            if (!this.contains(o))
            {
                return false;
            }
            IComponentListBase componentList = (IComponentListBase) o;
            this.providerCartesianProduct.getComponents().remove(componentList.getProviderComponentList());
            return base.remove(o);
        }

        public virtual void writeStateIntoDom(IDomWriter domWriter, long mode)
        {
            this.writeStateIntoDom(domWriter, mode, null);
        }

        public virtual string getDisplayString()
        {
            return this.getDisplayString(PresentationType.SELECTION, false);
        }

        public virtual string getDisplayString(bool omitAttributes)
        {
            return this.getDisplayString(PresentationType.SELECTION, omitAttributes);
        }

        public virtual string getDisplayString(PresentationType presentationType)
        {
            return this.getDisplayString(presentationType, false);
        }

        public virtual bool readStateFromDom(IDomReader domReader, bool defaultState)
        {
            // Parsing is handed to a state parser created for this session anchor, which fills
            // this product from the reader.
            IStateDomParser parser = (IStateDomParser) IStateDomParser.FACTORY.instantiateObject(this.getSessionAnchor());
            return parser.parseCartesianProduct(this, domReader, defaultState);
        }

        /// <summary>
        /// Returns false on a type mismatch. Otherwise this product is cleared first, so a copy
        /// that fails leaves it empty. Each source component is matched to this selector's
        /// characteristic by name, and entries without a match or whose copy fails are skipped. The
        /// result is true if the source is empty or at least one entry was copied: with two source
        /// entries and one matching characteristic, it is true with one entry.
        /// </summary>
        public virtual bool copyContent(ISelectionComponent selection)
        {
            if (selection.getType() != this.getType())
            {
                return false;
            }
            this.clear();
            IModifiableList components = ((ICartesianProduct) selection).getComponents();
            bool copied = false;
            if (components.size() == 0)
            {
                copied = true;
            }
            int count = components.size();
            for (int i = 0; i < count; i++)
            {
                IComponent component = (IComponent) components.get(i);
                ICharacteristic characteristic = this.selector.getCharacteristic(component.getInfoObject().getName());
                if (characteristic != null)
                {
                    IComponent copy = characteristic.createSelectionComponent(component.getType());
                    if (copy.copyContent(component))
                    {
                        // The copy is added through this.add, so the provider list is updated and
                        // duplicate names are replaced.
                        this.getComponents().add(copy);
                        copied = true;
                    }
                }
            }
            return copied;
        }

        /// <summary>
        /// The object overloads cast to IComponent and route to the typed versions, so the checks
        /// and provider sync apply; any other argument throws InvalidCastException.
        /// </summary>
        public override object set(int i, object o)
        {
            return this.set(i, (IComponent) o);
        }

        public override void add(int i, object o)
        {
            this.add(i, (IComponent) o);
        }

        public override bool add(object o)
        {
            return this.add((IComponent) o);
        }

        /// <summary>
        /// Delegates to remove(int), so the provider entry at i is removed as well.
        /// </summary>
        public virtual object removeAt(int i)
        {
            return this.remove(i);
        }
    }
}
