namespace dramevel.ip.bi.pioneer.controls.CurrencyTranslation
{
    using System;
    using dramevel.ip.bi.pioneer.common.commands;

    /// <summary>
    /// Carries one property name and value as strings, so a change can be recorded, undone and
    /// redone by the command processor.
    /// </summary>
    [Serializable]
    public class CurrencyTranslationPropertyNameValueCommand : CoCommandBase
    {
        private string mPropertyName;
        private string mPropertyValue;
        /// <summary>
        /// The command name for the <see cref="T:CurrencyTranslationPropertyNameValueCommand" />.
        /// </summary>
        public const string COMMAND_CURRENCY_TRANSLATION_PROPERTY_NAME_VALUEE_WPF = "dramevel.ip.bi.pioneer.powerpoint.controls.PresentationSettings.ViewModels.CurrencyTranslationPropertyNameValueCommand";

        #region initializing methods
        /// <summary>
        /// Initializes command name, text and icon.
        /// </summary>
        protected override void Init()
        {
            // The icon id -1 and the empty text mean the command has no icon or label.
            Init(COMMAND_CURRENCY_TRANSLATION_PROPERTY_NAME_VALUEE_WPF, -1, string.Empty);
        }

        /// <summary>
        /// Initializes command name, text and icon.
        /// </summary>
        /// <param name="iName">Name of the command</param>
        /// <param name="iIconId">Icon ID of the command</param>
        /// <param name="iText">Text of the command</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // The command does not depend on the selection context.
            IsContextDependent = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CurrencyTranslationPropertyNameValueCommand"/> class.
        /// </summary>
        /// <param name="iCommandProcessor">The command processor used for this command.</param>
        public CurrencyTranslationPropertyNameValueCommand(CoCommandProcessor iCommandProcessor)
                       : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CurrencyTranslationPropertyNameValueCommand"/> class with a specific other command
        /// </summary>
        /// <param name="iCommand">Another command</param>
        public CurrencyTranslationPropertyNameValueCommand(CoCommandBase iCommand)
                       : base(iCommand)
        {
        }
        #endregion

        #region Member variables
        /// <summary>
        /// Gets or sets the property name
        /// </summary>
        public string PropertyName
        {
            get { return mPropertyName; }
            set { mPropertyName = value; }
        }

        /// <summary>
        /// Gets or sets the property value
        /// </summary>
        public string PropertyValue
        {
            get { return mPropertyValue; }
            set { mPropertyValue = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Executes the Currency Translation command for Presentation in WPF.
        /// </summary> 
        /// <returns>Returns an indicator if the command was successfully executed</returns>
        protected override bool ExecuteCommand()
        {
            // It does nothing itself; the view model applies the value in
            // ProcessingFinishedHandler once processing has finished.
            return true;
        }

        /// <summary>
        /// Updates the "visible" state of this command.
        /// </summary>
        /// <param name="iCommandContext">Command information (e.g. selection)</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // The command is always enabled, whatever the context.
            base.Enabled = true;
        }
        #endregion
    }
}
