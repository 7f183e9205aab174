/*
 * Builds a landscape XML parser by trying an online source first and a cached copy second, calling
 * the supplied create method for each and stopping at the first call that does not throw. When the
 * online source succeeds and the cache setting is on, the parsed document is handed to
 * SapLogonXmlCacheHandler so that a cached copy exists for later use.
 */
using System;
using System.Linq;
using DrameVel.Cof.ConnectionService.SAPUILandscape.Interfaces;
using DrameVel.Cof.Interfaces.Logging;
using Newtonsoft.Json.Linq;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape
{
    internal class MultiFileParserCreator : ParserCreator
    {
        private readonly string _onlineFile;
        private readonly string _cachedFile;
        private readonly Func<string, ISapUiLandscapeXmlParser> _createMethod;

        /// <summary>
        /// The base class receives the online URI unless it is blank, in which case it receives the
        /// cached one. The fields keep both URIs trimmed, with null turned into empty.
        /// </summary>
        internal MultiFileParserCreator(string sapUiLandscapeXmlOnlineFileUri, string sapUiLandscapeXmlCachedFileUri, 
            Func<string, ISapUiLandscapeXmlParser> parserCreateMethod)
            : base(string.IsNullOrWhiteSpace(sapUiLandscapeXmlOnlineFileUri) ? sapUiLandscapeXmlCachedFileUri : sapUiLandscapeXmlOnlineFileUri)
        {
            _onlineFile = sapUiLandscapeXmlOnlineFileUri?.Trim() ?? string.Empty;
            _cachedFile = sapUiLandscapeXmlCachedFileUri?.Trim() ?? string.Empty;
            _createMethod = parserCreateMethod 
                            ?? throw new ArgumentNullException(nameof(parserCreateMethod));
            TraceLog.Debug("INI: Created MultiFileParserCreator with '" +  _onlineFile + "' (online) " +
                           "and '" + _cachedFile +  "'");
        }

        public override ISapUiLandscapeXmlParser CreateParser()
        {
            // Online comes first, blanks are dropped, and a cached path equal to the online one
            // ignoring case is removed. Example: an empty online path and cached "c.xml" give just
            // "c.xml", which does not equal the online path, so nothing is cached.
            string[] files = new [] {_onlineFile, _cachedFile}
                        .Where(f => !string.IsNullOrWhiteSpace(f))
                        .Distinct(StringComparer.OrdinalIgnoreCase)
                        .ToArray();
            if (!files.Any())
            {
                return null;
            }
            foreach (string file in files)
            {
                bool isOnlineFile = string.Equals(file, _onlineFile);
                try
                {
                    // A null result is returned at once without trying the next file; only an
                    // exception moves on to the next one.
                    var xmlParser = _createMethod.Invoke(file);
                    if (isOnlineFile && xmlParser != null && LandscapeConfiguration.Instance.CacheSapUiLandscapeXml.Value)
                    {
                        SapLogonXmlCacheHandler.Instance.CacheFile(file, xmlParser.Source);
                    }
                    return xmlParser;
                }
                catch (Exception ex)
                {
                    TraceLog.Warn("INI: Error while creating MultiFileParserCreator for '" + file + "': " + ex.Message);
                    continue;
                }
            }

            TraceLog.Warn("INI: Could not create MultiFileParserCreator from any of " + string.Join(", ", files));
            return null;
        }
    }
}
