/*
 * Provider-side cursor for a characteristic member; its only state is a reference to the
 * consumer-side member, set and read through its accessors. Axis cursor changes are ignored,
 * asking for an attribute member provider throws, and no info-object member is provided.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer;
using dramevel.ip.bi.bics.dataaccess.provider.selector;

namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.impl
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderQvCharacteristicMemberMx" })]
    public class ProviderQvCharacteristicMemberMx : ProviderCursor, IProviderQvCharacteristicMemberMx, dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base.IRsCursorMx
    {
        private dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IQvCharacteristicMemberMx m_member;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute((ushort)11)]
        public ProviderQvCharacteristicMemberMx()
            {
        }


        // Stores the member as given, null included; getCharacteristicMember returns exactly this
        // reference.
        public virtual void setCharacteristicMember(dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IQvCharacteristicMemberMx member)
            {
            m_member = member;
        }


        public virtual dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IQvCharacteristicMemberMx getCharacteristicMember()
            {
            return m_member;
        }


        // Index changes are not tracked, so there is nothing to update here.
        public virtual void notifyAxisCursorChange(int newIndex, int delta)
            {
        }


        // Throws on every call, so callers must not request attribute member providers from this
        // class.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute((ushort)34)]
        public virtual IProviderQvAttributeMemberMx createAttributeMemberProvider()
            {
            throw new java.lang.UnsupportedOperationException();
        }


        // Always returns null; no info-object member is held.
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember getProviderInfoObjectMember()
            {
            return null;
        }
    }
}
