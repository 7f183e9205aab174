namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// The ribbon edit box control.
    /// </summary>
    public class RibbonEditBoxControl : RibbonBaseExControl
    {
        #region Fields

        /// <summary>
        /// The initial text.
        /// </summary>
        private FixedStringProperty mInitialText = new FixedStringProperty();

        /// <summary>
        /// The max length.
        /// </summary>
        private FixedIntProperty mMaxLength = new FixedIntProperty();

        /// <summary>
        /// The size string.
        /// </summary>
        private FixedStringProperty mSizeString = new FixedStringProperty();

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonEditBoxControl"/> class.
        /// </summary>
        /// <param name="id">
        /// The control id.
        /// </param>
        public RibbonEditBoxControl(string id)
            : base(id)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonEditBoxControl"/> class.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        public RibbonEditBoxControl(Cof.Interfaces.CustomUI.Ribbon.IdMsoEnum id)
            : base(id)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonEditBoxControl"/> class.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <param name="iType">
        /// The type.
        /// </param>
        public RibbonEditBoxControl(string id, RibbonId.IdTypeEnum iType)
            : base(id, iType)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the initial text.
        /// </summary>
        public FixedStringProperty InitialText
        {
            get
            {
                return this.mInitialText;
            }
        }

        /// <summary>
        /// Gets the max length.
        /// </summary>
        public FixedIntProperty MaxLength
        {
            get
            {
                return this.mMaxLength;
            }
        }

        /// <summary>
        /// Gets the size string.
        /// </summary>
        public FixedStringProperty SizeString
        {
            get
            {
                return this.mSizeString;
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// The get properties.
        /// </summary>
        /// <returns>
        /// The properties.
        /// </returns>
        public override Dictionary<string, string> GetProperties()
        {
            Dictionary<string, string> returner = base.GetProperties();
            // The value is emitted only when it has been set explicitly, so the ribbon's default
            // length applies otherwise.
            if (this.mMaxLength.Initialized)
            {
                returner.Add("maxLength", $"{this.mMaxLength.Value}");
            }

            // An empty size string is left out, because it would give the box no sizing template.
            if (this.mSizeString.Initialized && !string.IsNullOrEmpty(this.mSizeString.Value))
            {
                returner.Add("sizeString", this.mSizeString.Value);
            }

            // The GetText callback is wired only when there is initial text to return, so an empty
            // box sends no text request.
            if (this.mInitialText.Initialized && !string.IsNullOrEmpty(this.mInitialText.Value))
            {
                returner.Add("getText", "GetText");
            }

            // OnChange is always wired, so the host callback must exist for every edit box.
            returner.Add("onChange", "OnChange");

            return returner;
        }

        /// <summary>
        /// The get xml.
        /// </summary>
        /// <returns>
        /// The xml.
        /// </returns>
        public override string GetXML()
        {
            StringBuilder returner = new StringBuilder();
            returner.Append("<editBox");
            // Edit boxes have no children, so the element is self-closing.
            this.ConcatenateProperties(returner, this.GetProperties());
            returner.Append("/>");
            return returner.ToString();
        }

        /// <summary>
        /// The on change.
        /// </summary>
        /// <param name="iText">
        /// The new text.
        /// </param>
        public void OnChange(string iText)
        {
        }

        #endregion
    }
}
