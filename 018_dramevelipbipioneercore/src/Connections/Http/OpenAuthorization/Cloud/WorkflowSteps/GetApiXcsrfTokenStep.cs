/*
 * Exchanges the access token for an API x-csrf token and works out the tenant name from the same
 * response. A GET to the configured endpoint, resolved against the system URI, carries the access
 * token and an X-CSRF-Token "Fetch" header. The returned header value is stored under
 * KeyApiXcsrfToken. The JSON body supplies a data source schema, and the text after its first
 * underscore becomes KeyTenantName. A missing access token throws, while a missing or malformed
 * schema only logs a warning.
 */
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;
using DrameVel.Cof.FrameworkExt.Extensions;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.Cloud.WorkflowSteps
{
    internal class GetApiXcsrfTokenStep : WorkflowStepBase
    {
        public GetApiXcsrfTokenStep(ILogonWorkflow owner) : base(owner)
        {
        }

        public override Exception Execute()
        {
            // The step relies on an earlier step having set KeyHasAccessToken and
            // KeyApiAccessTokenInfo.
            if (!OAuthWorkflowHelper.AsBool(Context[KeyHasAccessToken]))
            {
                throw new InvalidOperationException("No access token to exchange to API x-csrf token");
            }
            var token = (AccessTokenInfo)Context[KeyApiAccessTokenInfo];

            CoLogger.Write("Trying to get XCSRF token from JAVA service.");
            IDictionary<string, string> headers = new Dictionary<string, string>
            {
                ["X-CSRF-Token"] = "Fetch",
                ["authorization"] = string.Format("{0} {1}", token.TokenType, token.AccessToken),
            };

            // The configured endpoint is resolved relative to the system URI using the standard
            // Uri(base, relative) rules.
            Uri url = new Uri(Context.SystemUri, ExternalBrowserConfiguration.Instance.ApiXcsrfEndpointSac.Value);

            Owner.Progress?.Report("Querying Internal API");

            using (IExtendedHttpWebResponse webResponse = OAuthWorkflowHelper.GetResponseAsync(url, headers, Context.CookieContainer, "GET", false).Result)
            {
                string xcsrfToken = webResponse.Headers.Get("X-CSRF-Token");
                // The flag is reset on every call, but the token is written only when present, so
                // an earlier KeyApiXcsrfToken value survives a missing header.
                Context[KeyHasApiXcsrfToken] = !string.IsNullOrWhiteSpace(xcsrfToken);
                if (OAuthWorkflowHelper.AsBool(Context[KeyHasApiXcsrfToken]))
                {
                    Context[KeyApiXcsrfToken] = xcsrfToken;
                }
                Owner.Progress?.Report("Extracting Tenant Info");
                CoLogger.Write($"Retrieved XCSRF token (Length: {xcsrfToken?.Length ?? 0}) from JAVA service.");

                JObject json = OAuthWorkflowHelper.ParseJson(webResponse.GetResponseStreamContent(), webResponse.ResponseUri.AbsoluteUri, false);
                // Only the schema of the first model's data source is read; missing tokens along
                // the path yield null.
                string schema = json?.SelectToken("models[0].dataSource.schema")?.Value<string>();
                // Without an underscore, no tenant can be split out, and the existing tenant name
                // is left untouched.
                if (string.IsNullOrWhiteSpace(schema) || !schema.Contains("_"))
                {
                    CoLogger.Write($"Could not get a valid schema information from JSON '{schema}'", CoLogger.Severity.Warning);
                    return null;
                }

                // Splits at the first underscore only, so "ABC_T1_X" gives "T1_X".
                string tenantFromSchema = schema.Split(new char[] { '_' }, 2).LastOrDefault()?.Trim();
                string existingTenantName = Context[KeyTenantName]?.ToString();
                // The comparison is case-sensitive, so a change only in case also logs the warning
                // before the value is overwritten.
                if (!string.IsNullOrWhiteSpace(existingTenantName) && !existingTenantName.Equals(tenantFromSchema))
                {
                    CoLogger.Write($"The existing tenant name '{existingTenantName}' is going to be replaced with '{tenantFromSchema}'", CoLogger.Severity.Warning);
                }

                Context[KeyTenantName] = tenantFromSchema;
            }

            return null;
        }
    }
}
