/*
 * Links a provider-side attribute member to the consumer-side DtAttribute it belongs to, so
 * design-time code can reach the owning attribute from the member. The constructor hands the
 * provider member to the DtInfoObjectMember base and keeps the attribute. Every getInfoObject
 * variant ends at the override that returns that stored field, whether it is reached through
 * IDtAttributeMember, IDtInfoObjectMember or the internal accessor. The member always reports
 * itself as MemberType.MEMBER.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using JavaLangObject=java.lang.Object;
using JavaString=java.lang.String;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;
using LineNumberTableAttribute=IKVM.Attributes.LineNumberTableAttribute;
using ModifiersAttribute=IKVM.Attributes.ModifiersAttribute;
using MultipleAttribute=IKVM.Attributes.MultipleAttribute;
using NameSigAttribute=IKVM.Attributes.NameSigAttribute;
using Runtime=IKVM.Runtime;
using SignatureAttribute=IKVM.Attributes.SignatureAttribute;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model
{
    #region Stubs
    [ImplementsAttribute(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttributeMember"})]
    [SignatureAttribute("Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/DtInfoO" +
        "bjectMember<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtAttrib" +
        "uteMember;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtAttribut" +
        "eMember;")]
    public partial class DtAttributeMember : DtInfoObjectMember
    {
        // Owning attribute, set once by the constructor and never reassigned here; the info-object
        // lookups below return it, and a null here comes back from them as null.
        private DtAttribute attribute;

        // Returns the stored attribute typed as the internal info-object interface; the other
        // getInfoObject-style methods in this class delegate here.
        public override IDtInfoObjectInternal
            getInfoObject()
        {
            return attribute;
        }
    }
    #endregion
    #region Glue code
    public partial class DtAttributeMember : DtInfoObjectMember,
        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttributeMember,
        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember,
        IObject
    {
        // Constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {159, 158, 105, 103})]
        internal DtAttributeMember(DtAttribute
            attribute, dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttributeMember
            providerMember) : base(providerMember)
        {
            // Stored after the base constructor has taken the provider member; no null check is
            // made, so a null attribute is accepted.
            this.attribute = attribute;
        }
        
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(22)]
        public override MemberType getType()
        {
            // Fixed result that depends on neither the provider member nor the attribute.
            return MemberType.MEMBER;
        }
        
        // Explicitly Implemented Interfaces
        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttribute
            dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttributeMember
            .getInfoObject()
        {
            // IDtAttributeMember callers get the attribute-typed view through
            // getAttributeInfoObject, which casts the result of getInfoObject.
            return this.getAttributeInfoObject();
        }
        
        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember.getInfoObject()
        {
            // IDtInfoObjectMember callers reach the same stored attribute through
            // __n39dcf82789b5465d2b75d667, widened to IDtInfoObject.
            return this.__n39dcf82789b5465d2b75d667();
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [ModifiersAttribute(Modifiers.Public | Modifiers.Synthetic
            | Modifiers.Bridge)]
        [LineNumberTable(1)]
        [NameSigAttribute("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttribute;")]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttribute
            getAttributeInfoObject()
        {
            // The cast needs the stored DtAttribute to also be an IDtAttribute, or it throws
            // InvalidCastException; a null field casts to null.
            return (IDtAttribute) getInfoObject();
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [ModifiersAttribute(Modifiers.Public | Modifiers.Synthetic
            | Modifiers.Bridge)]
        [LineNumberTable(1)]
        [NameSigAttribute("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.IDtInfoObjectInternal;")]
        public override IDtInfoObjectInternal
            getInternalInfoObject()
        {
            // Exposes getInfoObject under a separate name for callers of the internal accessor;
            // both return the same object.
            return getInfoObject();
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [ModifiersAttribute(Modifiers.Public | Modifiers.Synthetic
            | Modifiers.Bridge)]
        [LineNumberTable(1)]
        [NameSigAttribute("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject;")]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject
            __n39dcf82789b5465d2b75d667()
        {
            // Same stored attribute, returned as IDtInfoObject for the explicit
            // IDtInfoObjectMember implementation.
            return getInfoObject();
        }
    }
    #endregion
}
