using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.Connections.Http.Rest;
using dramevel.ip.bi.pioneer.core.models.SAC.Versions;
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC
{
    public static class SacVersionApiHelper
    {
        /// <summary>
        /// Relative root for every request here: the public API service path for the given API
        /// version with /internal/models appended. Model and version segments are added after it.
        /// </summary>
        private static string GetApiBasePath(string apiVersion = "v1")
        {
            return SacApiHelper.GetPublicApiServiceBasePath(apiVersion) + "/internal/models";
        }

        /// <summary>
        /// Path for the version list of one model, e.g. model ABC with tenant T gives
        /// &lt;base&gt;/ABC/versions?tenant=T. A null, empty or whitespace tenant leaves the query
        /// string off entirely.
        /// </summary>
        private static string GenerateGetVersionsUrl(RestConnection restConnection, string modelId, string tenant, string apiVersion)
        {
            var url = GetApiBasePath(apiVersion) + "/" + modelId.ToDoubleUrlEncoded() + "/versions" + (string.IsNullOrWhiteSpace(tenant) ? string.Empty : "?tenant=" + tenant);
            return url;
        }

        /// <summary>
        /// Get all versions (public, private and restricted) for a given version and model.
        /// </summary>
        public static ExecutionGenericResultWrapper<CrModelVersions> GetVersions(this RestConnection restConnection, string modelId, string tenant, string apiVersion = "v1")
        {
            // The wrapper is created before the try so that it can be returned in both outcomes.
            // On success Result holds the deserialized versions. On failure Result stays unset and
            // Exception is filled in, so the exception does not propagate.
            ExecutionGenericResultWrapper<CrModelVersions> execution = new ExecutionGenericResultWrapper<CrModelVersions>();
            try
            {
                string requestUrl = GenerateGetVersionsUrl(restConnection, modelId, tenant, apiVersion);
                execution.Result = restConnection.Get<CrModelVersions>(requestUrl, string.Empty);
            }
            catch (Exception ex)
            {
                execution.Exception = ex;
                // Only a WebException carries a server response that can be parsed. Any other
                // exception leaves ErrorObject null, so callers must check HasException and not
                // rely on HasErrorObject alone.
                var webEx = ex as System.Net.WebException;

                if (webEx != null)
                {
                    execution.ErrorObject = RestConnection.CreateSacApiErrorObject(webEx);
                }
            }

            return execution;
        }

        /// <summary>
        /// Get all versions (public, private and restricted) for a given version and model.
        /// </summary>        
        public static async Task<ExecutionGenericResultWrapper<CrModelVersions>> GetVersionsAsync(this RestConnection restConnection, string modelId, string tenant, string apiVersion = "v1")
        {
            ExecutionGenericResultWrapper<CrModelVersions> resultWrapper = new ExecutionGenericResultWrapper<CrModelVersions>();
            try
            {
                string requestUrl = GenerateGetVersionsUrl(restConnection, modelId, tenant, apiVersion);
                // Uses the same URL as the synchronous GetVersions. ConfigureAwait(false) means
                // the continuation does not resume on the caller's captured context.
                resultWrapper.Result = await restConnection.GetAsync<CrModelVersions>(relativeAddress: requestUrl).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                resultWrapper.Exception = ex;
                var webEx = ex as System.Net.WebException;
                if (webEx != null)
                {
                    resultWrapper.ErrorObject = RestConnection.CreateSacApiErrorObject(webEx);
                }
            }

            return resultWrapper;
        }

        /// <summary>
        /// Returns full metadata for a given version.
        /// </summary>
        public static ExecutionGenericResultWrapper<CrModelVersion> GetFullVersionInformation(this RestConnection restConnection, string modelId, string versionId, string tenant, string apiVersion = "v1")
        {
            // Delegates with executeSynchronously set to true, so the private method takes the
            // blocking Get branch and reaches no await. The task it returns is therefore already
            // complete, and GetResult only unwraps it instead of waiting on pending asynchronous
            // work.
            return GetFullVersionInformationAsync(restConnection, modelId, versionId, tenant, true, apiVersion).GetAwaiter().GetResult();
        }
        
        /// <summary>
        /// Returns full metadata for a given version.
        /// </summary>
        public static Task<ExecutionGenericResultWrapper<CrModelVersion>> GetFullVersionInformationAsync(this RestConnection restConnection, string modelId, string versionId, string tenant, string apiVersion = "v1")
        {
            // Passing false selects the awaited GetAsync branch. The bool in fifth position is
            // what binds this call to the private overload, because it cannot match this method's
            // string apiVersion parameter.
            return GetFullVersionInformationAsync(restConnection, modelId, versionId, tenant, false, apiVersion);
        }

        /// <summary>
        /// Shared body of both GetFullVersionInformation variants. The flag chooses between a
        /// blocking request and an awaited one, while URL building and error capture stay
        /// identical.
        /// </summary>
        private static async Task<ExecutionGenericResultWrapper<CrModelVersion>> GetFullVersionInformationAsync(this RestConnection restConnection, string modelId, string versionId, string tenant, bool executeSynchronously, string apiVersion = "v1")
        {            
            ExecutionGenericResultWrapper<CrModelVersion> resultWrapper = new ExecutionGenericResultWrapper<CrModelVersion>();
            try
            {
                // The expand parameter already opens the query string, so the tenant is joined
                // with & rather than ?, e.g. tenant T yields
                // .../versions/<id>?expand=sharing-grantees,undo-states&tenant=T.
                string requestUrl = GetApiBasePath(apiVersion) + "/" + 
                    modelId.ToDoubleUrlEncoded() + "/versions/" + versionId.ToDoubleUrlEncoded() + "?expand=sharing-grantees,undo-states" + (string.IsNullOrWhiteSpace(tenant) ? string.Empty : "&tenant=" + tenant);
                if (executeSynchronously)
                {
                    resultWrapper.Result = restConnection.Get<CrModelVersion>(relativeAddress: requestUrl);
                }
                else
                {
                    resultWrapper.Result  = await restConnection.GetAsync<CrModelVersion>(relativeAddress: requestUrl).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                resultWrapper.Exception = ex;
                var webEx = ex as System.Net.WebException;
                if (webEx != null)
                {
                    resultWrapper.ErrorObject = RestConnection.CreateSacApiErrorObject(webEx);
                }
            }

            return resultWrapper;
        }

        /// <summary>
        /// Creates private copy of the public version. The source version must be publicly visible.
        /// </summary>
        public static ExecutionGenericResultWrapper<CrModelVersion> CopyToPrivate(this RestConnection restConnection, string modelId, string sourceVersionId, string newName, string tenant, CrModelCategories? category = null, string apiVersion = "v1")
        {
            ExecutionGenericResultWrapper<CrModelVersion> execution = new ExecutionGenericResultWrapper<CrModelVersion>();
            try
            {
                // A null id or name becomes an empty string before encoding, so the body carries
                // "" rather than a JSON null. Category is emitted only when it is supplied. For
                // example, source V1, name Copy and no category give {"sourceVersionId":"V1",
                // "description": "Copy"}.
                string requestBody = "{\"sourceVersionId\":" + (sourceVersionId ?? string.Empty).ToJsonEncoded() + ", \"description\": " + (newName ?? string.Empty).ToJsonEncoded() +
                                     (category.HasValue ? ", \"category\":" + category.Value.ToJsonEncoded() : string.Empty) + "}";
                // Copy is a model-level action: the source version travels in the body, not in the
                // path.
                string restUrl = GetApiBasePath(apiVersion) + "/" + modelId.ToDoubleUrlEncoded() + "/version-actions/copy-to-private" + (string.IsNullOrWhiteSpace(tenant) ? string.Empty : "?tenant=" + tenant);

                var response = restConnection.PostJson(restAddress: restUrl, json: requestBody);
                // The raw response text is deserialized here rather than by the connection. A
                // malformed body throws a Newtonsoft exception, which is captured in the wrapper
                // like any other failure.
                execution.Result = JsonConvert.DeserializeObject<CrModelVersion>(response.Response);
            }
            catch (Exception ex)
            {
                execution.Exception = ex;
                var webEx = ex as System.Net.WebException;
                if (webEx != null)
                {
                    execution.ErrorObject = RestConnection.CreateSacApiErrorObject(webEx);
                }
            }

            return execution;
        }

        /// <summary>
        /// Performs various public edit operations.
        /// </summary>
        public static ExecutionVoidWrapper StartPublicEdit(this RestConnection restConnection, string modelId, string versionId, string tenant, string apiVersion = "v1")
        {
            // GetHeaderStringFromKeyValue inserts dictionary values into the body verbatim, so
            // each value must already be a JSON literal. That is why the version id goes through
            // ToJsonEncoded, which gives it its quotes and escaping.
            var contentKeyValuePairs = new Dictionary<string, string>
            {
                {"versionId", versionId.ToJsonEncoded() }
            };

            // The model id is URL-encoded here because DoPublicEditOperation puts it into the path
            // unchanged. Passing a raw id would skip the encoding that every other path in this
            // class applies.
            return restConnection.DoPublicEditOperation(
                SacApiHelper.ToDoubleUrlEncoded(modelId),
                tenant,
                contentKeyValuePairs,
                "start-public-edit", 
                apiVersion);
        }

        /// <summary>
        /// Async counterpart of StartPublicEdit: it sends the same body and action name, and only
        /// the transport call differs.
        /// </summary>
        public static async Task<ExecutionVoidWrapper> StartPublicEditAsync(this RestConnection restConnection, string modelId, string versionId, string tenant, string apiVersion = "v1")
        {
            var contentKeyValuePairs = new Dictionary<string, string>
            {
                {"versionId", versionId.ToJsonEncoded() }
            };

            return await restConnection.DoPublicEditOperationAsync(
                SacApiHelper.ToDoubleUrlEncoded(modelId),
                tenant,
                contentKeyValuePairs,
                "start-public-edit",
                apiVersion).ConfigureAwait(false);
        }

        public static ExecutionVoidWrapper SavePublicEdit(this RestConnection restConnection, string modelId, string versionId, string tenant, bool filterOutReadOnlyFacts = false, string apiVersion = "v1")
        {
            // Booleans are written as bare JSON literals. bool.ToString gives True or False, and
            // ToLower turns that into true or false, so with the default flag the body contains
            // "filterOutReadOnlyFacts": false.
            var contentKeyValuePairs = new Dictionary<string, string>
            {
                {"versionId", versionId.ToJsonEncoded() },
                {"filterOutReadOnlyFacts", filterOutReadOnlyFacts.ToString().ToLower() }
            };

            return restConnection.DoPublicEditOperation(
                SacApiHelper.ToDoubleUrlEncoded(modelId),
                tenant,
                contentKeyValuePairs,
                "save-public-edit", 
                apiVersion);
        }

        /// <summary>
        /// Same action pipeline as start and save, with discard-public-edit as the action segment
        /// and only the version id in the body.
        /// </summary>
        public static ExecutionVoidWrapper DiscardPublicEdit(this RestConnection restConnection, string modelId, string versionId, string tenant, string apiVersion = "v1")
        {
            var contentKeyValuePairs = new Dictionary<string, string>
            {
                {"versionId", versionId.ToJsonEncoded() }
            };

            return restConnection.DoPublicEditOperation(
                SacApiHelper.ToDoubleUrlEncoded(modelId),
                tenant,
                contentKeyValuePairs,
                "discard-public-edit", 
                apiVersion);
        }

        /// <summary>
        /// Async counterpart of DiscardPublicEdit; the encoded model id, body and action name are
        /// the same.
        /// </summary>
        public static async Task<ExecutionVoidWrapper> DiscardPublicEditAsync(this RestConnection restConnection, string modelId, string versionId, string tenant, string apiVersion = "v1")
        {
            var contentKeyValuePairs = new Dictionary<string, string>
            {
                {"versionId", versionId.ToJsonEncoded() }
            };

            return await restConnection.DoPublicEditOperationAsync(
                        SacApiHelper.ToDoubleUrlEncoded(modelId),
                        tenant,
                        contentKeyValuePairs,
                        "discard-public-edit",
                        apiVersion).ConfigureAwait(false);
        }

        /// <summary>
        /// Issues a DELETE on the version path itself. Result is whatever string the connection's
        /// Delete returns, and a failure comes back inside the wrapper instead of as an exception.
        /// </summary>
        public static ExecutionGenericResultWrapper<string> DeleteVersion(this RestConnection restConnection, string modelId, string versionId, string tenant, string apiVersion = "v1")
        {
            ExecutionGenericResultWrapper<string> execution = new ExecutionGenericResultWrapper<string>();
            try
            {
                string restUrl = GetApiBasePath(apiVersion) + "/" +
                                 modelId.ToDoubleUrlEncoded() + "/versions/" + versionId.ToDoubleUrlEncoded() + (string.IsNullOrWhiteSpace(tenant) ? string.Empty : "?tenant=" + tenant);

                execution.Result =  restConnection.Delete(relativeAddress: restUrl);
            }
            catch (Exception ex)
            {
                execution.Exception = ex;
                var webEx = ex as System.Net.WebException;
                if (webEx != null)
                {
                    execution.ErrorObject = RestConnection.CreateSacApiErrorObject(webEx);
                }
            }

            return execution;
        }

        /// <summary>
        /// Reads the undo history of one version from its undo-states sub-resource. This
        /// synchronous call does not force a fresh XSRF token.
        /// </summary>
        public static ExecutionGenericResultWrapper<VersionUndoStates> GetVersionUndoStates(this RestConnection restConnection, string modelId, string versionId, string tenant, string apiVersion = "v1")
        {
            var execution = new ExecutionGenericResultWrapper<VersionUndoStates>();
            try
            {
                string restUrl = GetApiBasePath(apiVersion) + "/" +
                                 modelId.ToDoubleUrlEncoded() + "/versions/" + versionId.ToDoubleUrlEncoded() + "/undo-states" + (string.IsNullOrWhiteSpace(tenant) ? string.Empty : "?tenant=" + tenant);

                // The purpose is passed through unchanged; its effect lies in the connection.
                execution.Result =  restConnection.Get<VersionUndoStates>(relativeAddress: restUrl, purpose: "GetUndoStates");
            }
            catch (Exception ex)
            {
                execution.Exception = ex;
                var webEx = ex as System.Net.WebException;
                if (webEx != null)
                {
                    execution.ErrorObject = RestConnection.CreateSacApiErrorObject(webEx);
                }
            }

            return execution;
        }

        public static async Task<ExecutionGenericResultWrapper<VersionUndoStates>> GetVersionUndoStatesAsync(this RestConnection restConnection, string modelId, string versionId, string tenant, string apiVersion = "v1")
        {
            ExecutionGenericResultWrapper<VersionUndoStates> resultWrapper = new ExecutionGenericResultWrapper<VersionUndoStates>();
            try
            {
                string restUrl = GetApiBasePath(apiVersion) + "/" +
                                 modelId.ToDoubleUrlEncoded() + "/versions/" + versionId.ToDoubleUrlEncoded() + "/undo-states" + (string.IsNullOrWhiteSpace(tenant) ? string.Empty : "?tenant=" + tenant);

                // The two undo-state readers differ here: only this one passes
                // forceWithNewXsrfToken: true to the connection, so a change to one does not carry
                // over to the other.
                resultWrapper.Result = await restConnection.GetAsync<VersionUndoStates>(relativeAddress: restUrl, purpose: "GetUndoStates", forceWithNewXsrfToken : true).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                resultWrapper.Exception = ex;
                var webEx = ex as System.Net.WebException;
                if (webEx != null)
                {
                    resultWrapper.ErrorObject = RestConnection.CreateSacApiErrorObject(webEx);
                }
            }

            return resultWrapper;
        }

        /// <summary>
        /// Moves a version to a chosen entry of its undo history. The wrapper reports only success
        /// or the captured failure.
        /// </summary>
        public static async Task<ExecutionVoidWrapper> GoToUndoStateAsync(this RestConnection restConnection, string modelId, string versionId, string stateId, string tenant, string apiVersion = "v1")
        {
            ExecutionVoidWrapper resultWrapper = new ExecutionVoidWrapper();
            try
            {
                // Unlike versionId, stateId is placed between literal quotes without going through
                // ToJsonEncoded. The value must therefore contain no character that JSON would
                // need to escape.
                string requestBodyString = "{\"versionId\": " + versionId.ToJsonEncoded() + ", \"stateId\": \"" + stateId + "\"}";
                string restUrl = GetApiBasePath(apiVersion) + "/" +
                                 modelId.ToDoubleUrlEncoded() + "/version-actions/go-to-undo-state" + (string.IsNullOrWhiteSpace(tenant) ? string.Empty : "?tenant=" + tenant);

                //the API returns Application/JSON but the body is always an empty string without any characters
                await restConnection.PostJsonAsync(restAddress: restUrl, json: requestBodyString).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                resultWrapper.Exception = ex;
                var webEx = ex as System.Net.WebException;
                if (webEx != null)
                {
                    resultWrapper.ErrorObject = RestConnection.CreateSacApiErrorObject(webEx);
                }
            }

            return resultWrapper;
        }

        /// <summary>
        /// Publishes the source version to a new version.
        /// </summary>
        public static ExecutionVoidWrapper PublishToNew(
            this RestConnection restConnection,
            string modelId,
            string sourceVersionId,
            string descriptionOfNewVersion,
            CrModelCategories category,
            string tenant,
            bool filterOutReadOnly = false,
            string apiVersion = "v1")
        {
            ExecutionVoidWrapper execution = new ExecutionVoidWrapper();
            try
            {
                // Category is always sent here, and descriptionOfNewVersion is not coalesced, so a
                // null description is encoded as the bare literal null. For example, source V1,
                // description Plan and the default flag give {"sourceVersionId": "V1",
                // "description": "Plan", "category": ..., "filterOutReadOnlyFacts": false}.
                string requestBody = "{\"sourceVersionId\": " + sourceVersionId.ToJsonEncoded() + ", \"description\": " + descriptionOfNewVersion.ToJsonEncoded()
                            + ", \"category\": " + category.ToJsonEncoded() + ", \"filterOutReadOnlyFacts\": " + filterOutReadOnly.ToString().ToLower() + "}";
                // Publishing is a model-level action: the source version travels only in the body.
                string restUrl = GetApiBasePath(apiVersion) + "/" + modelId.ToDoubleUrlEncoded() + "/version-actions/publish-to-new" + (string.IsNullOrWhiteSpace(tenant) ? string.Empty : "?tenant=" + tenant);

                //the response is not consumed
                restConnection.PostJson(restAddress: restUrl, json: requestBody);
            }
            catch (Exception ex)
            {
                execution.Exception = ex;
                var webEx = ex as System.Net.WebException;
                if (webEx != null)
                {
                    execution.ErrorObject = RestConnection.CreateSacApiErrorObject(webEx);
                }
            }

            return execution;
        }

        /// <summary>
        /// Replays the source version to the target version.
        /// </summary>
        public static ExecutionVoidWrapper PublishToExisting(
            this RestConnection restConnection,
            string modelId,
            string sourceVersionId,
            string targetVersionId,
            string tenant,
            bool filterOutReadOnly = false,
            bool filterOutUnchanged = true,
            string apiVersion = "v1")
        {
            ExecutionVoidWrapper execution = new ExecutionVoidWrapper();
            try
            {
                // Both version ids go in the body. filterOutUnchangedFacts defaults to true and
                // filterOutReadOnlyFacts to false, and both are written as lowercase JSON
                // booleans.
                string requestBody = "{\"sourceVersionId\": " + sourceVersionId.ToJsonEncoded() + ", \"targetVersionId\": " + targetVersionId.ToJsonEncoded()
                    + ", \"filterOutReadOnlyFacts\": " + filterOutReadOnly.ToString().ToLower() + ", \"filterOutUnchangedFacts\": " + filterOutUnchanged.ToString().ToLower() + "}";
                string restUrl = GetApiBasePath(apiVersion) + "/" + modelId.ToDoubleUrlEncoded() + "/version-actions/publish-to-existing" + (string.IsNullOrWhiteSpace(tenant) ? string.Empty : "?tenant=" + tenant);

                //the response is not consumed
                restConnection.PostJson(restAddress: restUrl, json: requestBody);
            }
            catch (Exception ex)
            {
                execution.Exception = ex;
                var webEx = ex as System.Net.WebException;
                if (webEx != null)
                {
                    execution.ErrorObject = RestConnection.CreateSacApiErrorObject(webEx);
                }
            }

            return execution;
        }

        /// <summary>
        /// Grants one user a privilege on a version through a PUT to the per-user sharing-grantees
        /// path. It returns a Task and must be awaited.
        /// </summary>
        public static async Task<ExecutionGenericResultWrapper<string>> ShareVersionWithUser(this RestConnection restConnection, string modelId, string versionId, string userId, GranteePrivilege privilege, string tenant, string apiVersion = "v1")
        {
            var resultWrapper = new ExecutionGenericResultWrapper<string>();
            try
            {
                // The argument checks throw inside the try, so a blank id does not escape as an
                // exception. It comes back as HasException, holding an ArgumentException whose
                // message is just the parameter name, and no request is sent.
                if (string.IsNullOrWhiteSpace(modelId))
                {
                    throw new ArgumentException($"{nameof(modelId)}");
                }

                if (string.IsNullOrWhiteSpace(versionId))
                {
                    throw new ArgumentException($"{nameof(versionId)}");
                }

                if (string.IsNullOrWhiteSpace(userId))
                {
                    throw new ArgumentException($"{nameof(userId)}");
                }

                // The enum value is interpolated by its ToString name, so a member named X gives
                // {"privilege":"X"}. The doubled braces produce literal braces in the interpolated
                // string.
                var content = $"{{\"privilege\":\"{privilege}\"}}";
                string restUrl = GetApiBasePath(apiVersion) + "/" +
                                 modelId.ToDoubleUrlEncoded() + "/versions/" + versionId.ToDoubleUrlEncoded() + "/sharing-grantees/" + userId + (string.IsNullOrWhiteSpace(tenant) ? string.Empty : "?tenant=" + tenant);

                var response = await restConnection.PutJsonAsync(url: restUrl, json: content).ConfigureAwait(false);
                // Result is the raw response text from the PUT, not a parsed model.
                resultWrapper.Result = response.Response;
            }
            catch (Exception ex)
            {
                resultWrapper.Exception = ex;
                var webEx = ex as System.Net.WebException;
                if (webEx != null)
                {
                    resultWrapper.ErrorObject = RestConnection.CreateSacApiErrorObject(webEx);
                }
            }

            return resultWrapper;
        }

        public static async Task<ExecutionGenericResultWrapper<string>> UnshareVersionForAllUsersAsync(this RestConnection restConnection, string modelId, string versionId, string tenant, string apiVersion = "v1")
        {
            var resultWrapper = new ExecutionGenericResultWrapper<string>();
            try
            {
                // The path ends at the sharing-grantees collection with no user segment, so this
                // DELETE addresses the whole collection rather than one user. No blank-id checks
                // run before the request.
                string restUrl = GetApiBasePath(apiVersion) + "/" +
                                 modelId.ToDoubleUrlEncoded() + "/versions/" + versionId.ToDoubleUrlEncoded() + "/sharing-grantees" + (string.IsNullOrWhiteSpace(tenant) ? string.Empty : "?tenant=" + tenant);

                
                resultWrapper.Result = await restConnection.DeleteAsync(relativeAddress: restUrl).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                resultWrapper.Exception = ex;
                var webEx = ex as System.Net.WebException;
                if (webEx != null)
                {
                    resultWrapper.ErrorObject = RestConnection.CreateSacApiErrorObject(webEx);
                }
            }

            return resultWrapper;
        }

        public static async Task<ExecutionGenericResultWrapper<string>> UnshareVersionForUserAsync(this RestConnection restConnection, string modelId, string versionId, string userId, string tenant, string apiVersion = "v1")
        {
            var resultWrapper = new ExecutionGenericResultWrapper<string>();
            try
            {
                string restUrl = GetApiBasePath(apiVersion) + "/" +
                                 modelId.ToDoubleUrlEncoded() + "/versions/" + versionId.ToDoubleUrlEncoded() + "/sharing-grantees/" + userId + (string.IsNullOrWhiteSpace(tenant) ? string.Empty : "?tenant=" + tenant);

                // Same path shape as in ShareVersionWithUser, but sent as a DELETE. Result holds
                // the string that DeleteAsync returns.
                resultWrapper.Result = await restConnection.DeleteAsync(relativeAddress: restUrl).ConfigureAwait(false);

            }
            catch (Exception ex)
            {
                resultWrapper.Exception = ex;
                var webEx = ex as System.Net.WebException;
                if (webEx != null)
                {
                    resultWrapper.ErrorObject = RestConnection.CreateSacApiErrorObject(webEx);
                }
            }

            return resultWrapper;
        }

        public static async Task<ExecutionGenericResultWrapper<SharingGrantees>> GetSharingGranteesAsync(this RestConnection restConnection, string modelId, string versionId, string tenant, string apiVersion = "v1")
        {
            var resultWrapper = new ExecutionGenericResultWrapper<SharingGrantees>();
            try
            {
                // Blank model or version ids are rejected before any request and are captured into
                // the wrapper as ArgumentException.
                if (string.IsNullOrWhiteSpace(modelId))
                {
                    throw new ArgumentException($"{nameof(modelId)}");
                }

                if (string.IsNullOrWhiteSpace(versionId))
                {
                    throw new ArgumentException($"{nameof(versionId)}");
                }
                string restUrl = GetApiBasePath(apiVersion) + "/" +
                                 modelId.ToDoubleUrlEncoded() + "/versions/" + versionId.ToDoubleUrlEncoded() + "/sharing-grantees" + (string.IsNullOrWhiteSpace(tenant) ? string.Empty : "?tenant=" + tenant);

                // GetAsync deserializes the response into SharingGrantees, so Result is a typed
                // object here rather than raw text.
                resultWrapper.Result = await restConnection.GetAsync<SharingGrantees>(relativeAddress: restUrl).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                resultWrapper.Exception = ex;
                var webEx = ex as System.Net.WebException;
                if (webEx != null)
                {
                    resultWrapper.ErrorObject = RestConnection.CreateSacApiErrorObject(webEx);
                }
            }

            return resultWrapper;
        }


        /// <summary>
        /// Common path for the public-edit actions: it validates the input, joins the key/value
        /// pairs into a JSON object and POSTs it to version-actions/&lt;operation&gt;. modelId must
        /// arrive already URL-encoded and each value already JSON-encoded, because neither is
        /// transformed here.
        /// </summary>
        private static ExecutionVoidWrapper DoPublicEditOperation(this RestConnection restConnection, string modelId, string tenant, IDictionary<string, string> bodyContent, string operation, string apiVersion = "v1")
        {
            ExecutionVoidWrapper execution = new ExecutionVoidWrapper();
            try
            {
                if (string.IsNullOrWhiteSpace(modelId))
                {
                    throw new ArgumentException($"{nameof(modelId)}");
                }

                // An empty dictionary would produce the body { }, so it is rejected up front. The
                // resulting ArgumentException is caught below like a request failure.
                if (bodyContent == null || !bodyContent.Any())
                {
                    throw new ArgumentException("Body content shall not be empty.");
                }

                // Each pair becomes "key": value, and the pairs are joined by commas inside
                // braces. For example, versionId with value "V1" yields { "versionId": "V1" }.
                string requestBodyString = "{ " + string.Join(", ", bodyContent.Select(kvp => GetHeaderStringFromKeyValue(kvp.Key, kvp.Value))) + " }";
                string restUrl = GetApiBasePath(apiVersion) + "/" + modelId + "/version-actions/" + operation + (string.IsNullOrWhiteSpace(tenant) ? string.Empty : "?tenant=" + tenant);

                //Either returns 200 OK with Content-Length "0" or 400 Bad request. Response value is irrelevant, so use non-generic overload
                var response = restConnection.PostJson(restAddress: restUrl, json: requestBodyString);

                // The response is only logged. The wrapper carries no result, so success means
                // that no exception was captured.
                CoLogger.Write($"Response from StartPublicEdit: {response}");
            }
            catch (Exception ex)
            {
                execution.Exception = ex;
                var webEx = ex as System.Net.WebException;
                if (webEx != null)
                {
                    execution.ErrorObject = RestConnection.CreateSacApiErrorObject(webEx);
                }
            }

            return execution;
        }

        /// <summary>
        /// Async twin of DoPublicEditOperation with identical validation, body and URL. Keep the
        /// two in step when changing either one.
        /// </summary>
        private static async Task<ExecutionVoidWrapper> DoPublicEditOperationAsync(this RestConnection restConnection, string modelId, string tenant, IDictionary<string, string> bodyContent, string operation, string apiVersion = "v1")
        {
            ExecutionVoidWrapper execution = new ExecutionVoidWrapper();
            try
            {
                if (string.IsNullOrWhiteSpace(modelId))
                {
                    throw new ArgumentException($"{nameof(modelId)}");
                }

                if (bodyContent == null || !bodyContent.Any())
                {
                    throw new ArgumentException("Body content shall not be empty.");
                }

                string requestBodyString = "{ " + string.Join(", ", bodyContent.Select(kvp => GetHeaderStringFromKeyValue(kvp.Key, kvp.Value))) + " }";
                string restUrl = GetApiBasePath(apiVersion) + "/" + modelId + "/version-actions/" + operation + (string.IsNullOrWhiteSpace(tenant) ? string.Empty : "?tenant=" + tenant);

                //Either returns 200 OK with Content-Length "0" or 400 Bad request. Response value is irrelevant, so use non-generic overload
                var response = await restConnection.PostJsonAsync(restAddress: restUrl, json: requestBodyString).ConfigureAwait(false);

                CoLogger.Write($"Response from StartPublicEdit: {response}");
            }
            catch (Exception ex)
            {
                execution.Exception = ex;
                var webEx = ex as System.Net.WebException;
                if (webEx != null)
                {
                    execution.ErrorObject = RestConnection.CreateSacApiErrorObject(webEx);
                }
            }

            return execution;
        }

        /// <summary>
        /// Emits the key in quotes but the value exactly as given. That is why callers pre-encode
        /// strings with ToJsonEncoded and write booleans as true or false. The key itself is not
        /// escaped.
        /// </summary>
        private static string GetHeaderStringFromKeyValue(string key, string value)
        {
            return "\"" + key + "\": " + value;
        }

        /// <summary>
        /// JSON form of the category under Newtonsoft's default enum handling. It is used as a body
        /// value without any further quoting.
        /// </summary>
        private static string ToJsonEncoded(this CrModelCategories category)
        {
            return JsonConvert.SerializeObject(category);
        }

        /// <summary>
        /// Turns text into a complete JSON string literal, including the surrounding quotes and
        /// escapes, e.g. ab"c becomes "ab\"c". Null becomes the bare literal null.
        /// </summary>
        private static string ToJsonEncoded(this string text)
        {
            return JsonConvert.SerializeObject(text);
        }
    }
}
