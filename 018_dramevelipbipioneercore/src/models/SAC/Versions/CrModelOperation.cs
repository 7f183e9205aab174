/*
 * Builds a named support flag from a JSON token: the name is the token's path and the flag is its
 * first child value read as a boolean, or false when it has none.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using System.Linq;

namespace dramevel.ip.bi.pioneer.core.models.SAC.Versions
{
    [DebuggerDisplay("{Name}: {IsSupported}")]
    public class CrModelOperation
    {
        public string Name { get; set; }

        public bool IsSupported { get; set; }

        public static CrModelOperation FromToken(JToken token)
        {
            var operation = new CrModelOperation { Name = token.Path};
            operation.IsSupported = token.Values().FirstOrDefault()?.Value<bool>() ?? false;
            return operation; 
        }
    }
}
