/*
 * Deserializes Resource objects from JSON and caches them by "resourceId" for each converter
 * instance, so every occurrence of one id yields the same object. The first time an id is seen,
 * the Resource is built from a few key fields and the serializer then populates the rest. Failures
 * are logged and give null.
 */
using System;
using System.Collections.Concurrent;
using dramevel.ip.bi.pioneer.common.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CoLogger = dramevel.ip.bi.pioneer.common.Logging.CoLogger;
using Resource = dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Resource;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Converters
{
    class ResourceConverter : JsonConverter<Resource>
    {
        public override bool CanWrite => false;

        public override void WriteJson(JsonWriter writer, Resource value, JsonSerializer serializer) => throw new NotSupportedException();

        public override Resource ReadJson(JsonReader reader, Type objectType, Resource existingValue, bool hasExistingValue,
            JsonSerializer serializer)
        {
            // A JSON null token maps to a null resource without touching the cache.
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }
            var jObject = JObject.Load(reader);
            var id = jObject.Property("resourceId")?.Value.Value<string>();

            // Objects with a missing or blank id are never built; the caller's existing value,
            // possibly null, is returned instead.
            if (string.IsNullOrWhiteSpace(id))
            {
                return existingValue;
            }

            // Later objects with an already cached id return the cached Resource unchanged, even
            // if their other fields differ. Under concurrent calls the factory may run more than
            // once, but only one result is kept.
            return _resourceCache.GetOrAdd(id, i => TryGetResource(i, jObject, serializer));
        }

        private static Resource TryGetResource(string id, JObject jObject, JsonSerializer serializer)
        {
            try
            {
                var name = jObject.Property("name")?.Value.Value<string>();
                var parentId = jObject.Property("parentResId")?.Value.Value<string>();
                // A non-object value for access or auth becomes null through the as cast.
                var access = jObject.Property("access")?.Value as JObject;
                var auth = jObject.Property("auth")?.Value as JObject;

                var resource = new Resource(id, name, parentId, access, auth);

                using (var jObjReader = jObject.CreateReader())
                {
                    // Populate fills the remaining members from the same JSON, after the
                    // constructor has set the id, name, parent id, access and auth.
                    serializer.Populate(jObjReader, resource);
                }

                return resource;
            }
            catch (Exception e)
            {
                // GetOrAdd stores the null returned here in the cache, so later reads of the same
                // id also get null.
                CoLogger.Write($"Error while deserialization of resource: {e}", CoLogger.Severity.Error, null);

                return null;
            }
        }

        private readonly ConcurrentDictionary<string, Resource> _resourceCache = new ConcurrentDictionary<string, Resource>();
    }
}
