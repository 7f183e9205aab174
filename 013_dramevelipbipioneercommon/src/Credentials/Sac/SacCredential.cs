/*
 * Holds one stored login for a system (its URL, system type, access token, user name, CSRF token
 * and cookies) and converts it to and from XML by hand. ReadXml walks the child elements by name
 * in one forward pass and tolerates a wrapper element and unknown nodes. WriteXml emits the
 * children in a fixed order. User name and CSRF token go through CryptoString. Each cookie is
 * binary-serialized with its value encrypted, then base64-encoded, and on reading it is restored
 * only through a binder that admits a fixed list of types. Identity, equality and hashing derive
 * from the user name and URL alone.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Security;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using System.Diagnostics;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;

namespace dramevel.ip.bi.pioneer.common.Credentials.Sac
{
    [SecurityCritical]
    [DebuggerDisplay("Id: {Id}, Url: {SystemUrl}, AccessToken: {RestApiToken.AccessToken}, X-CSRF: {XCsrfToken}")]
    public class SacCredential : IXmlSerializable, IEquatable<SacCredential>
    {
        public SacCredential()
        {
            // Cookie names are matched without regard to case, so "sid" and "SID" share one entry.
            Cookies = new Dictionary<string, Cookie>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Id XORs the hash of the plain user name with the hash of the trimmed URL, so tokens,
        /// cookies and system type play no part; a null user name hashes like an empty string.
        /// </summary>
        [XmlIgnore]
        public int Id => (UserName ?? ((CryptoString)string.Empty)).GetHashCode() ^ (SystemUrl?.Trim() ?? string.Empty).GetHashCode();

        public SystemType SystemType { get; set; } = SystemType.Unknown;

        public AccessTokenInfo RestApiToken { get; set; }

        public CryptoString UserName { get; set; }

        public CryptoString XCsrfToken { get; set; }

        public Dictionary<string, Cookie> Cookies { get; private set; }

        public string SystemUrl { get; set; }

        // Names of the child elements that ReadXml dispatches on
        private static readonly HashSet<string> ChildElementNames = new HashSet<string>(StringComparer.Ordinal)
        {
            "RestApiToken", "UserName", "XCsrfToken", "SystemUrl", "SystemType", "Cookies"
        };

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            string endName = "SacCredential";
            // The SacCredential tag, or any element not in ChildElementNames, is taken as the
            // wrapper: its name becomes endName and its start tag is consumed. Otherwise the
            // reader is taken to sit on the first child already, and the loop stops at a closing
            // SacCredential tag.
            if (string.Equals(reader.LocalName, "SacCredential")
                || (reader.NodeType == XmlNodeType.Element && !ChildElementNames.Contains(reader.LocalName)))
            {
                endName = reader.LocalName;
                reader.ReadStartElement();
            }

            // Each child is dispatched by name inside one pass. Every branch consumes its element,
            // which advances the reader to the next sibling. The loop ends on the closing
            // wrapper tag.
            do
            {
                // RestApi-Token
                if (string.Equals(reader.LocalName, "RestApiToken"))
                {
                    // The token is a nested serialized element, so the RestApiToken tags are
                    // consumed on either side of it.
                    reader.ReadStartElement();

                    XmlSerializer serializer = new XmlSerializer(typeof(AccessTokenInfo));
                    RestApiToken = (AccessTokenInfo)serializer.Deserialize(reader);

                    reader.ReadEndElement();
                }

                // UserName
                if (string.Equals(reader.LocalName, "UserName"))
                {
                    // CryptoString.ReadXml reads and decrypts the whole element and leaves the
                    // reader on the next sibling.
                    this.UserName = new CryptoString();
                    this.UserName.ReadXml(reader);
                }

                // XCsrfToken
                if (string.Equals(reader.LocalName, "XCsrfToken"))
                {
                    this.XCsrfToken = new CryptoString();
                    this.XCsrfToken.ReadXml(reader);
                }

                // SystemUrl
                if (string.Equals(reader.LocalName, "SystemUrl"))
                {
                    this.SystemUrl = reader.ReadElementContentAsString();
                }

                // SystemType
                if (string.Equals(reader.LocalName, "SystemType"))
                {
                    // Parsing ignores case, and unknown or empty text falls back to
                    // SystemType.Unknown instead of failing.
                    this.SystemType = Enum.TryParse(reader.ReadElementContentAsString(), true, out SystemType systemType) ? systemType : SystemType.Unknown;
                }  

                // Cookies
                if (string.Equals(reader.LocalName, "Cookies"))
                {
                    // On the first pass this steps past the Cookies start tag, and IsStartElement
                    // also skips whitespace. Later passes start on the node after the previous
                    // cookie.
                    while (string.Equals(reader.LocalName, "Cookie") || (reader.Read() && reader.IsStartElement("Cookie")))
                    {
                        // Cookie name is stored in attribute
                        var cookieName = reader.GetAttribute("Name") ?? "<Unknown>";

                        // Cookies are stored as base64 encoded strings, which represent the binary serialized cookie object
                        using (var inStream = new MemoryStream(Convert.FromBase64String(reader.ReadElementContentAsString())))
                        {
                            var formatter = new BinaryFormatter { Binder = new CookieSerializationBinder() };
                            var cookie = (Cookie)formatter.Deserialize(inStream);
                            // Stored cookie values are ciphertext from the per-user cryptor, and
                            // this turns them back into plain text.
                            cookie.Value = new CryptoString(cookie.Value, false, true).Value;

                            // Dictionary.Add throws on a duplicate name (compared without case),
                            // which aborts the whole read.
                            Cookies.Add(cookieName, cookie);
                        }

                        // After the last cookie the reader sits on the closing Cookies tag;
                        // consuming it moves the reader to the next sibling.
                        if (reader.NodeType == XmlNodeType.EndElement && reader.LocalName == "Cookies")
                        {
                            reader.ReadEndElement();
                            break;
                        }
                    }
                }

                // Any other node is skipped whole, so the loop always advances.
                if (!reader.EOF
                    && !(reader.NodeType == XmlNodeType.Element && ChildElementNames.Contains(reader.LocalName))
                    && !(reader.NodeType == XmlNodeType.EndElement && string.Equals(reader.LocalName, endName)))
                {
                    // Skip consumes the current node with all its children. Known child tags and
                    // the closing wrapper are left in place for the loop test and the next pass.
                    reader.Skip();
                }
            }
            while (!reader.EOF && (!string.Equals(reader.LocalName, endName) || (reader.NodeType != XmlNodeType.EndElement)));

            // Consumes the closing wrapper tag that stopped the loop.
            reader.ReadEndElement();
        }

        /// <summary>
        /// ReadXml dispatches by name, so the order written here is not required for reading back.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            // RestApiToken
            writer.WriteStartElement("RestApiToken");

            XmlSerializer serializer = new XmlSerializer(typeof(AccessTokenInfo));
            serializer.Serialize(writer, RestApiToken);
            
            writer.WriteEndElement();

            // UserName
            writer.WriteStartElement("UserName");

            // A null user name leaves an empty element, which ReadXml reads back as an empty
            // string, not null.
            UserName?.WriteXml(writer);

            writer.WriteEndElement();

            // XCsrfToken
            writer.WriteStartElement("XCsrfToken");

            XCsrfToken?.WriteXml(writer);

            writer.WriteEndElement();

            // SystemType is left out when it is Unknown, which is also what ReadXml uses when the
            // element is missing.
            if (this.SystemType != SystemType.Unknown)
            {
                // SystemType
                writer.WriteStartElement("SystemType");

                writer.WriteValue(this.SystemType.ToString());

                writer.WriteEndElement();
            }

            // SystemUrl
            writer.WriteElementString("SystemUrl", SystemUrl ?? string.Empty);
    
            // Cookies
            writer.WriteStartElement("Cookies");

            Cookies.ToList().ForEach(c =>
            {
                writer.WriteStartElement("Cookie");

                writer.WriteAttributeString("Name", c.Key);

                // Cookies are stored as base64 encoded strings, which represent the binary serialized cookie object
                {
                    // The cookie's own value is swapped for ciphertext so the binary form holds no
                    // plain text. The finally block puts the plain value back even if
                    // serialization throws.
                    var formatter = new BinaryFormatter();
                    var plainValue = c.Value.Value;
                    c.Value.Value = new CryptoString(plainValue).GetEncryptedValue();
                    try
                    {
                        using (var outStream = new MemoryStream())
                        {
                            formatter.Serialize(outStream, c.Value);
                            outStream.Seek(0, SeekOrigin.Begin);

                            var encodedCookie = Convert.ToBase64String(outStream.ToArray());

                            writer.WriteValue(encodedCookie);
                        }
                    }
                    finally
                    {
                        c.Value.Value = plainValue;
                    }
                }

                writer.WriteEndElement();
            });

            writer.WriteEndElement();
        }

        public override string ToString()
        {
            return $"SacCredential {{Id: {Id}, Url: {SystemUrl}, AccessToken: {RestApiToken.AccessToken}, X-CSRF: {XCsrfToken}}}";
        }

        public bool Equals(SacCredential other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Equality rests on Id alone: the same user name and trimmed URL make two credentials
            // equal, whatever tokens they hold.
            return object.Equals(Id, other.Id);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The runtime types must match exactly, so a derived instance never equals a base one.
            return obj.GetType() == this.GetType() && Equals((SacCredential)obj);
        }

        public override int GetHashCode()
        {
            return this.Id;
        }

        // Only the types a serialized cookie consists of may be restored
        private sealed class CookieSerializationBinder : SerializationBinder
        {
            /// <summary>
            /// Full type names are compared by ordinal, and the assembly name plays no part in the
            /// check.
            /// </summary>
            static readonly HashSet<string> AllowedTypes = new HashSet<string>(StringComparer.Ordinal)
            {
                "System.Net.Cookie",
                "System.Net.CookieVariant",
                "System.Uri",
                "System.String",
                "System.DateTime",
                "System.Boolean",
                "System.Int32",
                "System.Int32[]"
            };

            /// <summary>
            /// A null name or a name outside AllowedTypes throws, which aborts Deserialize. An
            /// allowed name is resolved with the assembly name taken from the stream and must load,
            /// or it throws too.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == null || !AllowedTypes.Contains(typeName))
                {
                    throw new SerializationException($"Type '{typeName}' is not allowed in a stored cookie.");
                }

                return Type.GetType(typeName + ", " + assemblyName, true);
            }
        }
    }
}
