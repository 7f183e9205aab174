/*
 * Controls how characteristic members are shown as text and key. Implementations return member
 * text and keys and list the supported key/text modes and text presentations. They keep separate
 * key/text modes for the result set, member access and selection, and choose key presentations for
 * parsing input and for showing it.
 */
namespace dramevel.ip.bi.pioneer.core.models
{
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.pioneer.core.models.shared;
    using dramevel.ip.bi.pioneer.core.selector;
    using bics_constants = dramevel.ip.bi.bics.dataaccess.@base.constants;
    using System.Collections.Generic;

    public interface ICrPresentable
    {
        string GetText(IInfoObjectMember iBicsMember);

        string GetKey(IInfoObjectMember iBicsMember, bics_constants.PresentationType iPresentationType);

        CrSelectorTextKeyDisplayMode GetSupportedKeyTextModes();

        /// <summary>
        /// Same question as GetSupportedKeyTextModes, but with a flag that also checks an inactive
        /// hierarchy; it defaults to false.
        /// </summary>
        CrSelectorTextKeyDisplayMode GetSupportedKeyTextModesExtended(bool validateInactiveHierarchy = false);

        ICollection<CrTextPresentation> GetSupportedTextPresentations();

        /// <summary>
        /// Uses the same optional inactive hierarchy flag, which also defaults to false.
        /// </summary>
        bool HasTextPresentationInTheNodes(bool validateInactiveHierarchy = false);
        
        CrTextPresentation GetTextPresentation();
        
        void SetTextPresentation(CrTextPresentation iTextPresentation);
        
        #region Presentation mode

        CrSelectorTextKeyDisplayMode GetResultSetKeyTextMode();

        void SetResultSetKeyTextMode(CrSelectorTextKeyDisplayMode iTextKeyDisplayMode);

        CrSelectorTextKeyDisplayMode GetMemberAccessKeyTextMode();

        void SetMemberAccessKeyTextMode(CrSelectorTextKeyDisplayMode iTextKeyDisplayMode);

        CrSelectorTextKeyDisplayMode GetSelectionKeyTextMode();

        /// <summary>
        /// The only mode setter with a second argument; iAdjustHierachieNodes decides whether
        /// hierarchy nodes are adjusted as well.
        /// </summary>
        void SetSelectionKeyTextMode(CrSelectorTextKeyDisplayMode iTextKeyDisplayMode, bool iAdjustHierachieNodes);

        #endregion

        void CopyResultSetToMemberAccess();
        /// <summary>
        /// Takes the key text because the presentation chosen for parsing can depend on the input.
        /// </summary>
        CrPresentation GetKeyPresentationForInputParsing(string iKey);

        CrPresentation GetKeyPresentationForDisplayInInputField();
    }
}
