/*
 * Assembles help-site addresses from state set through the setter methods, then renders them on
 * demand: GetUrl builds a topic address from the product identifier, and GetProductUrl builds a
 * product page from the product name. Both go through GetPath, which joins the segments with
 * slashes. Each then writes the path into one static UriBuilder with the https scheme and a fixed
 * host, so the latest call decides that shared builder's path. The setters may be called in any
 * order before building, and unset fields contribute empty segments.
 */
using System;
using System.Text;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.Core.Help
{
    class HelpUrlBuilder
    {
        /// <summary>
        /// Shared by every instance; each GetUrl call overwrites its Path before reading it back.
        /// </summary>
        private static readonly UriBuilder _uriBuilder = new UriBuilder(Uri.UriSchemeHttps, HOST_NAME);
        private const string HOST_NAME = "help.vendor.example";
        private const string VIEWER = "viewer";
        private const string PRODUCT = "product";
        private const string DRAFT = "DRAFT";
        private const string PATH_SEPARATOR = "/";
        private const string VERSION_SEPARATOR = ".";
        private const string EXTENSION = ".html";
        private const string DEFAULT_LANGUAGE_CODE = "en-US";

        private bool _isDraft;
        /// <summary>
        /// Used until SetLanguage is called.
        /// </summary>
        private string _languageCode = DEFAULT_LANGUAGE_CODE;
        private string _majorVersion;
        private string _minorVersion;
        private string _productId;
        private string _productName;
        private string _servicePack;
        private string _topicId;

        public string GetProductUrl()
        {
            return GetUrl(true);
        }

        /// <summary>
        /// A null url yields false rather than throwing.
        /// </summary>
        public static bool IsValidUrl(string url)
        {
            return url?.StartsWith(_uriBuilder.ToString()) ?? false;
        }

        public string GetUrl()
        {
            return GetUrl(false);
        }

        public void SetDraft(bool isDraft)
        {
            _isDraft = isDraft;
        }

        public void SetLanguage(string language)
        {
            // The language goes through the shared converter to a CultureInfo, and the culture
            // name from its TextInfo is what appears in the path.
            var cultureInfo = LocalisationGlobals.Converter.GetCultureInfoFromLanguage(language);
            _languageCode = cultureInfo.TextInfo.CultureName;
        }

        public void SetMajorVersion(string version)
        {
            _majorVersion = version;
        }

        public void SetMinorVersion(string version)
        {
            _minorVersion = version;
        }

        public void SetProductId(string productId)
        {
            _productId = productId;
        }

        public void SetProductName(string productName)
        {
            _productName = productName;
        }

        public void SetServicePack(string version)
        {
            _servicePack = version;
        }

        public void SetTopicId(string topicId)
        {
            _topicId = topicId;
        }

        private string GetLanguage()
        {
            return _languageCode;
        }

        private string GetPath(bool onlyProduct)
        {
            var path = new StringBuilder();

            path.Append(VIEWER);

            if (onlyProduct)
            {
                path.Append(PATH_SEPARATOR);
                path.Append(PRODUCT);
            }

            if (_isDraft)
            {
                path.Append(PATH_SEPARATOR);
                path.Append(DRAFT);
            }

            if (onlyProduct)
            {
                path.Append(PATH_SEPARATOR);
                path.Append(_productName);
            }
            else
            {
                path.Append(PATH_SEPARATOR);
                path.Append(_productId);
            }

            path.Append(PATH_SEPARATOR);
            path.Append(GetVersion());
            path.Append(PATH_SEPARATOR);
            path.Append(GetLanguage());

            // The topic file is added only for topic addresses and only when a non-blank topic id
            // is set; otherwise the path ends at the language.
            if (!string.IsNullOrWhiteSpace(_topicId) && !onlyProduct)
            {
                path.Append(PATH_SEPARATOR);
                path.Append(_topicId);
                path.Append(EXTENSION);
            }

            return path.ToString();
        }

        private string GetUrl(bool onlyProduct)
        {
            _uriBuilder.Path = GetPath(onlyProduct);

            return _uriBuilder.ToString();
        }

        /// <summary>
        /// The result always has four dot-separated parts, and the last is fixed at 0. A null part
        /// appends nothing, so an unset minor version with major 2 and service pack 3 gives 2..3.0.
        /// </summary>
        private string GetVersion()
        {
            var version = new StringBuilder();

            version.Append(_majorVersion);
            version.Append(VERSION_SEPARATOR);
            version.Append(_minorVersion);
            version.Append(VERSION_SEPARATOR);
            version.Append(_servicePack);
            version.Append(VERSION_SEPARATOR);
            version.Append("0");

            return version.ToString();
        }
    }
}
