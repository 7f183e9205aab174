/*
 * Chooses which parser creator to build from one or two landscape XML paths, depending on whether
 * includes are enabled. The public constructor reads that switch from the service configuration,
 * while the internal one lets a caller pass it in.
 */
using DrameVel.Cof.ConnectionService.SAPUILandscape.Interfaces;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape
{
    public class ParserCreatorFactory
    {
        private readonly bool _enableIncludesInSapUiLandscapeXml;

        internal ParserCreatorFactory(bool enableIncludesInSapUiLandscapeXml)
        {
            _enableIncludesInSapUiLandscapeXml = enableIncludesInSapUiLandscapeXml;
        }

        public ParserCreatorFactory() : this(ConnectionServiceConfiguration.Instance.EnableIncludesInSapUiLandscapeXml.Value)
        {
        }

        /// <summary>
        /// Returns null only when both paths are blank. Otherwise the include switch selects the
        /// static create method that MultiFileParserCreator will call for each file.
        /// </summary>
        public ISapUiLandscapeXmlParserCreate CreateParserCreator(string sapUiLandscapeXmlOnlinePath, string sapUiLandscapeXmlCachedPath)
        {
            if (string.IsNullOrWhiteSpace(sapUiLandscapeXmlOnlinePath) &&
                string.IsNullOrWhiteSpace(sapUiLandscapeXmlCachedPath))
            {
                return null;
            }

            var parserCreateMethod = _enableIncludesInSapUiLandscapeXml
                                        ? (System.Func<string, ISapUiLandscapeXmlParser>)ParserCreator.CreateParserWithIncludingSupport
                                        : BaseParserCreator.CreateParser;
            return new MultiFileParserCreator(sapUiLandscapeXmlOnlinePath, sapUiLandscapeXmlCachedPath,  parserCreateMethod);
        }

        /// <summary>
        /// A blank path gives null. With includes off a BaseParserCreator is built; otherwise a
        /// ParserCreator is built.
        /// </summary>
        public ISapUiLandscapeXmlParserCreate CreateParserCreator(string sapUiLandscapeXmlPath)
        {
            if (string.IsNullOrWhiteSpace(sapUiLandscapeXmlPath))
            {
                return null;
            }

            if (!_enableIncludesInSapUiLandscapeXml)
            {
                return new BaseParserCreator(sapUiLandscapeXmlPath);
            }

            return new ParserCreator(sapUiLandscapeXmlPath);
        }
    }
}
