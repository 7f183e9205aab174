/*
 * Abstract base for models that meet ICrPresentable purely by delegation. Every member passes its
 * arguments and return value unchanged to the _presentable object, so all key and text
 * presentation behaviour lives in whatever implementation a subclass assigns there. The class adds
 * no state or checks of its own, so any call made while _presentable is null throws.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.models
{
    public abstract class CrBicsPresentableBase : CrBicsBase, ICrPresentable
    {
        /// <summary>
        /// Marked NonSerialized, so serialization skips this delegate and a deserialized instance
        /// holds null here until it is assigned again; every forwarding member below dereferences
        /// it without a check.
        /// </summary>
        [NonSerialized]
        protected ICrPresentable _presentable;

        public CrPresentation GetKeyPresentationForInputParsing(string iKey)
        {
            return _presentable.GetKeyPresentationForInputParsing(iKey);
        }

        public CrPresentation GetKeyPresentationForDisplayInInputField()
        {
            return _presentable.GetKeyPresentationForDisplayInInputField();
        }

        public string GetText(IInfoObjectMember iBicsMember)
        {
            return _presentable.GetText(iBicsMember);
        }

        public string GetKey(IInfoObjectMember iBicsMember, PresentationType iPresentationType)
        {
            return _presentable.GetKey(iBicsMember, iPresentationType);
        }

        public CrSelectorTextKeyDisplayMode GetSupportedKeyTextModes()
        {
            return _presentable.GetSupportedKeyTextModes();
        }

        /// <summary>
        /// The default of false is passed on explicitly, so a caller that omits the argument gets
        /// the delegate's behaviour for false, not any default the delegate declares.
        /// </summary>
        public CrSelectorTextKeyDisplayMode GetSupportedKeyTextModesExtended(bool validateInactiveHierarchy = false)
        {
            return _presentable.GetSupportedKeyTextModesExtended(validateInactiveHierarchy);
        }

        public bool HasTextPresentationInTheNodes(bool validateInactiveHierarchy = false)
        {
            return _presentable.HasTextPresentationInTheNodes(validateInactiveHierarchy);
        }

        public ICollection<CrTextPresentation> GetSupportedTextPresentations()
        {
            return _presentable.GetSupportedTextPresentations();
        }

        public CrTextPresentation GetTextPresentation()
        {
            return _presentable.GetTextPresentation();
        }

        public void SetTextPresentation(CrTextPresentation iTextPresentation)
        {
            _presentable.SetTextPresentation(iTextPresentation);
        }

        public CrSelectorTextKeyDisplayMode GetResultSetKeyTextMode()
        {
            return _presentable.GetResultSetKeyTextMode();
        }

        public void SetResultSetKeyTextMode(CrSelectorTextKeyDisplayMode iTextKeyDisplayMode)
        {
            _presentable.SetResultSetKeyTextMode(iTextKeyDisplayMode);
        }

        public CrSelectorTextKeyDisplayMode GetMemberAccessKeyTextMode()
        {
            return _presentable.GetMemberAccessKeyTextMode();
        }

        public void SetMemberAccessKeyTextMode(CrSelectorTextKeyDisplayMode iTextKeyDisplayMode)
        {
            _presentable.SetMemberAccessKeyTextMode(iTextKeyDisplayMode);
        }

        public CrSelectorTextKeyDisplayMode GetSelectionKeyTextMode()
        {
            return _presentable.GetSelectionKeyTextMode();
        }

        /// <summary>
        /// Both the mode and the flag for adjusting hierarchy nodes are handed on as given; any
        /// node adjustment happens in the delegate.
        /// </summary>
        public void SetSelectionKeyTextMode(CrSelectorTextKeyDisplayMode iTextKeyDisplayMode, bool iAdjustHierachieNodes)
        {
            _presentable.SetSelectionKeyTextMode(iTextKeyDisplayMode, iAdjustHierachieNodes);
        }

        /// <summary>
        /// The copy from the result set mode to the member access mode is done entirely by the
        /// delegate; this base only forwards the call.
        /// </summary>
        public void CopyResultSetToMemberAccess()
        {
            _presentable.CopyResultSetToMemberAccess();
        }
    }
}
