/*
 * Holds a checked landscape XML location and turns it into a parser when asked. The constructor
 * rejects a null or empty URI. Each CreateParser call loads the document again with XDocument.Load
 * and wraps it in a SapUiLandscapeXmlParser, which reads only that one file. Subclasses override
 * the parameterless CreateParser to change how the stored URI is parsed.
 */
using DrameVel.Cof.ConnectionService.SAPUILandscape.Interfaces;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;
using System;
using System.Xml.Linq;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape
{
    /// <inheritdoc />
    public class BaseParserCreator : ISapUiLandscapeXmlParserCreate
    {
        /// <summary>URI of the SAPUILandscape xml file</summary>
        protected readonly string _sapUiLandscapeXmlFileUri;

        /// <summary>Defines the base parser.</summary>
        /// <param name="sapUiLandscapeXmlFileUri">URI of SAP UI Landscape.xml.</param>
        ///<exception cref="ArgumentNullException"><paramref name="sapUiLandscapeXmlFileUri"/> is <see langword="null"/> or empty.</exception>
        public BaseParserCreator(string sapUiLandscapeXmlFileUri)
        {
            // The rejected value is written to the trace log before throwing and no instance is
            // created, so _sapUiLandscapeXmlFileUri is never null or empty afterwards.
            if (string.IsNullOrEmpty(sapUiLandscapeXmlFileUri))
            {
                TraceLog.Info(FrameworkLogCategory.Default, "INI: File/URI '" + sapUiLandscapeXmlFileUri + "' is NULL.");
                throw new ArgumentNullException(nameof(sapUiLandscapeXmlFileUri));
            }

            _sapUiLandscapeXmlFileUri = sapUiLandscapeXmlFileUri;
        }

        /// <inheritdoc />
        public virtual ISapUiLandscapeXmlParser CreateParser()
        {
            return CreateParser(_sapUiLandscapeXmlFileUri);
        }

        /// <returns>Class name and <see cref="_sapUiLandscapeXmlFileUri" /></returns>
        public override string ToString()
        {
            return "{" + GetType().Name + ": File=" + _sapUiLandscapeXmlFileUri + "}";
        }

        /// <summary>
        /// ParserCreator uses this to load included files; load or XML errors from XDocument.Load
        /// reach the caller unchanged.
        /// </summary>
        internal static ISapUiLandscapeXmlParser CreateParser(string sapUiLandscapeXmlFileUri)
        {
            return 
                new SapUiLandscapeXmlParser(
                    XDocument.Load(sapUiLandscapeXmlFileUri)
                );
        }
    }
}
