using dramevel.ip.bi.pioneer.common.models;

namespace dramevel.ip.bi.pioneer.excel.controls
{
    /// <summary>
    /// Helper class for <see cref="System.Windows.Forms.ComboBox"/> with a string value.
    /// </summary>
    public class EaStringComboBoxItem : CoPropertyString
    {
        public EaStringComboBoxItem(string iValue, string iValueText)
        {
            this.StringValue = iValue;
            ValueText = iValueText;
        }

        /// <summary>
        /// Shows ValueText when it has content. With a null or empty ValueText the base text is
        /// shown instead.
        /// </summary>
        public override string ToString()
        {
            string lString = base.ToString();
            if (!string.IsNullOrEmpty(ValueText))
            {
                lString = this.ValueText;
            }
            return lString;
        }
    }


    /// <summary>
    /// Helper class for <see cref="System.Windows.Forms.ComboBox"/> with a generic value type.
    /// </summary>
    /// <typeparam name="T">Type of the value of this combo-box-item</typeparam>
    public class EaComboBoxItem<T> : CoPropertyGeneric<T>
    {
        private string mToDisplay;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iToDisplay">Text of this item, or <see cref="string.Empty"/> if <c>null</c> is passed</param>
        /// <param name="iValueObject">generic item stored for later retrieval</param>
        public EaComboBoxItem(string iToDisplay, T iValueObject)
        {
            this.GenericValue = iValueObject;
            // A null display text is stored as empty, so such an item shows as a blank entry.
            this.mToDisplay = iToDisplay ?? "";
        }

        /// <summary>
        /// The text how this item shall be displayed.
        /// </summary>
        /// <returns>The <see cref="mToDisplay"/> or if that is <c>null</c> the result of <see cref="object.ToString"/>.</returns>
        public override string ToString()
        {
            return this.mToDisplay ?? base.ToString();
        }

        /// <summary>
        /// Shadows the string value of <see cref="CoPropertyString.StringValue"/>.
        /// </summary>
        public new string StringValue
        {
            // This member is hidden only for references typed as EaComboBoxItem<T>. Through a
            // base-typed reference the inherited StringValue is used instead of the display text.
            get { return this.ToString(); }
        }
    }
}
