/*
 * Builds a parser that merges a main landscape file with the files it lists under Includes. The
 * main document is loaded into a ParserWithIncludingSupport and its include URLs are read in index
 * order. Each included file is loaded with the plain base parser and appended before the merged
 * parser is returned.
 */
using DrameVel.Cof.ConnectionService.SAPUILandscape.Interfaces;
using DrameVel.Cof.Interfaces.Logging;
using System;
using System.Xml.Linq;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape
{
    /// <inheritdoc />
    public class ParserCreator : BaseParserCreator, ISapUiLandscapeXmlParserCreate
    {
        /// <summary>Defines the parser.</summary>
        /// <param name="sapUiLandscapeXmlFileUri">URI of SAP UI Landscape.xml.</param>
        ///<exception cref="ArgumentNullException"><paramref name="sapUiLandscapeXmlFileUri"/> is <see langword="null"/> or empty.</exception>
        public ParserCreator(string sapUiLandscapeXmlFileUri) : base(sapUiLandscapeXmlFileUri)
        {
            TraceLog.Debug("INI: Created parser for '" + _sapUiLandscapeXmlFileUri + "'");
        }

        /// <inheritdoc />
        public override ISapUiLandscapeXmlParser CreateParser()
        {
            return CreateParserWithIncludingSupport(_sapUiLandscapeXmlFileUri);
        }

        internal static ISapUiLandscapeXmlParser CreateParserWithIncludingSupport(string file)
        {
            var parserWithIncludingSupport =
                new ParserWithIncludingSupport(
                    XDocument.Load(file)
                );

            // Included files get the plain parser from BaseParserCreator, so Includes inside an
            // included file are not followed, and an include that fails to load aborts the whole
            // call.
            foreach(var sapUILandscapeXmlUriFromInclude in parserWithIncludingSupport.GetIncludes())
            {
                var includedParser =
                    CreateParser(sapUILandscapeXmlUriFromInclude);

                parserWithIncludingSupport.Include(includedParser);
            }

            return parserWithIncludingSupport;
        }
    }
}
