/*
 * Single shared placeholder for mixed values; its text is looked up among the localized texts
 * once, with "Multiple Values" as the fallback.
 */
using System;

namespace dramevel.ip.bi.pioneer.common.models
{
    #region CoPropertyMultiValue

    [Serializable]
    public class CoPropertyMultiValue
    {
        private static CoPropertyMultiValue msInstance;
        private string mText;

        #region Properties
        /// <summary>
        /// Created on first read and reused afterwards, so its text keeps the language that was
        /// active at that moment.
        /// </summary>
        public static CoPropertyMultiValue Instance => msInstance ?? (msInstance = new CoPropertyMultiValue());

        public string Text => mText;
        #endregion

        #region Constructors and Destructors

        private CoPropertyMultiValue()
        {
            mText = utils.CoLanguageOptions.GetLocalizedText("cmd.Indeterminate", "Multiple Values");
        }
        #endregion

        public override string ToString() => mText;
    }

    #endregion
}
