/*
 * Maps source system URLs to target system URLs for transports, using a setting that holds either
 * inline XML or a file URI. The Instance getter deserializes the setting, validates it and caches
 * the result. Custom ReadXml code on TransportInfo reads each target and its sources. Whenever
 * Transports is assigned, a case-insensitive source-to-target dictionary is rebuilt from it.
 * TryGetTarget looks a URL up in that dictionary, first as an exact match and then as a prefix
 * match.
 */
using DrameVel.Cof.Framework.Extensions;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace dramevel.ip.bi.pioneer.common.Connectivity.Transport
{
    public class SystemTransportMap
    {
        private static SystemTransportMap _instance;
        private TransportInfo[] _transports = Array.Empty<TransportInfo>();

        /// <summary>
        /// Exposed as read-only but cast back to Dictionary in CreateSourceTargetMap, where it is
        /// cleared and refilled.
        /// </summary>
        private readonly IReadOnlyDictionary<string, string> _sourceTargetMap =
            new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public SystemTransportMap() { }
        
        public static SystemTransportMap Instance
        {
            get
            {
                if (_instance != null) return _instance;

                // A null result, from an empty setting or a failed read, is not cached, so every
                // access reads the setting again.
                var instance = DeserializeFromSetting();
                if (instance != null)
                {
                    // Validation exceptions escape from the getter before _instance is
                    // assigned, so the next access re-reads the setting.
                    Validate(instance);
                }
                _instance = instance;

                // The log shows -1 when no map could be loaded.
                CoLogger.Write($"Initialized transport map with {_instance?.Transports.Length ?? -1} targets.", 
                    CoLogger.Severity.Verbose);
                return _instance;
            }
        }

        [XmlAttribute]
        public string Version { get; set; }

        [XmlAttribute(AttributeName = "UsePlatformSystem")]
        public string UsePlatformSystemAsString { get; set; }

        [XmlIgnore]
        public bool UsePlatformSystem
        {
            get
            {
                if (string.IsNullOrWhiteSpace(UsePlatformSystemAsString))
                {
                    return false;
                }
                // Fallback example: "Yes" fails bool.TryParse, becomes "yes" and gives true. "no"
                // or "2" gives false.
                if (!bool.TryParse(UsePlatformSystemAsString, out var result))
                {
                    CoLogger.Write("Couldn't parse UsePlatformSystemAsString to bool. Trying fallback. UsePlatformSystem value: " + UsePlatformSystemAsString, CoLogger.Severity.Warning);
                    var value = UsePlatformSystemAsString.ToLowerInvariant();
                    result = "true" == value || value == "1" || value == "yes" || value == "y";
                    CoLogger.Write($"Fallback returning {result}", CoLogger.Severity.Warning);
                }
                return result;
            }
            set
            {
                // Stores "true" or "false", which bool.TryParse reads back directly.
                UsePlatformSystemAsString = value.ToString().ToLowerInvariant();
            }
        }
        
        public IEnumerable<string> Targets => Transports.Select(t => t.Target.Url.AbsoluteUri);

        public IEnumerable<string> Sources => Transports.SelectMany(t => t.Sources.Select(s => s.Url.AbsoluteUri));

        public TransportInfo[] Transports
        {
            get => _transports;
            // Assigning a non-null array rebuilds the lookup. Assigning null leaves the previous
            // lookup entries in place.
            set
            {
                _transports = value;
                if (_transports != null)
                {
                    CreateSourceTargetMap();
                }
            }
        }

        public bool TryGetTarget(string sourceUrl, out string targetUrl)
        {
            if (sourceUrl == null) throw new ArgumentNullException(nameof(sourceUrl));

            if (!Uri.TryCreate(sourceUrl, UriKind.Absolute, out var uri))
            {
                targetUrl = null;
                return false;
            }

            if (_sourceTargetMap.TryGetValue(uri.AbsoluteUri, out targetUrl))
            {
                return true;
            }

            targetUrl = _sourceTargetMap.FirstOrDefault(kvp => uri.AbsoluteUri.StartsWith(kvp.Key, StringComparison.OrdinalIgnoreCase))
                .Value;

            return !string.IsNullOrWhiteSpace(targetUrl);
        }

        //For unit testing only!
        internal static void Reset()
        {
            _instance = null;
        }
        private void CreateSourceTargetMap()
        {
            var sourceTargetMapDict = (Dictionary<string, string>) _sourceTargetMap;
            // Transports without a Target are skipped. A source listed under several targets maps
            // to the last one, because overwriteExistingValue is true.
            var sourceTargetMap = from tp in Transports
                let tgt = tp.Target?.Url.AbsoluteUri
                where tgt != null
                from src in tp.Sources
                select new { Source = src.Url.AbsoluteUri, Target = tgt };

            sourceTargetMapDict.Clear();
            sourceTargetMapDict.AddRange(sourceTargetMap, m => m.Source, m => m.Target,
                throwOnExistingKey: false, overwriteExistingValue: true);
        }

        private static SystemTransportMap DeserializeFromSetting()
        {
            var xmlConfig = ConnectionConfiguration.Instance.SystemTransportMap.Value;
            if (string.IsNullOrWhiteSpace(xmlConfig)) return null;

            try
            {
                // An absolute file URI is loaded from disk with DTDs prohibited, then turned back
                // into text. Any other value is treated as the XML itself.
                if (Uri.TryCreate(xmlConfig, UriKind.Absolute, out var uri) && uri.IsFile)
                {
                    // throws file not found exception etc. 
                    using (var xmlReader = XmlReader.Create(xmlConfig, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
                    {
                        xmlConfig = XDocument.Load(xmlReader).ToString();
                    }
                }
                var s = new XmlSerializer(typeof(SystemTransportMap));

                using (TextReader reader = new StringReader(xmlConfig))
                {
                    return (SystemTransportMap) s.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                // Every exception, including a missing file or malformed XML, is logged together
                // with the configuration text and ends in a null result.
                CoLogger.Write($"Could not deserialize System transport map. Error: {ex}\r\n\r\n{xmlConfig}", CoLogger.Severity.Error);
            }

            return null;
        }

        private static void Validate(SystemTransportMap map)
        {
            // Targets and sources are compared case-insensitively across all transports. Any
            // duplicate, or an empty target, throws.
            var targetsList = map.Targets.ToList();
            var distinctTargets = targetsList.Distinct(StringComparer.OrdinalIgnoreCase).ToList();

            if (targetsList.Count != distinctTargets.Count)
            {
                throw new InvalidOperationException("There are duplicate targets.");
            }
            if (distinctTargets.Any(string.IsNullOrWhiteSpace))
            {
                throw new InvalidOperationException("Empty target found");
            }
            
            var sourcesList = map.Sources.ToList();
            var distinctSources = sourcesList.Distinct(StringComparer.OrdinalIgnoreCase).ToList();

            if (sourcesList.Count != distinctSources.Count)
            {
                throw new InvalidOperationException("There are duplicate sources.");
            }
        }
    }

    [XmlType(TypeName = "System")]
    public class TransportableSystem
    {
        [XmlText]
        public Uri Url { get; }

        internal TransportableSystem(string url)
        {
            // Only non-blank absolute URIs are accepted. The implicit string conversion below
            // relies on this check, so an invalid URL throws ArgumentException.
            if (string.IsNullOrWhiteSpace(url) || !Uri.TryCreate(url, UriKind.Absolute, out var uri))
            {
                throw new ArgumentException(nameof(url));
            }

            Url = uri;
        }

        public static implicit operator TransportableSystem(string url)
        {
            return new TransportableSystem(url);
        }

        public override string ToString()
        {
            return Url.AbsoluteUri;
        }
    }

    public class TransportInfo : IXmlSerializable
    {
        private readonly List<TransportableSystem> _sources = new List<TransportableSystem>();

        public TransportInfo() { }

        public TransportInfo(string source, string target)
        {
            // The source is checked for null here and then validated by the implicit conversion to
            // TransportableSystem.
            if (string.IsNullOrWhiteSpace(target) || !Uri.TryCreate(target, UriKind.Absolute, out var targetUri))
            {
                throw new ArgumentException(nameof(target));
            }

            Target = target;
            _sources.Add(source ?? throw new ArgumentNullException(nameof(source)));
        }

        public TransportableSystem Target { get; private set; }

        /// <summary>
        /// Returns a new array each time, so callers cannot add sources through it.
        /// </summary>
        public TransportableSystem[] Sources => _sources.ToArray();

        public override string ToString()
        {
            return $"Target: {Target}, Sources: {string.Join(", ", Sources.Select(s => s.Url))}";
        }

        public System.Xml.Schema.XmlSchema GetSchema() => null;

        public void ReadXml(System.Xml.XmlReader reader)
        {
            // Target is required. The assignment goes through the implicit conversion, so an
            // invalid URL throws ArgumentException.
            Target = reader.GetAttribute("Target") ?? throw new InvalidOperationException("Target cannot be empty");
            
            var source = reader.GetAttribute("Source");
            // Short form: a single Source attribute on the element. Read moves past the element,
            // and no children are expected.
            if (!string.IsNullOrWhiteSpace(source))
            {
                _sources.Add(source);
                reader.Read();
                return;
            }

            while (reader.Read() && reader.NodeType != XmlNodeType.EndElement)
            {
                while ("System".Equals(reader.LocalName, StringComparison.OrdinalIgnoreCase) && reader.NodeType != XmlNodeType.EndElement)
                {
                    var url = reader.HasAttributes ? reader.GetAttribute("Url") : null;
                    var inner = reader.ReadInnerXml();

                    if (string.IsNullOrWhiteSpace(url) && !string.IsNullOrWhiteSpace(inner))
                    {
                        url = inner;
                    }

                    // Blank entries are logged and skipped instead of failing the whole map.
                    if (string.IsNullOrWhiteSpace(url))
                    {
                        CoLogger.Write($"Found empty url for source system for target '{Target}'", CoLogger.Severity.Verbose);
                        continue;
                    }

                    _sources.Add(url);
                }

                if (reader.NodeType == XmlNodeType.EndElement)
                {
                    break;
                }
            }

            // Consumes the enclosing end tag so the serializer continues with the next sibling.
            reader.ReadEndElement();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // The map can only be read from XML; serializing a TransportInfo throws.
            throw new NotSupportedException();
        }
    }
}
