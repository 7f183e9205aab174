using DrameVel.Cof.Framework;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.FrameworkExt.Utils;
using DrameVel.Cof.Interfaces.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using dramevel.ip.bi.pioneer.common.Configuration;

namespace dramevel.ip.bi.pioneer.common.Credentials.Sac
{
    [DebuggerDisplay("Credentials: {Credentials.Count}")]
    [Serializable]
    public class SacCredentialStore : IXmlSerializable
    {
        private const string ElementSacCredentialStore = nameof(SacCredentialStore);
        private const string ElementCredentials = "Credentials";
        private const string ElementSacCredential = nameof(SacCredential);

        private readonly ConcurrentHashSet<SacCredential> _cred = new ConcurrentHashSet<SacCredential>();

        /// <summary>
        /// Used by CredentialManager to serialize
        /// </summary>
        internal SacCredentialStore() { }

        // ReSharper disable once InconsistentNaming
        /// <summary>
        /// Gets the collection of SAC credentials
        /// </summary>
        public ISet<SacCredential> Credentials => _cred;

        /// <summary>
        /// Removes all credentials matching the condition
        /// </summary>
        /// <param name="match">evaluation the filter condition for removal</param>
        /// <returns></returns>
        public int RemoveAll(Predicate<SacCredential> match) => _cred.RemoveAll(match);

        /// <summary>
        /// Add multiple credentials
        /// </summary>
        /// <param name="collection"></param>
        public void AddRange(IEnumerable<SacCredential> collection) => _cred.AddRange(collection);

        ///<inheritdoc />
        public XmlSchema GetSchema() => null;

        ///<inheritdoc />
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void ReadXml(XmlReader reader)
        {
            do
            {
                // The loop stops only at the store's end tag. Each credential's ReadXml must
                // advance the reader past its element, or the inner while loop never ends.
                if (ElementSacCredentialStore.Equals(reader.LocalName)
                    && reader.NodeType == XmlNodeType.EndElement)
                {
                    // end of credential store
                    reader.ReadEndElement();
                    break;
                }

                while (ElementSacCredential.Equals(reader.LocalName))
                {
                    // read all SAC credentials until end tag <Credentials> is reached
                    SacCredential cred = new SacCredential();
                    cred.ReadXml(reader);
                    _cred.Add(cred);
                }
            } while (reader.Read());
        }
        ///<inheritdoc />
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(ElementCredentials);
            // Credentials are written newest first by RestApiToken.RetrievedOn, so RestApiToken
            // must be set on every credential.
            foreach (SacCredential cre in _cred.OrderByDescending(c => c.RestApiToken.RetrievedOn))
            {
                writer.WriteStartElement(ElementSacCredential);
                cre.WriteXml(writer);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }

    [Serializable]
    [DebuggerDisplay("Token: {AccessToken?.Value}, RetrievedOn: {RetrievedOn}, RefreshToken: {RefreshToken?.Value}")]
    public struct AccessTokenInfo : IEquatable<AccessTokenInfo>
    {
        /// <summary>
        /// Access token
        /// </summary>
        public CryptoString AccessToken { get; set; }

        /// <summary>
        /// Token type
        /// </summary>
        public string TokenType { get; set; }

        /// <summary>
        /// Lifetime in seconds
        /// </summary>
        public int ExpiresIn { get; set; }

        /// <summary>
        /// Date when the token expires
        /// </summary>
        [XmlIgnore]
        public DateTime ExpiryDate => RetrievedOn.AddSeconds(ExpiresIn);

        /// <summary>
        /// Refresh token if available
        /// </summary>
        public CryptoString RefreshToken { get; set; }

        /// <summary>
        /// Scope info, if available
        /// </summary>
        [XmlElement(IsNullable = false)]
        public string Scope { get; set; }

        /// <summary>
        /// Date when the token was retrieved.
        /// </summary>
        public DateTime RetrievedOn { get; set; }

        /// <summary>
        /// Token has just been refreshed after expired state. This is flag is only used during authentication process and can be ignored elsewhere.
        /// </summary>
        public bool IsRefreshed { get; set; }
        /// <summary>
        /// URL to retrieve token.
        /// </summary>
        public string TokenUrl { get; set; }
        /// <summary>
        /// URL of SAP BusinessObjects Cloud authorization endpoint.
        /// </summary>
        public string AuthorizationUrl { get; set; }
        /// <summary>
        /// Flag indicates if tokens are being retrieved using an external browser instance.
        /// </summary>
        public bool IsExternalBrowserBased { get; set; }

        /// <inheritdoc />
        public bool Equals(AccessTokenInfo other) => string.Equals(AccessToken?.Value, other.AccessToken?.Value) &&
                                                     RetrievedOn.Equals(other.RetrievedOn) &&
                                                     ExpiresIn == other.ExpiresIn &&
                                                     string.Equals(TokenType, other.TokenType) &&
                                                     string.Equals(TokenUrl, other.TokenUrl) &&
                                                     string.Equals(Scope, other.Scope) &&
                                                     string.Equals(RefreshToken?.Value, other.RefreshToken?.Value) &&
                                                     IsExternalBrowserBased == other.IsExternalBrowserBased;

        /// <inheritdoc />
        public override bool Equals(object obj) => obj is AccessTokenInfo accessTokenInfo && Equals(accessTokenInfo);

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                // The fields are combined in the same order as Equals using the multiplier 397,
                // and unchecked lets the multiplication wrap on overflow instead of throwing.
                var hashCode = AccessToken?.Value != null ? AccessToken.Value.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ RetrievedOn.GetHashCode();
                hashCode = (hashCode * 397) ^ ExpiresIn;
                hashCode = (hashCode * 397) ^ (TokenType != null ? TokenType.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (TokenUrl != null ? TokenUrl.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Scope != null ? Scope.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (RefreshToken?.Value != null ? RefreshToken.Value.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ IsExternalBrowserBased.GetHashCode();
                return hashCode;
            }
        }

        /// <inheritdoc />
        public static bool operator ==(AccessTokenInfo left, AccessTokenInfo right) => left.Equals(right);

        /// <inheritdoc />
        public static bool operator !=(AccessTokenInfo left, AccessTokenInfo right) => !left.Equals(right);

        /// <summary>
        /// Creates an Access Token from a JSON string
        /// </summary>
        /// <param name="json">JSON string</param>
        /// <param name="isExternalBrowserBased">Origin of the token is external browser.</param>
        /// <returns></returns>
        public static AccessTokenInfo FromJson(string json, bool isExternalBrowserBased)
        {
            JObject imObj = JObject.Parse(json);
            // Whitespace is trimmed, and an empty scope is stored as null, which
            // XmlElement(IsNullable = false) then leaves out.
            var scope = imObj["scope"]?.ToString().Trim(); // propagated by SACs oAuth implementation

            return new AccessTokenInfo
            {
                AccessToken = (CryptoString)imObj["access_token"]?.ToString(),
                TokenType = imObj["token_type"]?.ToString(),
                ExpiresIn = imObj["expires_in"]?.Value<int>() ?? 0,
                RefreshToken = (CryptoString)imObj["refresh_token"]?.ToString(),
                Scope = string.IsNullOrEmpty(scope) ? null : scope,
                RetrievedOn = SacAccessValidator.Instance.GetNetworkTime() ?? DateTime.Now,
                IsExternalBrowserBased = isExternalBrowserBased
            };
        }
    }
}
