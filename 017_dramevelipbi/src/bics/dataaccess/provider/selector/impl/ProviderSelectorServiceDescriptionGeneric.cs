/*
 * Holds the settings needed to create a provider-selector service of a given type, together with
 * the characteristic and structure name lists. The getters and setters only store and return
 * references, with no copying or checks. The name lists are created empty and handed out live, so
 * changes made through a getter stay in the description. afterSetup clears the consumer view
 * reader, so it is only available until that hook runs or until it is set again.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.impl {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using java.util;
    using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
    using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
    using dramevel.ip.bi.@base.application.rri;
    using dramevel.ip.bi.@base.application.service;
    using dramevel.ip.bi.@base.application.service.@base;
    using dramevel.ip.bi.@base.application.variableprocessor;
    using dramevel.ip.bi.@base.service.xml;

    /// <summary>
    /// Generic over the selector type in its signature. Derived descriptions fix the service type
    /// through the protected constructor, as ProviderQvServiceDescription does.
    /// </summary>
    [Implements(new String[] {
        "dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelectorServiceDescriptionGeneric"}), Signature("<T::Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderSelector;>Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceDescription<TT;>;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderSelectorServiceDescriptionGeneric<TT;>;")]
    public abstract class ProviderSelectorServiceDescriptionGeneric : BaseSystemServiceDescription, ISystemServiceWithVariablesDescription, IProviderSelectorServiceDescriptionGeneric {
        [Modifiers(Modifiers.Private | Modifiers.Final), ConstantValue(false)]
        private bool preSelectionSpaceInitialized = false;
        // This list and the two structure lists below are created per instance and never
        // reassigned, so every getter call returns the same list object.
        [Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/util/List<Ljava/lang/String;>;")]
        private List characteristicNames = new ArrayList();
        [Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/util/List<Ljava/lang/String;>;")]
        private List structure1MemberNames = new ArrayList();
        [Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/util/List<Ljava/lang/String;>;")]
        private List structure2MemberNames = new ArrayList();
        private IVariableContainerBase variableContainer;
        private IDomReader domReader;
        private IResultProperties rriResultProperties;
        private IProviderOBNReceiverParameters obnParameters;
        private IProviderSelection preSelectionSpace;

        // The due date of the query execution; null means today.
        private java.util.Date dueDate;

        [LineNumberTable(new byte[] {
            159, 188, 233, 50, 135, 139, 139, 235, 
            73}), MethodImpl(MethodImplOptions.NoInlining)]
        protected internal ProviderSelectorServiceDescriptionGeneric(ServiceType serviceType) : base(serviceType) {
        }

        public virtual java.util.Date getDueDate() {
            return dueDate;
        }

        public virtual void setDueDate(java.util.Date dueDate) {
            this.dueDate = dueDate;
        }

        public virtual IVariableContainerBase getVariableContainer() {
            return this.variableContainer;
        }

        public virtual void setVariableContainer(IVariableContainerBase variableContainer) {
            this.variableContainer = variableContainer;
        }

        public virtual void setConsumerViewReader(IDomReader domReader) {
            this.domReader = domReader;
        }

        public virtual IDomReader getConsumerViewReader() {
            return this.domReader;
        }

        public virtual void setRRIResult(IResultProperties rriProperties) {
            this.rriResultProperties = rriProperties;
        }

        public virtual IResultProperties getRRIResult() {
            return this.rriResultProperties;
        }

        public virtual IProviderOBNReceiverParameters getOBNReceiverParameters() {
            return this.obnParameters;
        }

        public virtual void setOBNReceiverParameters(IProviderOBNReceiverParameters parameters) {
            this.obnParameters = parameters;
        }

        // Drops the consumer view reader after setup; getConsumerViewReader then returns null
        // until setConsumerViewReader is called again.
        protected internal override void afterSetup() {
            this.domReader = null;
        }

        public virtual void setPreSelectionSpace(IProviderSelection preSelectionSpace) {
            this.preSelectionSpace = preSelectionSpace;
        }

        public virtual IProviderSelection getPreSelectionSpace()
        {
            return this.preSelectionSpace;
        }

       // Index 0 returns the first structure's list and 1 the second; any other index, such as 2
       // or -1, throws IllegalArgumentException. The live list is returned, so additions made
       // through it show up in later calls.
       [LineNumberTable(new byte[] {
            62, 102, 103, 103, 135}), Signature("(I)Ljava/util/List<Ljava/lang/String;>;"), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List getStructureMemberNames(int i) {
            if (i == 0) {
                return this.structure1MemberNames;
            }
            if (i == 1) {
                return this.structure2MemberNames;
            }
            throw new java.lang.IllegalArgumentException();
        }

        // Returns the live list rather than a copy, so changes made through it persist in this
        // description.
        [Signature("()Ljava/util/List<Ljava/lang/String;>;")]
        public virtual List getCharacteristicNames()
        {
            return this.characteristicNames;
        }
    }
}
