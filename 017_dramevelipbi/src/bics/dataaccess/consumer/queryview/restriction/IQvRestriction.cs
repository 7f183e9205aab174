/*
 * Declares a restriction that is itself a characteristic member and an event source. It exposes a
 * selection and a restricted member, which setRestrictedMember replaces, and it declares validate,
 * refresh and setText alongside them.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction
{
    /// <summary>
    /// A restriction of a structure member.
    /// </summary>
    public interface IQvRestriction : dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember, dramevel.ip.bi.@base.@event.IEventSource
    {
        dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection getSelection();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember getRestrictedMember();
        bool hasRestrictionContraints();
        void refresh();
        void setText(string text);
        void setRestrictedMember(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember member);
        bool validate();
        /// <summary>
        /// Both list getters return IUnmodifiableList.
        /// </summary>
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getAllowedCharacteristicsForSelection();
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSupportedMembers();
    }
}
