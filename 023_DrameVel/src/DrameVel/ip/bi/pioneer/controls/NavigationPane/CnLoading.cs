using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
    /// <summary>
    /// Contains the text to be displayed in the load more control.
    /// </summary>
    public class CnLoading
    {
        /// <summary>
        /// Loading
        /// </summary>
        private string mText = CoLanguageOptions.GetLocalizedText("tnt.Loading", "Loading...");

        /// <summary>
        /// Instance
        /// </summary>
        private static CnLoading msInstance = new CnLoading();

        /// <summary>
        /// Contains the text to be displayed.
        /// </summary>
        private CnLoading()
        {

        }

        /// <summary>
        /// Contains Text property.
        /// </summary>
        public string Text
        {
            get
            {
                return mText;
            }
        }

        /// <summary>
        /// Instance of CnLoading singleton class.
        /// </summary>
        public static CnLoading Instance { get { return msInstance; } }
    }
}
