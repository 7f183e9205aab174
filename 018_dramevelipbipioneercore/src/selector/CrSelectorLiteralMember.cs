/*
 * Represents a selector member that stands for a fixed literal string instead of a real
 * characteristic member. Name, Caption and ToString all return that literal, so assigning Literal
 * changes all three at once. The display presentation either comes from the caller or, when none
 * is given, is chosen from the characteristic's key and text display mode.
 */
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.pioneer.core.selector
{
    /// <summary>
    /// Literal member, used in search dialogs
    /// for "no selected member", and, in again next moment,
    /// "any value".
    /// </summary>
    public class CrSelectorLiteralMember : ICrSelectorLiteralMember, ICrSelectorMemberBase
    {
        private string _literal;
        private ICrSelectorCharacteristic _characteristic;

        /// <summary>
        /// Passes a null presentation, so InitPresentation runs. iCharacteristic and its
        /// Characteristic must then be non-null, or the constructor throws a
        /// NullReferenceException.
        /// </summary>
        public CrSelectorLiteralMember(string iLiteral, ICrSelectorCharacteristic iCharacteristic)
            : this(iLiteral, iCharacteristic, null)
        {
        }

        public CrSelectorLiteralMember(string iLiteral, ICrSelectorCharacteristic iCharacteristic, CrPresentation iPresentation)
            : base()
        {
            // Both fields are assigned before InitPresentation because that method reads
            // _characteristic.
            _literal = iLiteral;
            _characteristic = iCharacteristic;
            if (iPresentation == null)
            {
                InitPresentation();
            }
            else
            {
                Presentation = iPresentation;
            }
        }

        /// <summary>
        /// Initializes the presentation.
        /// </summary>
        private void InitPresentation()
        {
            CrPresentation presentation = null;

            // Key mode, KeyAndText mode and any other mode get the key presentation meant for
            // input fields. Text and TextAndKey modes get the text presentation instead.
            switch (_characteristic.Characteristic.GetMemberAccessKeyTextMode())
            {
                case CrSelectorTextKeyDisplayMode.Key:
                    presentation = _characteristic.Characteristic.GetKeyPresentationForDisplayInInputField();
                    break;

                case CrSelectorTextKeyDisplayMode.Text:
                case CrSelectorTextKeyDisplayMode.TextAndKey:
                    presentation = _characteristic.Characteristic.GetTextPresentation();
                    break;

                case CrSelectorTextKeyDisplayMode.KeyAndText:
                default:
                    presentation = _characteristic.Characteristic.GetKeyPresentationForDisplayInInputField();
                    break;
            }

            
            // The presentation is stored through the public property, the same path that the
            // constructor uses for a presentation the caller supplies.
            Presentation = presentation;
        }

        #region ICrSelectorLiteralMember Members

        public string Literal
        {
            get
            {
                return _literal;
            }
            set
            {
                // Name, Caption and ToString read this same field, so they follow the new value.
                _literal = value;
            }
        }

        #endregion

        #region ICrSelectorMemberBase Members

        public string Name
        {
            get
            {
                return _literal;
            }
        }

        public string Caption
        {
            get
            {
                return _literal;
            }
        }

        /// <summary>
        /// Set only during construction within this class. Changing Characteristic later does not
        /// recompute it.
        /// </summary>
        public CrPresentation Presentation { get; set; }

        public ICrSelectorCharacteristic Characteristic
        {
            get
            {
                return _characteristic;
            }
            set
            {
                // Replacing the characteristic keeps the Presentation that was derived from the
                // earlier one.
                _characteristic = value;
            }
        }

        #endregion

        public override string ToString()
        {
            return _literal;
        }
    }
}
