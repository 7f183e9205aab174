/*
 * Exposes one presentation of an info object as a provider attribute whose member values come from
 * an IInfoObjectExtension. The constructor fixes the presentation, the localization and the
 * extension, and wraps the presentation in a one-element list. prepareMembersForMemberAccess hands
 * that list and the members to the extension. getAttributeMember asks the extension for a single
 * member's value and wraps it. The name and text come from the presentation. Both segment lists
 * are empty, the value type is STRING, and no capability is reported as supported.
 */
using System;

using ikvm.@internal;
using ikvm.runtime;

using java;
using java.lang;
using java.io;
using java.nio;
using java.util;

using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
	[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute"})]
    public class PresentationAttributeProvider : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdAttribute, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability
    {
		[LineNumberTable(new byte[]{100, 147, 102, 162})]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember getAttributeMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member)
        {
            // The extension is asked for this member's value in the one presentation this provider
            // was built for.
            string value = @extension.getMemberValue(member, presentation);
            // A null value means there is nothing to show for the member, so callers get null here
            // instead of a member object and must handle that case.
            if (((object) value) == (null))
                return null;
            // The new member keeps a reference to this provider along with the string value.
            return new PresentationAttributeProviderMember(this, value);
        }
		
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getPresentation()
        {
            return presentation;
        }
		
		[LineNumberTable(new byte[]{159, 178, 104, 103, 103, 103, 108, 114})]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PresentationAttributeProvider(dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IInfoObjectExtension @extension, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, dramevel.ip.bi.@base.service.localization.ILocalization localization)
        {
            // All three fields are set once here and never reassigned.
            this.presentation = presentation;
            this.localization = localization;
            this.extension = @extension;
            // Capacity one matches the single presentation added next. The list is built once so
            // that prepareMembersForMemberAccess can pass it to the extension on every call
            // without allocating a new one.
            presentations = new ArrayList(1);
            presentations.add((object) this.presentation);
        }
		
		[Signature("(Ljava/util/Collection<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;)V")]
		[LineNumberTable(new byte[]{115, 114})]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void prepareMembersForMemberAccess(Collection members)
        {
            // The members are, by the Signature attribute, a collection of IInfoObjectMember. They
            // are handed on with the one-element presentation list, so the extension prepares
            // master data for this presentation only.
            @extension.prepareForMasterDataAccess(members, presentations);
        }
		
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderCharacteristic;>;")]
		[LineNumberTable((ushort)58)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual List getSegmentCharacteristics()
        {
            // Returns the shared immutable empty list, so callers cannot add to it.
            return Collections.emptyList();
        }
		
		[LineNumberTable((ushort)66)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType()
        {
            // STRING matches getAttributeMember, which builds every member from the string
            // returned by the extension.
            return dramevel.ip.bi.@base.application.@base.ValueType.STRING;
        }
		
		// Members carry no text of their own, only the string value.
		public virtual bool haveMembersText()
        {
            return false;
        }

        // There is no base info object name, and callers receive null rather than an empty string.
        public virtual string getBaseInfoObjectName()
        {
            return null;
        }
		
		[LineNumberTable((ushort)90)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getName()
        {
            // The attribute is named after the presentation, so two providers for the same
            // presentation report the same name.
            return presentation.getName();
        }
		
		public virtual bool hasAlternativeName()
        {
            return false;
        }

        public virtual string getAlternativeName()
        {
            return null;
        }
		
		[LineNumberTable((ushort)114)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getText()
        {
            // The text is resolved through the localization passed to the constructor.
            return presentation.getText(localization);
        }
		
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderCharacteristic;>;")]
		[LineNumberTable((ushort)122)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual List getSegmentMdCharacteristics()
        {
            // Same empty immutable list as getSegmentCharacteristics.
            return Collections.emptyList();
        }
		
		public virtual bool supports(dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability)
        {
            // Every capability is reported as unsupported, whatever the argument.
            return false;
        }
		
		public virtual List getSupportedCapabilities()
        {
            // Returns null rather than an empty list, so callers must check for null before
            // iterating.
            return null;
        }

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.@base.service.localization.ILocalization localization;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IInfoObjectExtension extension;
		
		// Holds exactly the one presentation added in the constructor.
		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        private List presentations;
    }
}
