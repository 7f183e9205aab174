/*
 * Keeps one process-wide store of SacCredential entries. The store is loaded from an XML file in
 * the user's settings folder when the class is first touched, pruned of expired entries, and
 * rewritten after changes. Lookups filter by user, system host, token host and browser flag, and
 * they return the most recently retrieved match. Add replaces obsolete entries for the same system
 * and can also pass a newer token to SacAccessValidator. Methods that change or write the store
 * are Synchronized, which on static methods locks on the type.
 */
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.settingsService;
using System;
using System.IO;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Security;
using System.Xml.Serialization;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace dramevel.ip.bi.pioneer.common.Credentials.Sac
{
    [SecurityCritical]
    public static class SacCredentialManager
    {
        /// <summary>
        /// Set only by the static constructor, from the store that Initialize loaded or created.
        /// </summary>
        static readonly SacCredentialStore StoreInstance;
        /// <summary>
        /// Lets Initialize run its body once; a second call returns null with a null store.
        /// </summary>
        static volatile bool _isInitialized;
        static readonly string FileStorage;
        /// <summary>
        /// Captures the scheme plus the following run of word characters, dots, hyphens, colons and
        /// '|' as "url"; the first other character, usually '/', ends the capture.
        /// </summary>
        static readonly Regex RootUrlRegEx = new Regex(@"(?<url>^http[s]?://[\w|\.\-\:]+)(?:.*)", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        static SacCredentialManager()
        {
            var filePath = Initialize(out SacCredentialStore store);

            if (store != null)
            {
                StoreInstance = store;
                FileStorage = filePath;
            }
        }

        static XmlSerializer _xmlSerializer;
        static XmlSerializer Serializer =>
            _xmlSerializer ?? (_xmlSerializer = new XmlSerializer(typeof(SacCredentialStore)));

        /// <summary>
        /// Returns a snapshot of all credentials
        /// </summary>
        public static SacCredential[] Credentials
        {
            get
            {
                // Newest RetrievedOn comes first, so FirstOrDefault over this array picks the most
                // recent match. Adding to or removing from the array does not change the store.
                return StoreInstance.Credentials.OrderByDescending(c => c.RestApiToken.RetrievedOn).ToArray();
            }
        }

        public static int CredentialCount
        {
            get
            {
                return StoreInstance.Credentials.Count;
            }
        }

        /// <summary>
        /// Loads and imports the access token store from filesystem.
        /// </summary>
        /// <returns>Path of the store file</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private static string Initialize(out SacCredentialStore store)
        {
            store = null;

            if (_isInitialized)
            {
                return null;
            }

            _isInitialized = true;

            CoLogger.Write("Initializing SacCredentialManager...", CoLogger.Severity.Verbose);

            // Falls back to the roaming application data folder when the settings service returns
            // no path.
            var dir = CoSettingsService.GetIsolatedSettingsPath() ?? Environment.ExpandEnvironmentVariables("%appdata%\\SAP\\cof");
            CoLogger.Write($"Loading SAC Credentials store from '{dir}'");

            var file = Path.Combine(dir, "SacCredentialStore.xml");

            // Only first time
            if (!File.Exists(file))
            {
                // A missing file is created holding an empty store. Nothing needs pruning, and a
                // failed write is only logged, so the in-memory store stays usable.
                CoLogger.Write($"Creating the SAC Credentials store for the first time in file '{file}'");

                store = new SacCredentialStore();
                if (!Serialize(store, file))
                {
                    CoLogger.Write("Failed to serialize the empty credential store and save to disk.",
                                    CoLogger.Severity.Error);
                }

                return file;
            }

            // A file that cannot be read or parsed gives an empty store with hadErrors set, which
            // forces the rewrite below.
            store = Deserialize(file, out var hadErrors);

            CoLogger.Write($"Loaded the SAC Credentials store contains {store.Credentials.Count} credentials.");

            // Remove old credentials
            var todayUtc = SacAccessValidator.Instance.GetNetworkTime()?.Date ?? DateTime.Today;
            // oldestDate is midnight of the reference day (network date, else the local date)
            // minus the configured validity. With 30 days, an entry retrieved at any time on the
            // 30th day back is kept and one from the 31st day back is dropped. Entries without a
            // refresh token are dropped whatever their age.
            var oldestDate = todayUtc.AddDays(-SacConfiguration.Instance.RefreshTokenValidityInDays.Value); // older than x days are removed
            var removed = store.RemoveAll(
                c => c.RestApiToken.RetrievedOn < oldestDate ||
                     string.IsNullOrWhiteSpace(c.RestApiToken.RefreshToken?.Value));

            // The file is rewritten only when something was pruned or the load failed, so an
            // unreadable file is replaced by the cleaned store.
            if (removed > 0 || hadErrors)
            {
                CoLogger.Write($"Removed {removed} Credentials which were older than {oldestDate:yyyy-MM-dd HH:ss:mm}. Is file corrupted: {hadErrors} (store will be updated).",
                               CoLogger.Severity.Verbose);

                Save(store, file);
            }

            return file;
        }

        /// <summary>
        /// Serializes the credential store into the provided file.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private static bool Serialize(SacCredentialStore store, string file)
        {
            CoLogger.Write($"Serialize information of credential store to file '{file}'", CoLogger.Severity.Verbose);

            try
            {
                // remove existing hidden attribute
                if (File.Exists(file))
                {
                    // Opening a hidden file with FileMode.Create fails, so the flag is cleared
                    // first; the rewritten file is not hidden again.
                    var attributes = File.GetAttributes(file);
                    if (attributes.HasFlag(FileAttributes.Hidden))
                    {
                        File.SetAttributes(file, attributes & ~FileAttributes.Hidden);
                    }
                }

                // The stream overload takes over the new stream and disposes it. Any error is
                // logged and reported as false.
                return Serialize(store, new FileStream(file, FileMode.Create, FileAccess.Write));
            }
            catch (Exception e)
            {
                CoLogger.Write(e, CoLogger.Severity.Error);
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        private static SacCredentialStore Deserialize(string file, out bool hadErrors)
        {
            CoLogger.Write($"De-serialize information of credential store from file '{file}'", CoLogger.Severity.Verbose);

            hadErrors = false;

            try
            {
                // Public xml usage requires opened reader
                using (var reader = new StreamReader(file))
                {
                    return Deserialize(reader);
                }
            }
            catch (Exception e)
            {
                CoLogger.Write(e, CoLogger.Severity.Error);
                hadErrors = true;
            }

            // Reached only after a failed read, so this overload never returns null from its own
            // error path.
            return new SacCredentialStore();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static bool IsMatching(this SacCredential credential, string user, string systemUrl, string tokenUrl, bool? isExternalBrowserBased)
        {
            // A null browser flag matches either kind of token; a non-null flag must equal the
            // token's flag.
            if (credential == null ||
                (isExternalBrowserBased != null && credential.RestApiToken.IsExternalBrowserBased != isExternalBrowserBased)
               )
            {
                return false;
            }

            var credUser = (credential.UserName?.Value ?? string.Empty).Trim();
            var credUrl = (credential.SystemUrl)?.Trim() ?? string.Empty;
            var credTokenUrl = (credential.RestApiToken.TokenUrl)?.Trim() ?? string.Empty;

            systemUrl = systemUrl?.Trim() ?? string.Empty;

            // Each filter that is null or blank matches anything. URLs match on host alone,
            // ignoring scheme, port and path, so a credential with no URL never matches a
            // non-blank URL filter. User names compare without case against the trimmed stored
            // name.
            return
                ((string.IsNullOrEmpty(user)                                ||     // Match user name
                  string.Equals(credUser, user, StringComparison.OrdinalIgnoreCase))  &&
                 (string.IsNullOrWhiteSpace(systemUrl)                      ||     // Match service/system URL
                  credUrl.HasSameHost(systemUrl))                                   &&
                 (string.IsNullOrWhiteSpace(tokenUrl)                       ||     // Match token URL
                  credTokenUrl.HasSameHost(tokenUrl)));
        }

        private static bool HasSameHost(this string uri1, string uri2)
        {
            try
            {
                // Blank input on either side means no match. A string Uri cannot parse, such as a
                // relative path, is logged and also counts as no match.
                if (string.IsNullOrWhiteSpace(uri1) || string.IsNullOrWhiteSpace(uri2))
                {
                    return false;
                }

                return string.Equals(new Uri(uri1).Host, new Uri(uri2).Host, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception e)
            {
                CoLogger.Write($"Exception while comparing hosts of the urls {uri1} and {uri2}: {e.Message}", CoLogger.Severity.Warning);
            }

            return false;
        }

        // check if the tokens are obsolete and should be deleted
        private static bool IsObsolete(this SacCredential credential, AccessTokenInfo newToken, string sysUrl)
        {
            // A credential whose token is the default value, or equal to the incoming token, is
            // always obsolete.
            if (credential.RestApiToken.Equals(default(AccessTokenInfo)) ||
                newToken == credential.RestApiToken)
            {
                return true;
            }

            // Otherwise it is obsolete when either URL is a prefix of the other, the browser flag
            // is the same and its token is not newer than the incoming one. User names are not
            // compared.
            if (sysUrl != null &&
                (credential.SystemUrl.StartsWith(sysUrl, StringComparison.OrdinalIgnoreCase) ||
                sysUrl.StartsWith(credential.SystemUrl, StringComparison.OrdinalIgnoreCase)) &&
                credential.RestApiToken.IsExternalBrowserBased == newToken.IsExternalBrowserBased &&
                credential.RestApiToken.RetrievedOn <= newToken.RetrievedOn)
            {
                return true;
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        private static void Save(SacCredentialStore store, string file)
        {
            try
            {
                // Null arguments fall back to the live store and its file path, which is how the
                // public Save works.
                var toSave = store ?? StoreInstance;
                CoLogger.Write($"Saving SAC credential store with {toSave.Credentials.Count} credentials...");
                if (!Serialize(toSave, file ?? FileStorage))
                {
                    CoLogger.Write("Failed to serialize the SAC credentials store.", CoLogger.Severity.Warning);
                }
            }
            catch (Exception e)
            {
                CoLogger.Write($"Caught an exception while saving the SAC credentials: {e}", CoLogger.Severity.Error);
            }
        }

        /// <summary>
        /// Serializes the provided credential store.
        /// </summary>
        internal static bool Serialize(SacCredentialStore store, Stream outputStream)
        {
            if (!outputStream.CanWrite)
            {
                throw new InvalidOperationException("Stream to store credentials cannot be written into");
            }

            // An empty qualified name suppresses the default xmlns:xsi and xmlns:xsd declarations
            // on the root element.
            var namespaces = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty });
            var settings = new XmlWriterSettings() { Indent = true, OmitXmlDeclaration = false };
            // The method takes ownership of outputStream and disposes it. It returns true or
            // throws, never false.
            using (var stream = outputStream)
            using (var writer = XmlWriter.Create(stream, settings))
            {
                Serializer.Serialize(writer, store, namespaces);
                return true;
            }
        }

        /// <summary>
        /// De-serializes the content of the provided store.
        /// </summary>
        internal static SacCredentialStore Deserialize(TextReader reader)
        {
            // The as cast yields null instead of throwing when the result is not a
            // SacCredentialStore.
            return Serializer.Deserialize(reader) as SacCredentialStore;
        }

        /// <summary>
        /// Try to get a stored access token for the provided system URL, token URL and user
        /// Attention: All should be provided, as these must match for security reason
        ///            If only system URL should be checked, token URL and user could be null
        /// </summary>
        public static bool TryGetAccessToken(string user, string systemUrl, string tokenUrl, bool isExternalBrowserBased, out AccessTokenInfo token)
        {
            token = default(AccessTokenInfo);

            try
            {
                // A null user becomes empty, which matches any stored user name. Errors are
                // logged, and the method then returns false with the default token.
                user = user ?? string.Empty;
                var credential = Credentials.FirstOrDefault(c => c.IsMatching(user, systemUrl, tokenUrl, isExternalBrowserBased));
                token = credential?.RestApiToken ?? default(AccessTokenInfo);

                return credential != null;
            }
            catch (Exception e)
            {
                CoLogger.Write($"Exception while looking for matching access token: {e}", CoLogger.Severity.Error);
            }

            return false;
        }

        /// <summary>
        /// Add entry directly
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static SacCredential Add(this AccessTokenInfo token, string systemUrl, string userName, CookieContainer cookies = null, SystemType systemType = SystemType.Unknown)
        {
            // Only the root URL is stored, so later lookups and duplicate checks work per site
            // rather than per page.
            var url = GetRootUrl(systemUrl ?? string.Empty);

            // Consider the root URL as services can respond to various sub-urls with a valid token
            var matching = StoreInstance.Credentials.FirstOrDefault(c => c.RestApiToken == token &&
                                                                         (c.SystemUrl.StartsWith(url, StringComparison.OrdinalIgnoreCase) ||
                                                                         url.StartsWith(c.SystemUrl, StringComparison.OrdinalIgnoreCase)));
            // An equal token already stored for a related URL is returned unchanged; nothing is
            // removed or saved.
            if (matching != null)
            {
                CoLogger.Write($"There is already a matching access token retrieved on {token.RetrievedOn:yyyy-MM-dd HH:mm:ss} for url '{url}'");
                return matching;
            }

            CoLogger.Write("Adding new SAC Credential for user " + userName + " and system URL " + systemUrl);

            // The raw systemUrl, not its root, goes into the prefix test in IsObsolete.
            var removed = StoreInstance.RemoveAll(c => c.IsObsolete(token, systemUrl));
            CoLogger.Write($"Removed {removed} old SAC credentials due to same system URL and user name.");

            var credential = new SacCredential
            {
                SystemUrl = url,
                UserName = (userName ?? string.Empty).Trim(),
                RestApiToken = token,
                SystemType = systemType
            };

            StoreInstance.Credentials.Add(credential);

            // Check whether there's already a token - if not just register the new one
            bool hadToken = SacAccessValidator.Instance.TryGetSacSystemAccessInfo(out string _, out AccessTokenInfo? existingToken) &&
                                    existingToken != null;

            // To prevent a second check in the Bi Login process add to the SAcCredetentialManager...
            if (systemType == SystemType.BOC)
            {
                // For BOC systems, the validator's token is set when it has none or holds an older
                // one; the full systemUrl is passed, not the root.
                if (!hadToken ||
                     token.RetrievedOn > existingToken.Value.RetrievedOn)
                {
                    SacAccessValidator.Instance.SetSacSystemAccessInfo(systemUrl, token);
                }

            }
            // Each new credential is written to disk at once, using the live store and its file.
            Save();

            return credential;
        }

        public static void Save()
        {
            // Not Synchronized itself; the private Save it calls takes the lock.
            SacCredentialManager.Save(null, null);
        }

        /// <summary>
        /// Clears all credentials related to a provided distinct system
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static int Clear(string systemUrl = null, string userName = null)
        {
            var removed = 0;
            try
            {
                // An empty token URL and a null browser flag act as wildcards, so when both
                // arguments are null every credential is removed.
                removed = StoreInstance.RemoveAll(c => c.IsMatching(userName, systemUrl, string.Empty, null));

                if (removed > 0)
                {
                    Save();
                }

                CoLogger.Write($"Removed {removed} credential(s) matching to url '{systemUrl}' and username '{userName}'.",
                               CoLogger.Severity.Verbose);
            }
            catch (Exception e)
            {
                CoLogger.Write($"Failed to remove credentials with url '{systemUrl}' and username '{userName}'. Exception: {e}",
                               CoLogger.Severity.Error);
            }

            // Stays 0 when removal throws, because the error is logged instead of rethrown.
            return removed;
        }

        public static bool HasCredentials(string systemUrl = null, bool matchOnlyRootUrl = true, bool isExtBrowserBased = false)
        {
            // The browser flag is always applied, so with the default false only credentials not
            // based on an external browser count. A null systemUrl matches any URL.
            var url = matchOnlyRootUrl ? GetRootUrl(systemUrl) : systemUrl ?? string.Empty;

            return StoreInstance.Credentials.Any(c => c.IsMatching(string.Empty, url, string.Empty, isExtBrowserBased));
        }

        public static string GetRootUrl(this string systemUrl)
        {
            if (string.IsNullOrWhiteSpace(systemUrl))
            {
                return string.Empty;
            }

            systemUrl = systemUrl.Trim().TrimEnd('/');
            var match = RootUrlRegEx.Match(systemUrl);

            if (match.Success && match.Groups.Count > 0)
            {
                systemUrl = match.Groups["url"]?.Value ?? systemUrl;
            }

            return systemUrl;
        }
    }
}
