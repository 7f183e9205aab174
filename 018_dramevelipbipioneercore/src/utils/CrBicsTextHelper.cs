/*
 * Turns metadata objects, result-set members and hierarchies into display strings.
 * GetResultSetPresentation chooses a presentation, text first and key as fallback, and
 * GetResultSetText uses it to read a member's value. The public GetText overloads format an object
 * according to a key/text display mode. In those modes the key goes in square brackets and a
 * single space separates it from the text only when the object has text. The hierarchy overload
 * can add version and valid-to suffixes through the private GetText, and every key goes through
 * GetKey, so all methods are static and share no state.
 */
using System.Text;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.core.models.shared;

namespace dramevel.ip.bi.pioneer.core.utils
{
    public class CrBicsTextHelper
    {
        /// <summary>
        /// Returns the CrPresentation to use for display of the characteristic values in the Result Set.
        /// </summary>
        /// <param name="iCharacteristic">The characteristic to get the CrPresentation for.</param>
        public static CrPresentation GetResultSetPresentation(ICharacteristic iCharacteristic)
        {
            // Stays null when the characteristic is null or offers no result-set presentation of
            // either kind, so callers must handle a null result.
            CrPresentation presentation = null;

            if (iCharacteristic != null)
            {
              // A text presentation is preferred; a key presentation is used only when no text one
              // is found among the result-set presentations.
              presentation = CrPresentation.GetPreferredTextPresentation(iCharacteristic.getPresentationsForType(PresentationType.RESULT_SET));
                if (presentation == null)
                {
                    presentation = CrPresentation.GetPreferredKeyPresentation(iCharacteristic.getPresentationsForType(PresentationType.RESULT_SET));
                }

            }

            return presentation;
        }

        /// <summary>
        /// Retrieves the text of a given member according to the presentation option setting.
        /// </summary>
        /// <param name="iPresentation">The presentation option setting</param>
        /// <param name="iMember">The member whose text shall be retrieved for the presentation option setting.</param>
        /// <returns>The text of a given member according to the presentation option setting</returns>
        public static string GetResultSetText(CrPresentation iPresentation, IInfoObjectMember iMember)
        {
            string result = "";
            if (iMember != null)
            {
                // Without a presentation the member's plain text is returned; a null member yields
                // an empty string rather than null.
                result = iMember.getText();
                if (iPresentation != null)
                {
                    // A given presentation overrides the plain text by reading the member's value
                    // for that presentation.
                    result = iMember.getValue(iPresentation.Presentation);
                }
            }
            return result;
        }

        /// <summary>
        /// Delegates with the technical-name option off, so variables show their normal name as
        /// key.
        /// </summary>
        public static string GetText(CoeKeyTextDisplay iTextKeyDisplay, IObject iObject)
        {
            return GetText(iTextKeyDisplay, iObject, false);
        }

        public static string GetText(CoeKeyTextDisplay iTextKeyDisplay, IObject iObject, bool iShowTechName)
        {
            string result = "";

            if (iObject != null)
            {
                switch (iTextKeyDisplay)
                {
                    case CoeKeyTextDisplay.Key:
                        result = GetKey(iObject, iShowTechName);
                        break;

                    case CoeKeyTextDisplay.TextKey:
                        // Example: text "Sales" and key "REV" give "Sales [REV]"; with empty text
                        // the result is just "[REV]", with no leading space.
                        StringBuilder textKey = new StringBuilder(iObject.getText());
                        if (textKey.Length > 0)
                        {
                            textKey.Append(" ");
                        }

                        textKey.Append("[" + GetKey(iObject, iShowTechName) + "]");
                        result = textKey.ToString();
                        break;

                    case CoeKeyTextDisplay.KeyText:
                        // Example: key "REV" and text "Sales" give "[REV] Sales"; with null or
                        // empty text only "[REV]" remains.
                        StringBuilder keyText = new StringBuilder("[" + GetKey(iObject, iShowTechName) + "]");
                        if (!string.IsNullOrEmpty(iObject.getText()))
                        {
                            keyText.Append(" ");
                        }

                        keyText.Append(iObject.getText());
                        result = keyText.ToString();
                        break;

                    // Any mode other than Key, TextKey or KeyText, including text-only, shows just
                    // the object's text.
                    default:
                        result = iObject.getText();
                        break;
                }
            }
            return result;
        }

        public static string GetText(CoeKeyTextDisplay iTextKeyDisplay, IMdHierarchy iObject, bool iShowTechName, bool iShowVersion, bool iShowValidTo)
        {
            string result = "";

            if (iObject != null)
            {
                switch (iTextKeyDisplay)
                {
                    case CoeKeyTextDisplay.Key:
                        result = GetKey(iObject, iShowTechName);
                        break;

                    case CoeKeyTextDisplay.TextKey:
                        // Here the text part is the hierarchy text with its optional version and
                        // valid-to suffixes, not the bare getText value.
                        StringBuilder textKey = new StringBuilder(GetText(iObject, iShowVersion, iShowValidTo));

                        if (textKey.Length > 0)
                        {
                            textKey.Append(" ");
                        }

                        textKey.Append("[" + GetKey(iObject, iShowTechName) + "]");
                        result = textKey.ToString();
                        break;

                    case CoeKeyTextDisplay.KeyText:
                        StringBuilder keyText = new StringBuilder("[" + GetKey(iObject, iShowTechName) + "]");
                        // The space is decided from the hierarchy's raw text, while the appended
                        // part includes the optional suffixes.
                        if (iObject.getText() != null && iObject.getText().Length > 0)
                        {
                            keyText.Append(" ");
                        }
                        keyText.Append(GetText(iObject, iShowVersion, iShowValidTo));
                        result = keyText.ToString();
                        break;

                    default:
                        result = GetText(iObject, iShowVersion, iShowValidTo);
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the hierarchy's text, then appends suffixes in a fixed order. For example, text
        /// "Org", version "2" and a valid-to date give "Org (2) (&lt;date&gt;)". A null hierarchy
        /// yields an empty string.
        /// </summary>
        private static string GetText(IMdHierarchy iMdHierarchy, bool iShowVersion, bool iShowValidTo)
        {
            if (iMdHierarchy == null)
            {
                return "";
            }

            StringBuilder name = new StringBuilder(iMdHierarchy.getText());
            if (iShowVersion)
            {
                string version = iMdHierarchy.getVersion();
                // A null or empty version adds nothing, so no empty parentheses appear.
                if (!string.IsNullOrEmpty(version))
                {
                    name.Append(" (" + version + ")");
                }
            }

            // The valid-to suffix needs both the flag and a validity time span on the hierarchy.
            if (iShowValidTo && iMdHierarchy.hasValidityTimeSpan())
            {
                // The date is converted to UTC, then formatted with the current culture's short
                // date pattern.
                var date = iMdHierarchy.getValidTo().ToUtcDateTime();
                name.Append(" (");
                name.Append(date.ToShortDateString());
                name.Append(")");
            }

            return name.ToString();
        }

        /// <summary>
        /// Returns the key part used inside the brackets or on its own in Key mode.
        /// </summary>
        private static string GetKey(IObject iObject, bool iShowTechName)
        {
            // The technical name is used only for variables and only when requested; every other
            // object falls back to getName.
            if (iShowTechName && iObject is IVariable)
            {
                return (iObject as IVariable).getTechnicalName();
            }
            return iObject.getName();
        }
    }
}
