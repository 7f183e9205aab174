/*
 * Exposes planning flags for a characteristic's members: whether planning, new members, undeclared
 * members and new master data are allowed, and whether master data exists. It also manages
 * new-line access modes in the same shape as member access modes: a list, a default, the current
 * mode and an enabled switch.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    public interface IProviderQvCharacteristicMemberPlanning {
        bool isPlanningAllowed();
        bool isNewMemberAllowed();
        /// <summary>
        /// This setter returns a bool instead of void, as do setUndeclaredMembersAllowed and
        /// setNewLineAccessModeEnabled.
        /// </summary>
        bool setNewMemberAllowed(bool b);
        bool hasMasterData();
        bool isNewMasterDataSupported();
        bool isUndeclaredMemberAllowed();
        bool setUndeclaredMembersAllowed(bool b);
        /// <summary>
        /// Per the signature attribute, the unmodifiable list holds IMemberAccessMode values.
        /// </summary>
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IMemberAccessMode;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getNewLineAccessModes();
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode getDefaultNewLineAccessMode();
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode getNewLineAccessMode();
        void setNewLineAccessMode(dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode imam);
        bool setNewLineAccessModeEnabled(bool b);
        bool isNewLineAccessModeEnabled();
    }
}
