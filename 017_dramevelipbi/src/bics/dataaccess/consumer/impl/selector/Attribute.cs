/*
 * Models a selector attribute that sits inside an attribute container, which may itself be another
 * attribute, and adds segment and path information on top of AttributeContainer. Instances come
 * from createAttribute, which builds them through the object factory and then calls
 * setupAttribute. Most other methods read the provider attribute and container stored by that
 * setup, so setup must come first. Segment characteristics and the base container with its
 * attribute path are computed on first request and cached in fields. destroy clears these
 * references and destroys the cached segment list.
 */
using System;
using IKVM.Attributes;
using java;
using dramevel.ip.bi.bics.dataaccess.@base.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    [ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeBase"})]
    public class Attribute: AttributeContainer, IAttributeBase
    {
        [SignatureAttribute("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IAttribute;>;")]
        private IModifiableListBase attributePath;
        // Caches the first non-attribute container above this attribute; null means it has not
        // been computed yet.
        private IAttributeContainer baseContainer;
        // Starts at -1 from the constructor and changes only through
        // setOriginalMemberAccessPosition.
        private int memberAccessPosition;
        private IProviderAttribute providerAttribute;
        private IAttributeContainer attributeContainer;
        // Makes initializeSegmentCharacteristics resolve the provider list only once after a
        // successful run. This includes the case where the provider lacks segment support and the
        // list stays null.
        private bool isSegmentCharacteristicsInitialized;
        [SignatureAttribute("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristic;>;")]
        private IModifiableListBase segmentCharacteristics;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void hg() {}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{11, 140, 123, 136})]
        public static IAttributeBase createAttribute(IAttributeContainerBase attributeContainer, IProviderAttribute providerAttribute)
        {
            // The session anchor comes from the container's selector, so the new object is created
            // in the same session as its container.
            ISessionAnchor sessionAnchor = attributeContainer.getSelector().getSessionAnchor();
            IAttributeBase attributeBase = (IAttributeBase) ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, ikvm.runtime.Util.getClassFromTypeHandle(typeof(Attribute).TypeHandle));
            // The factory call receives only the session and the class, so the container and
            // provider attribute are supplied here afterwards.
            attributeBase.setupAttribute(attributeContainer, providerAttribute);
            return attributeBase;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{46, 139, 117, 108, 183, 135, 101, 108, 151, 102, 
            109, 101, byte.MaxValue, 5, 57, 232, 76, 135})]
        /// <exception cref="dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException">Thrown if a segment characteristic is not found in the selector. </exception>
        protected internal virtual void initializeSegmentCharacteristics()
        {
            if(!isSegmentCharacteristicsInitialized)
            {
                // Without SEGMENTS support the list stays null, but the flag below is still set,
                // so getSegmentCharacteristics then returns null.
                if(providerAttribute.supports(ProviderMdAttributeCapability.SEGMENTS))
                {
                    java.util.List providerSegmentCharacteristics = providerAttribute.getSegmentCharacteristics();
                    // The unique list is sized to the provider list's count. Each provider
                    // characteristic is then matched by name against the selector's
                    // characteristics.
                    this.segmentCharacteristics = UniqueModifiableList.createUniqueModifiableList(getSessionAnchor(), providerSegmentCharacteristics.size());
                    java.util.Iterator iterator = providerSegmentCharacteristics.iterator();
                    while(iterator.hasNext())
                    {
                        IProviderCharacteristic providerCharacteristic = (IProviderCharacteristic)iterator.next();
                        ICharacteristic characteristic = attributeContainer.getSelector().getCharacteristic(providerCharacteristic.getName());
                        // A name the selector does not know throws with code "0003" and that name
                        // as the parameter. The flag stays false, so a later call builds a new
                        // list from the start.
                        if(characteristic != null)
                        {
                            ((IModifiableList)segmentCharacteristics).add(characteristic);
                        }
                        else
                        {
                            BicsBaseRuntimeException.dky();
                            throw java.lang.Throwable.__unmap(new BicsBaseRuntimeException("0003", new object[] {providerCharacteristic.getName()}));
                        }
                    }
                }
                isSegmentCharacteristicsInitialized = true;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{83, 134})]
        [SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristic;>;")]
        public virtual IUnmodifiableList getSegmentCharacteristics()
        {
            // Runs the lookup first, so callers can receive null when the provider attribute lacks
            // segment support, or the exception raised during initialization.
            initializeSegmentCharacteristics();
            return this.segmentCharacteristics;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{160, 84, 139, 144, 114, 172, 109, 108, 141, 108, 
            103, 101, 204})]
        public virtual IAttributeContainer getBaseContainer()
        {
            // Computed once; later calls return the cached container without walking the chain
            // again.
            if(baseContainer == null)
            {
                if(attributeContainer is IAttribute)
                {
                    // Each enclosing attribute is inserted at index 0 while walking outward, so
                    // the path ends up outermost first. Example: if the direct container A sits in
                    // attribute B, which sits in non-attribute container C, the loop adds A, then
                    // B in front, giving [B, A], and the base container is C.
                    this.attributePath = ModifiableList.createModifiableList(getSessionAnchor(), 5);
                    IAttribute iattribute = (IAttribute)attributeContainer;
                    IAttributeContainer container;
                    do
                    {
                        ((IModifiableList)attributePath).add(0, iattribute);
                        container = iattribute.getAttributeContainer();
                        iattribute = container as IAttribute;
                    } while(iattribute != null);
                    // The path is locked only after the walk completes. It stays null when the
                    // direct container is not an attribute.
                    attributePath.setLocked(true);
                    baseContainer = container;
                }
                else
                {
                    baseContainer = attributeContainer;
                }
            }
            return baseContainer;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 180, 232, 73, 135, 135, 231, 51})]
        public Attribute()
        {
            this.attributePath = null;
            this.baseContainer = null;
            this.memberAccessPosition = -1;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{27, 109, 103, 103})]
        public void setupAttribute(IAttributeContainerBase attributeContainer, IProviderAttribute providerAttribute)
        {
            // The base setup receives the container's selector before the fields below are
            // assigned.
            setupAttributeContainer(providerAttribute, attributeContainer.getSelectorBase());
            this.providerAttribute = providerAttribute;
            this.attributeContainer = attributeContainer;
        }

        public virtual IProviderAttribute getProviderAttribute()
        {
            return providerAttribute;
        }

        public virtual IAttributeContainer getAttributeContainer()
        {
            return attributeContainer;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(128)]
        public virtual bool isSegmentAttribute()
        {
            // This is the same capability check as isSegmentMdAttribute, and the same test
            // initializeSegmentCharacteristics uses to decide whether to fill the list.
            return providerAttribute.supports(ProviderMdAttributeCapability.SEGMENTS);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{91, 102, 103, 135, 107, 107, 135})]
        public override void destroy()
        {
            // Base teardown runs first, then the references are cleared. The segment list is
            // destroyed only if it was built.
            base.destroy();
            this.attributeContainer = null;
            this.providerAttribute = null;
            if(segmentCharacteristics != null)
            {
                ((IDestructible)segmentCharacteristics).destroy();
                this.segmentCharacteristics = null;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(153)]
        public virtual bool isMultiValueAttribute()
        {
            return providerAttribute.supports(ProviderMdAttributeCapability.MULTI_VALUE);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(158)]
        public virtual bool isSegmentMdAttribute()
        {
            return providerAttribute.supports(ProviderMdAttributeCapability.SEGMENTS);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(163)]
        [SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristic;>;")]
        public virtual IUnmodifiableList getSegmentMdCharacteristics()
        {
            // Returns the same cached list as getSegmentCharacteristics.
            return getSegmentCharacteristics();
        }

        public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttributeContainer getMdAttributeContainer()
        {
            // Returns the same container object as getAttributeContainer, typed as its metadata
            // view.
            return attributeContainer;
        }

        [IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(173)]
        public override string ToString()
        {
            // The text comes from the state DOM converter called with the fixed value 5L, not from
            // a format built here.
            return StateDomConverterServices.getString(this, 5L);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(178)]
        public override IInfoObjectMember createMember(IProviderInfoObjectMember providerMember)
        {
            // The cast requires the provider member to be an attribute member; any other member
            // type throws InvalidCastException.
            return new AttributeMember(this, (IProviderAttributeMember)providerMember);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(183)]
        public override IInfoObjectMember createLiteralMember(IProviderLiteralMember providerLiteralMember)
        {
            return new AttributeLiteralMember(this, providerLiteralMember);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(188)]
        public override IInfoObjectMember createMembersExit(IProviderMembersExit providerExit)
        {
            return new AttributeMembersExit(this, providerExit);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(193)]
        public override IInfoObjectMember createSingleMemberExit(IProviderSingleMemberExit providerExit)
        {
            return new AttributeSingleMemberExit(this, providerExit);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{160, 108, 103})]
        [SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IAttribute;>;")]
        public virtual IUnmodifiableList getAttributePath()
        {
            // Called for its side effect of building attributePath on first use. The path stays
            // null when the direct container is not an attribute.
            getBaseContainer();
            return attributePath;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{160, 114, 118, 105})]
        public override void writeStateIntoDom(IDomWriter domWriter, long mode)
        {
            // Each call gets a new serializer from the factory for this session, and it writes
            // this object as an attribute container.
            IStateDomSerializer attributeSDS = (IStateDomSerializer)IStateDomSerializer.FACTORY.instantiateObject(getSessionAnchor());
            attributeSDS.serializeAttributeContainer(this, domWriter, mode);
        }

        public virtual int getOriginalMemberAccessPosition()
        {
            return memberAccessPosition;
        }

        public virtual void setOriginalMemberAccessPosition(int position)
        {
            memberAccessPosition = position;
        }

        public override bool isStructure()
        {
            return false;
        }

        [HideFromJava]
        static Attribute()
        {
            AttributeContainer.hf();
        }
    }
}
