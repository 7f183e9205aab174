/*
 * Stores a ribbon control size as a SizePropertyEnum, which defaults to normal, and shows and
 * accepts it as localized text.
 */
using System;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Localisation;

using System.Xml.Serialization;

namespace DrameVel.Cof.ApplicationBuilder.Model.Properties
{
    /// <summary>
    /// Defines ribbon control size property.
    /// </summary>
    public class SizeProperty : Property
    {
        /// <summary>
        /// Initializes a new instance of <see cref="SizeProperty"/> class.
        /// </summary>
        public SizeProperty()
        {
            base.Type = PropertyType.Size;
            base.Name = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.Size", "Size");
            // New controls start at normal size.
            base.Value = SizePropertyEnum.normal;
        }

        /// <inheritdoc />
        [XmlIgnore]
        public override object DisplayValue
        {
            get
            {
                // A non-enum Value is switched as the enum's zero value, so it reaches the default
                // branch only if neither normal nor large equals zero.
                switch (this.Value is SizePropertyEnum ? ((SizePropertyEnum)Value) : 0)
                {
                    case SizePropertyEnum.normal:
                        return LocalisationGlobals.
                            CofTexts.
                            GetLocalizedText("lbl.NormalButtonSize", "Normal");
                    case SizePropertyEnum.large:
                        return LocalisationGlobals.
                            CofTexts.
                            GetLocalizedText("lbl.LargeButtonSize", "Large");
                    default:
                        // Returns Value when it is a string and null otherwise.
                        return this.Value as string;
                }
            }
            // Known display texts are converted back to the enum; other values are written
            // straight into Value.
            set
            {
                string text = value as string;
                // Compares against the text of the current language, so a label from another
                // language is not recognized and falls through to the final branch.
                if (text != null && text == LocalisationGlobals.CofTexts.GetLocalizedText("lbl.NormalButtonSize", "Normal"))
                {
                    base.Value = SizePropertyEnum.normal;
                }
                else if (text != null && text == LocalisationGlobals.CofTexts.GetLocalizedText("lbl.LargeButtonSize", "Large"))
                {
                    base.Value = SizePropertyEnum.large;
                }
                else
                {
                    // The base setter writes the value unchanged through Value.
                    base.DisplayValue = value;
                }
            }
        }
    }
}
